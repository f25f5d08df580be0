/*
 * Maps an invoice header in tblInvoiceDoc. It holds the dates, customer addresses, totals in base
 * and foreign amounts, discount, delivery and status fields, twelve free-text fields and two free
 * date fields. Virtual navigation properties link it to its customer, currency, term, department,
 * salesperson, order and other lookups, and virtual collections hold its detail lines, customer
 * transactions and split payments. Every total and formatted string is a stored column that the
 * caller sets, and no value is worked out inside this class.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    [Table("tblInvoiceDoc")]
    public partial class tblInvoiceDoc
    {
        /// <summary>
        /// Starts the three child collections as empty sets, so lines, transactions and split
        /// payments can be added to a new invoice before it is saved.
        /// </summary>
        public tblInvoiceDoc()
        {
            tblCustTrans = new HashSet<tblCustTran>();
            tblInvoiceDocDTs = new HashSet<tblInvoiceDocDT>();
            tblInvoiceDocSplitPmts = new HashSet<tblInvoiceDocSplitPmt>();
        }

        /// <summary>
        /// The invoice ID is a string key of up to 50 characters that the caller supplies, and the
        /// database does not generate it.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strInvDocID { get; set; }

        /// <summary>
        /// lngInvTrackID and lngJourID are nullable, so an invoice can be stored without them.
        /// </summary>
        public long? lngInvTrackID { get; set; }

        public long? lngJourID { get; set; }

        /// <summary>
        /// Each smalldatetime property needs a value between 1900-01-01 and 2079-06-06 and keeps
        /// only whole minutes. An unassigned DateTime falls outside that range, so these must be
        /// set before insert.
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

        /// <summary>
        /// String properties without Required, such as this one, may be null, while those with
        /// Required must be non-null and non-empty under EF validation.
        /// </summary>
        [StringLength(50)]
        public string strCustName { get; set; }

        [Required]
        [StringLength(500)]
        public string strSoldTo { get; set; }

        [Required]
        [StringLength(500)]
        public string strShipTo { get; set; }

        [Required]
        [StringLength(50)]
        public string strReference { get; set; }

        /// <summary>
        /// The money columns keep four decimal places. This class does not work out decTotal from
        /// decSubTotal and decVAT, so each value is saved exactly as assigned.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }

        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }

        public bool bitFromSO { get; set; }

        [StringLength(50)]
        public string strOrdDocID { get; set; }

        public bool bitHistoryTrans { get; set; }

        /// <summary>
        /// Because strNotes is Required, an empty string fails EF validation, so callers must
        /// supply some text. Without a StringLength attribute its length is not limited here.
        /// </summary>
        [Required]
        public string strNotes { get; set; }

        public bool bitPrinted { get; set; }

        public bool bitEmailed { get; set; }

        public int intPaidBy { get; set; }

        /// <summary>
        /// Despite its prefix, this property is a string of at most 30 characters and is compared
        /// as text.
        /// </summary>
        [StringLength(30)]
        public string intAccount { get; set; }

        [StringLength(50)]
        public string strSalesName { get; set; }

        [Required]
        [StringLength(50)]
        public string strAddInfo { get; set; }

        public bool bitReserved { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        public bool bitIsForeign { get; set; }

        /// <summary>
        /// The F amounts are separate stored columns. Nothing in this class converts them from the
        /// base amounts using decExchange.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotalF { get; set; }

        [Column(TypeName = "money")]
        public decimal decVATF { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalF { get; set; }

        public decimal decExchange { get; set; }

        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }

        public int? intDept { get; set; }

        /// <summary>
        /// All twelve strField properties are Required, so each one must hold non-empty text of at
        /// most 100 characters before the invoice can pass EF validation.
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

        [Required]
        [StringLength(50)]
        public string strSubFormated { get; set; }

        [Required]
        [StringLength(50)]
        public string strVATFormatted { get; set; }

        [Required]
        [StringLength(50)]
        public string strTotFormatted { get; set; }

        /// <summary>
        /// dteField13, dteField14 and dteSystemDateTime have no column type and cannot be null, so
        /// each one takes DateTime.MinValue unless it is assigned.
        /// </summary>
        public DateTime dteField13 { get; set; }

        public DateTime dteField14 { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscPerc { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmt { get; set; }

        [Column(TypeName = "money")]
        public decimal decDiscAmtF { get; set; }

        [Required]
        [StringLength(50)]
        public string strDiscFormatted { get; set; }

        [StringLength(50)]
        public string strOrdFQDocID { get; set; }

        [StringLength(20)]
        public string strStatusTypeCode { get; set; }

        [StringLength(20)]
        public string strCNReasonCode { get; set; }

        public bool bitBookmark { get; set; }

        public DateTime dteSystemDateTime { get; set; }

        [Required]
        [StringLength(20)]
        public string strPaidBy { get; set; }

        public int intSentDoc { get; set; }

        [Required]
        [StringLength(50)]
        public string strVAT { get; set; }

        [StringLength(50)]
        public string strDelMethodCode { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decTotalVolWeight { get; set; }

        [Column(TypeName = "money")]
        public decimal decDeliveryCost { get; set; }

        [Column(TypeName = "money")]
        public decimal decDeliveryCostF { get; set; }

        [StringLength(50)]
        public string strDeliveryCostFormatted { get; set; }

        public bool bitShipmentsAuditTrail { get; set; }

        public int? intRevisionNumber { get; set; }

        /// <summary>
        /// strStoreNumber and strEDI have no length limit and no Required attribute, so each can be
        /// null and can be of any length.
        /// </summary>
        public string strStoreNumber { get; set; }

        public string strEDI { get; set; }

        public bool bitNoPODRequired { get; set; }

        public int intSalesAccrualProcess { get; set; }

        [StringLength(50)]
        public string strLPO { get; set; }

        /// <summary>
        /// The navigation properties are virtual, so EF can load them lazily, and reading one on a
        /// tracked invoice can query the database.
        /// </summary>
        public virtual tblCreditNoteReason tblCreditNoteReason { get; set; }

        public virtual tblCurrency tblCurrency { get; set; }

        public virtual tblCustomer tblCustomer { get; set; }

        public virtual ICollection<tblCustTran> tblCustTrans { get; set; }

        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }

        public virtual tblDepartment tblDepartment { get; set; }

        public virtual tblOrderDoc tblOrderDoc { get; set; }

        public virtual tblSalesPerson tblSalesPerson { get; set; }

        public virtual tblStatusType tblStatusType { get; set; }

        public virtual tblTenderType tblTenderType { get; set; }

        public virtual tblTerm tblTerm { get; set; }

        public virtual ICollection<tblInvoiceDocDT> tblInvoiceDocDTs { get; set; }

        /// <summary>
        /// tblInvoiceDocParcel is a single reference rather than a collection, so each invoice
        /// links to at most one parcel object.
        /// </summary>
        public virtual tblInvoiceDocParcel tblInvoiceDocParcel { get; set; }

        public virtual ICollection<tblInvoiceDocSplitPmt> tblInvoiceDocSplitPmts { get; set; }
    }
}
