/*
 * Maps the header of an invoice document tied to a vendor, keyed by strInvPDocID. It holds dates,
 * vendor and ship-to text, and subtotal, VAT and total in base and F-suffixed amounts. It also
 * holds discount figures, twelve custom fields and formatted total strings. Virtual references
 * reach its currency, department, order, status, tender type, term and vendor rows. The
 * constructor starts the line and vendor-transaction collections empty, so both can be filled
 * before the first save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;

namespace Palladium.Model
{
    [Table("tblInvoiceDocP")]
    public class tblInvoiceDocP
    {
        /// <summary>
        /// Empty HashSets let callers add lines and vendor transactions without checking for null.
        /// </summary>
        public tblInvoiceDocP()
        {
            tblInvoiceDocPDTs = new HashSet<tblInvoiceDocPDT>();
            tblVendTrans = new HashSet<tblVendTran>();
        }

        /// <summary>
        /// A string key is not generated by EF convention, so the caller must supply a unique
        /// document ID before saving.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strInvPDocID { get; set; }

        /// <summary>
        /// Both tracking and journal IDs are nullable, so a header can be saved before either
        /// exists.
        /// </summary>
        public long? lngInvTrackID { get; set; }

        public long? lngJourID { get; set; }

        /// <summary>
        /// These three smalldatetime dates are non-nullable. An unset DateTime is outside the
        /// smalldatetime range, so each one must be assigned before saving.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime dteSystemDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteJournalDate { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime dteRequired { get; set; }

        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendName { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strVendInvNo { get; set; }

        /// <summary>
        /// Subtotal, VAT and total are stored separately. Nothing here checks that decTotal equals
        /// decSubTotal plus decVAT, so whoever sets them keeps them consistent.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        public bool bitFromPO { get; set; }

        /// <summary>
        /// Optional and unbounded by Required, so it may be null whatever bitFromPO holds.
        /// </summary>
        [StringLength(50)]
        public string strOrdPDocID { get; set; }

        [Required]
        [StringLength(50)]
        public string strSourceMOP { get; set; }

        public bool bitHistoryTrans { get; set; }

        /// <summary>
        /// Required without a length, so notes map to nvarchar(max), and by default an empty string
        /// fails validation.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public int intPaidBy { get; set; }

        /// <summary>
        /// Despite its prefix, this is an optional string of up to 30 characters.
        /// </summary>
        [StringLength(30)]
        public string intAccount { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        [Column(TypeName = "money")]
        public decimal decSubTotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        /// <summary>
        /// Unlike the money columns, it has no explicit column type, so EF's default decimal
        /// mapping applies.
        /// </summary>
        public decimal decExchange { get; set; }

        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }

        /// <summary>
        /// A nullable department, so a header need not belong to one.
        /// </summary>
        public int? intDept { get; set; }

        /// <summary>
        /// The twelve custom fields are all Required and capped at 100 characters.
        /// </summary>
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

        /// <summary>
        /// The formatted totals are stored text. Nothing here regenerates them when the numeric
        /// totals change.
        /// </summary>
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
        /// These status and source links are optional and may be null.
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

        [StringLength(50)]
        public string strReference { get; set; }

        [Required]
        [StringLength(20)]
        public string strPaidBy { get; set; }

        [Column(TypeName = "money")]
        public decimal decNetItemWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decNetVolumetricWeight { get; set; }

        /// <summary>
        /// The revision number is nullable, while intAccrualProcess defaults to 0.
        /// </summary>
        public int? intRevisionNumber { get; set; }

        public int intAccrualProcess { get; set; }

        /// <summary>
        /// Virtual references load lazily through EF proxies while the context is open.
        /// </summary>
        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual tblOrderDocP tblOrderDocP { get; set; }

        public virtual tblStatusType tblStatusType { get; set; }

        public virtual tblTenderType tblTenderType { get; set; }

        public virtual tblTerm tblTerm { get; set; }

        public virtual tblVendor tblVendor { get; set; }

        public virtual ICollection<tblInvoiceDocPDT> tblInvoiceDocPDTs { get; set; }

        public virtual ICollection<tblVendTran> tblVendTrans { get; set; }
    }
}
