/*
 * Maps a row of tblManJobClose that records a user, a part, quantities and cost figures against a
 * job and an inventory item. Its key is its own long ID, so one job can have many such rows.
 * tblManJobReversed has the same set of columns.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobClose")]
    public class tblManJobClose
    {
        [Required]
        [StringLength(50)]
        public string strJBDocID { get; set; }

        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
    
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
    
        public int intType { get; set; }
    
        [Required]
        [StringLength(50)]
        public string strPartNumber { get; set; }

        /// <summary>
        /// This class has seven money columns. Each keeps four decimal places and a range of about
        /// plus or minus 922 trillion.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decManQty { get; set; }

        [Column(TypeName = "money")]
        public decimal decManQtyClosed { get; set; }

        [Column(TypeName = "money")]
        public decimal decManUnitCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decManAmount { get; set; }
    
        /// <summary>
        /// By convention, a lone integer [Key] is filled by the store as an identity, so callers
        /// leave lngID unset on insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        /// <summary>
        /// lngJourID is nullable, so a row can be saved without it, unlike the non-null money and
        /// date columns.
        /// </summary>
        public Nullable<long> lngJourID { get; set; }

        [Column(TypeName = "money")]
        public decimal decLRC { get; set; }

        [Column(TypeName = "money")]
        public decimal decActualCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decStandardCost { get; set; }
    
        public bool bitManStandardCost { get; set; }

        /// <summary>
        /// Like dteSystemDate, this must be set to a date within the smalldatetime range before
        /// saving.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }

        public virtual tblInv tblInv { get; set; }
        public virtual tblManJob tblManJob { get; set; }
    }
}
