/*
 * Maps a row of tblManJobReversed with the same columns as tblManJobClose: a user, a part,
 * quantities and cost figures tied to a job and an inventory item. Its own long ID is the key, so
 * one job may have many rows.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblManJobReversed")]
    public class tblManJobReversed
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
        /// The seven money columns each keep four decimal places. For example, a unit cost of
        /// 3.141592 is stored as 3.1416.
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
        /// As the only integer key, lngID is by convention an identity filled by the store on
        /// insert.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        /// <summary>
        /// This is the only nullable value here. Every other value type needs a real value, and
        /// both dates need one within the smalldatetime range.
        /// </summary>
        public Nullable<long> lngJourID { get; set; }

        [Column(TypeName = "money")]
        public decimal decLRC { get; set; }

        [Column(TypeName = "money")]
        public decimal decActualCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decStandardCost { get; set; }
    
        public bool bitManStandardCost { get; set; }

        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }

        public virtual tblInv tblInv { get; set; }
        public virtual tblManJob tblManJob { get; set; }
    }
}
