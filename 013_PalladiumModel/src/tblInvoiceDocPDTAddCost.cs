/*
 * Maps a cost entry on an invoice line. Each entry carries its own key, quantity and cost amounts,
 * a comment and the user and dates that recorded it.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public class tblInvoiceDocPDTAddCost
    {
        [Required]
        [StringLength(50)]
        public string strInvPDocID { get; set; }

        public int intLineNo { get; set; }

        /// <summary>
        /// Nullable amounts keep a missing value as null, distinct from zero.
        /// </summary>
        [Column(TypeName = "money")]
        public Nullable<decimal> decStockQty { get; set; }

        [Column(TypeName = "money")]
        public Nullable<decimal> decTotUnitCost { get; set; }

        [Column(TypeName = "money")]
        public Nullable<decimal> decAddCost { get; set; }

        [Column(TypeName = "money")]
        public Nullable<decimal> decTotLandedUnitCost { get; set; }

        [StringLength(200)]
        public string strComment { get; set; }
        
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        /// <summary>
        /// smalldatetime keeps whole minutes and only spans 1900 to 2079, so an unset DateTime,
        /// which defaults to year 1, fails when saved.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        /// <summary>
        /// The surrogate key lets one line hold many entries.
        /// </summary>
        [Key]
        public long lngID { get; set; }
    
        public virtual tblInvoiceDocPDT tblInvoiceDocPDT { get; set; }
    }
}
