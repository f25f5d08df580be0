/*
 * Maps tblPurchRE header rows, keyed by strREName. Each row carries vendor, ship-to, money totals,
 * discount and payment fields, and its tblPurchREDT detail rows are reached through a collection.
 * The constructor seeds that collection so a new header can take lines before it is saved.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblPurchRE")]
    public class tblPurchRE
    {
        public tblPurchRE()
        {
            // The collection starts empty rather than null so callers can Add detail rows to a new
            // entity; EF fills it when rows are loaded.
            tblPurchREDTs = new HashSet<tblPurchREDT>();
        }

        [Key]
        [StringLength(50)]
        public string strREName { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes, so 10:15:40 is stored as 10:16. Null means no
        /// processing date.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime? dteLastProcDate { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        /// <summary>
        /// With no length limit, this maps to an unbounded text column under Code First
        /// conventions.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public int intPaidBy { get; set; }

        [StringLength(30)]
        public string intAccount { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [Required]
        [StringLength(20)]
        public string strPaidBy { get; set; }

        public virtual tblVendor tblVendor { get; set; }

        public virtual ICollection<tblPurchREDT> tblPurchREDTs { get; set; }
    }
}
