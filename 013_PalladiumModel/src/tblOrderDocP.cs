/*
 * Maps one row of tblOrderDocP to an Entity Framework entity: a header keyed by strOrdPDocID that
 * holds dates, party names, two parallel sets of amounts, flags and free-text fields. Its lines
 * live in tblOrderDocPDT and carry the same document id as the first part of their key. Invoice
 * and lookup rows are reached through virtual navigation properties. The attributes set the column
 * types EF expects and the validation it runs on save, so an entity must meet them before
 * SaveChanges succeeds.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblOrderDocP")]
    public partial class tblOrderDocP
    {
        /// <summary>
        /// Both collections start as empty sets, so code building a new header can add lines or
        /// invoices at once without a null check.
        /// </summary>
        public tblOrderDocP()
        {
            tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            tblOrderDocPDTs = new HashSet<tblOrderDocPDT>();
        }

        /// <summary>
        /// A single-column string key that nothing here generates, so the caller must supply a
        /// unique id of at most 50 characters before insert.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        /// <summary>
        /// smalldatetime keeps only minutes and its range starts long after DateTime's default
        /// value, so a date left unset fails on save. Seconds are rounded away, so 10:15:40 is
        /// stored as 10:16.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        /// <summary>
        /// Required fails EF validation on null and, under default settings, on empty or
        /// whitespace-only text, so every required string here needs real content.
        /// </summary>
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        /// <summary>
        /// The money columns keep four decimal places, so finer fractions do not survive a round
        /// trip.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        /// <summary>
        /// Nothing in this class derives decTotal from decSubTotal, decVAT or the discount fields,
        /// so any relation between them holds only if the code filling them keeps it.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public bool bitCleared { get; set; }

        public byte intDocType { get; set; }

        [Required]
        [StringLength(500)]
        public string strBoughtFrom { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        /// <summary>
        /// The F-suffixed amounts below mirror decSubTotal, decVAT and decTotal, and the class
        /// converts neither set into the other.
        /// </summary>
        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        /// <summary>
        /// Unlike its neighbours, decExchange has no money type, so its column precision is not
        /// fixed by an attribute here.
        /// </summary>
        public decimal decExchange { get; set; }

        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }

        public int? intDept { get; set; }

        [Required]
        [StringLength(100)]
        public string strField1 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField2 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField3 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField4 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField5 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField6 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField7 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField8 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField9 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField10 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField11 { get; set; }

        [Required]
        [StringLength(100)]
        public string strField12 { get; set; }

        [Required]
        [StringLength(50)]
        public string strSubFormated { get; set; }

        [Required]
        [StringLength(50)]
        public string strVATFormatted { get; set; }

        [Required]
        [StringLength(50)]
        public string strTotFormatted { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmtF { get; set; }

        [Required]
        [StringLength(50)]
        public string strDiscFormatted { get; set; }

        /// <summary>
        /// Without Required, null is allowed here, and likewise for strStatusTypeCode and
        /// strOrdRFQDocID.
        /// </summary>
        [StringLength(50)]
        public string strOrdFQDocID { get; set; }

        public bool bitFQConvert { get; set; }

        public bool bitSOCopy { get; set; }

        public bool bitSOCopyMulti { get; set; }

        [StringLength(20)]
        public string strStatusTypeCode { get; set; }

        public bool bitBookmark { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        [StringLength(50)]
        public string strOrdRFQDocID { get; set; }

        public bool bitRFQConvert { get; set; }

        [Column(TypeName = "money")]
        public decimal decNetItemWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decNetVolumetricWeight { get; set; }

        public int? intRevisionNumber { get; set; }

        /// <summary>
        /// With no attributes, strBuyerName and strSalesDocNo may be null and have no length limit.
        /// </summary>
        public string strBuyerName { get; set; }

        public string strSalesDocNo { get; set; }

        /// <summary>
        /// The navigations are virtual so EF proxies can load the related row on first access when
        /// lazy loading is on.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }

        public virtual tblOrderDocQ tblOrderDocQ { get; set; }

        public virtual tblOrderDocRFQ tblOrderDocRFQ { get; set; }

        public virtual tblStatusType tblStatusType { get; set; }

        public virtual tblTerm tblTerm { get; set; }

        public virtual tblVendor tblVendor { get; set; }

        /// <summary>
        /// The lines of this order, each keyed by this header's strOrdPDocID plus its own
        /// intLineNo.
        /// </summary>
        public virtual ICollection<tblOrderDocPDT> tblOrderDocPDTs { get; set; }
    }
}
