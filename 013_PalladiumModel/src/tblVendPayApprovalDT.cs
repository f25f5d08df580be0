/*
 * Maps one line of a vendor payment approval to the tblVendPayApprovalDT table through Entity
 * Framework annotations. Each line ties back to its approval header through lngVendPayApprovalID
 * and the tblVendPayApproval navigation property, and carries invoice, PO and amount details.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblVendPayApprovalDT")]
    public class tblVendPayApprovalDT
    {
        /// <summary>
        /// DatabaseGeneratedOption.None means the database does not create this key, so the caller
        /// must assign a unique value before the row is inserted.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long lngVendPayApprovalLineID { get; set; }
        public long lngVendPayApprovalID { get; set; }
        [Required]
        [StringLength(50)]
        public string strInvDepNumber { get; set; }
        [StringLength(50)]
        public string strInvPDocID { get; set; }
        /// <summary>
        /// smalldatetime keeps only minute precision and has a narrower range than datetime, so
        /// seconds are dropped on save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        [Required]
        [StringLength(50)]
        public string strPoNumber { get; set; }
        /// <summary>
        /// The amount columns use the SQL Server money type, which stores a fixed four decimal
        /// places.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decOrgAmount { get; set; }
        [Column(TypeName = "money")]
        public decimal decOweAmount { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscAvailable { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmount { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscount { get; set; }
        public bool bitIsForeign { get; set; }
        [Column(TypeName = "money")]
        public decimal decAmountF { get; set; }
        [Column(TypeName = "money")]
        public decimal decDiscountF { get; set; }
        public bool bitPaid { get; set; }
        public long lngID { get; set; }
    
        public virtual tblVendPayApproval tblVendPayApproval { get; set; }
    }
}
