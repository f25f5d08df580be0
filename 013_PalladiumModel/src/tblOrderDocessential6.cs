/*
 * Maps one row of the tblOrderDoc table, keyed by strOrdDocID. Each row holds a byte document
 * type, dates, customer and address text, money totals, twelve optional text fields, two byte
 * array fields, flags and links to lookup rows. It also owns seven child collections, each started
 * empty in the constructor, plus a single tblOrderDocParcel reference. The attributes set column
 * lengths, required values and SQL Server types, which Entity Framework maps and checks on save.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblOrderDoc")]
    public partial class tblOrderDoc
    {
        public tblOrderDoc()
        {
            // Each collection starts as an empty HashSet, so children can be added to a new order
            // before it is saved; tblOrderDocParcel is a single reference and is not set here.
            this.tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            this.tblInvoiceDocPDTs = new HashSet<tblInvoiceDocPDT>();
            this.tblOrderDocDTs = new HashSet<tblOrderDocDT>();
            this.tblOrderDocPDTs = new HashSet<tblOrderDocPDT>();
            this.tblOrderDocPGDTs = new HashSet<tblOrderDocPGDT>();
            this.tblPickTickets = new HashSet<tblPickTicket>();
            this.tblProductionSchedules = new HashSet<tblProductionSchedule>();
        }
    
        /// <summary>
        /// The caller supplies this string key, up to 50 characters, which is the same length as
        /// strOrdDocID on tblOrderDocDA.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strOrdDocID { get; set; }
        /// <summary>
        /// This is a byte, so the value lies between 0 and 255.
        /// </summary>
        public byte intDocType { get; set; }
        /// <summary>
        /// smalldatetime keeps whole minutes over a narrower range than DateTime, so a date left at
        /// DateTime.MinValue fails to save.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteSystemDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteJournalDate { get; set; }
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteRequired { get; set; }
        [Required]
        [StringLength(20)]
        public string strUserName { get; set; }
        [Required]
        [StringLength(50)]
        public string strCustName { get; set; }
        /// <summary>
        /// Unlike tblOrderDocDA, the two address fields here have no Required attribute and may be
        /// null.
        /// </summary>
        [StringLength(500)]
        public string strSoldTo { get; set; }
        [StringLength(500)]
        public string strShipTo { get; set; }
        /// <summary>
        /// Required, so a reference must be given even though the address fields are optional.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string strReference { get; set; }
        /// <summary>
        /// The money columns keep four decimal places, so any extra digits are lost on save.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decSubTotal { get; set; }
        [Column(TypeName = "money")]
        public decimal decVAT { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotal { get; set; }
        /// <summary>
        /// Not required and with no length limit, so the notes may be null or of any length.
        /// </summary>
        public string strNotes { get; set; }
        public bool bitPrinted { get; set; }
        public bool bitEmailed { get; set; }
        public bool bitCleared { get; set; }
        [StringLength(50)]
        public string strSalesName { get; set; }
        [StringLength(50)]
        public string strAddInfo { get; set; }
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
        /// There is no money type here, so this value uses the default decimal mapping rather than
        /// money.
        /// </summary>
        public decimal decExchange { get; set; }
        [StringLength(50)]
        public string strTerm { get; set; }
        public Nullable<int> intDept { get; set; }
        /// <summary>
        /// The twelve text fields are optional here, each capped at 100 characters.
        /// </summary>
        [StringLength(100)]
        public string strField1 { get; set; }
        [StringLength(100)]
        public string strField2 { get; set; }
        [StringLength(100)]
        public string strField3 { get; set; }
        [StringLength(100)]
        public string strField4 { get; set; }
        [StringLength(100)]
        public string strField5 { get; set; }
        [StringLength(100)]
        public string strField6 { get; set; }
        [StringLength(100)]
        public string strField7 { get; set; }
        [StringLength(100)]
        public string strField8 { get; set; }
        [StringLength(100)]
        public string strField9 { get; set; }
        [StringLength(100)]
        public string strField10 { get; set; }
        [StringLength(100)]
        public string strField11 { get; set; }
        [StringLength(100)]
        public string strField12 { get; set; }
        /// <summary>
        /// strSubFormated is optional, while the VAT, total and discount formatted strings are
        /// required; all are capped at 50 characters.
        /// </summary>
        [StringLength(50)]
        public string strSubFormated { get; set; }
        [Required]
        [StringLength(50)]
        public string strVATFormatted { get; set; }
        [Required]
        [StringLength(50)]
        public string strTotFormatted { get; set; }
        /// <summary>
        /// These dates are non-nullable and have no smalldatetime type, so each must hold a
        /// storable value before saving.
        /// </summary>
        public System.DateTime dteField13 { get; set; }
        public System.DateTime dteField14 { get; set; }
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
        public bool bitBookmark { get; set; }
        [StringLength(20)]
        public string strCNReasonCode { get; set; }
        public bool bitIsRepair { get; set; }
        [StringLength(50)]
        public string strDelMethodCode { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalWeight { get; set; }
        [Column(TypeName = "money")]
        public decimal decTotalVolWeight { get; set; }
        [StringLength(20)]
        public string strSOReasonCode { get; set; }
        [Column(TypeName = "money")]
        public decimal decDeliveryCost { get; set; }
        [Column(TypeName = "money")]
        public decimal decDeliveryCostF { get; set; }
        public bool bitIsLayby { get; set; }
        /// <summary>
        /// strStoreNumber, strEDI, strEmail and strOrigDocID have no length limit and may be null.
        /// </summary>
        public string strStoreNumber { get; set; }
        public string strEDI { get; set; }
        /// <summary>
        /// Both byte array fields have no length limit, are stored as binary and stay null when
        /// unset.
        /// </summary>
        public byte[] varDocumentSignature { get; set; }
        public byte[] CustomerSignature { get; set; }
        public bool bitIsFromWorkshop { get; set; }
        /// <summary>
        /// A nullable bool, so it has three states: true, false or not set.
        /// </summary>
        public Nullable<bool> bitNewsSubscribed { get; set; }
        public string strEmail { get; set; }
        public string strOrigDocID { get; set; }
        [StringLength(50)]
        public string strDeliveryCostFormatted { get; set; }
        public bool bitShipmentsAuditTrail { get; set; }
        public Nullable<int> intRevisionNumber { get; set; }
    
        /// <summary>
        /// The virtual navigation properties allow lazy loading through Entity Framework proxies; a
        /// collection set up in the constructor is empty rather than null on a new order.
        /// </summary>
        public virtual tblCreditNoteReason tblCreditNoteReason { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblCustomer tblCustomer { get; set; }
        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblInvoiceDocPDT> tblInvoiceDocPDTs { get; set; }
        public virtual tblSalesOrderReason tblSalesOrderReason { get; set; }
        public virtual tblSalesPerson tblSalesPerson { get; set; }
        public virtual tblStatusType tblStatusType { get; set; }
        public virtual tblTerm tblTerm { get; set; }
        public virtual ICollection<tblOrderDocDT> tblOrderDocDTs { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so at most one tblOrderDocParcel is linked
        /// to an order.
        /// </summary>
        public virtual tblOrderDocParcel tblOrderDocParcel { get; set; }
        public virtual ICollection<tblOrderDocPDT> tblOrderDocPDTs { get; set; }
        public virtual ICollection<tblOrderDocPGDT> tblOrderDocPGDTs { get; set; }
        public virtual ICollection<tblPickTicket> tblPickTickets { get; set; }
        public virtual ICollection<tblProductionSchedule> tblProductionSchedules { get; set; }
    }
}
