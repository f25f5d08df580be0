/*
 * Defines the Entity Framework entity for a customer: a string natural key, many address, contact,
 * credit, tax and workflow columns, and navigation properties to related tables. Data annotations
 * on each property set the column length, nullability and SQL type that EF uses for mapping and
 * checks during validation on save. tblCustomerLoc, tblCustomerF and tblCustomerSale refer back
 * through a strCustName of the same 50-character length as the key here. The constructor fills
 * every collection navigation, so a new instance can take children before it is saved.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    /// <summary>
    /// There is no [Table] attribute, so the table name comes from EF's naming conventions for the
    /// class name.
    /// </summary>
    public class tblCustomer
    {
        /// <summary>
        /// Seeds each collection navigation with an empty HashSet, so
        /// customer.tblCustomerLocs.Add(loc) works on a new customer without a null check. Adding
        /// the customer to a context then also adds the children, and SaveChanges inserts them.
        /// </summary>
        public tblCustomer()
        {
            this.tblActivities = new HashSet<tblActivity>();
            this.tblBankManagerImports = new HashSet<tblBankManagerImport>();
            this.tblBankManagerMappings = new HashSet<tblBankManagerMapping>();
            this.tblContainers = new HashSet<tblContainer>();
            this.tblCustomerCenters = new HashSet<tblCustomerCenter>();
            this.tblCustomerFs = new HashSet<tblCustomerF>();
            this.tblCustomerLocs = new HashSet<tblCustomerLoc>();
            this.tblEvents = new HashSet<tblEvent>();
            this.tblCustomerSales = new HashSet<tblCustomerSale>();
            this.tblCustPays = new HashSet<tblCustPay>();
            this.tblCustTrans = new HashSet<tblCustTran>();
            this.tblIntBillTrackings = new HashSet<tblIntBillTracking>();
            this.tblInvCustomers = new HashSet<tblInvCustomer>();
            this.tblInvoiceDocs = new HashSet<tblInvoiceDoc>();
            this.tblManJobs = new HashSet<tblManJob>();
            this.tblOrderDocs = new HashSet<tblOrderDoc>();
            this.tblOrderDocDAs = new HashSet<tblOrderDocDA>();
            this.tblOrderDocQs = new HashSet<tblOrderDocQ>();
            this.tblPickTickets = new HashSet<tblPickTicket>();
            this.tblPOSOpts = new HashSet<tblPOSOpt>();
            this.tblProjects = new HashSet<tblProject>();
            this.tblReminders = new HashSet<tblReminder>();
            this.tblReOrderDocs = new HashSet<tblReOrderDoc>();
            this.tblSalesREs = new HashSet<tblSalesRE>();
            this.tblShipments = new HashSet<tblShipment>();
            this.tblTaxDefs = new HashSet<tblTaxDef>();
            this.tblTaxDefs1 = new HashSet<tblTaxDef>();
            this.tblCycles = new HashSet<tblCycle>();
        }
    
        /// <summary>
        /// The customer name is the primary key, so it is both the identity and a visible value,
        /// and dependent rows store it. EF refuses to change a key property on a tracked entity, so
        /// a customer cannot be renamed by assigning this property.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strCustName { get; set; }
        /// <summary>
        /// AllowEmptyStrings = true makes the column NOT NULL but lets "" pass validation. The
        /// constructor leaves these strings null, so each field marked this way must be set, at
        /// least to an empty string, before SaveChanges, or validation fails.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strStreet1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strStreet2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strCity { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strProvince { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(20)]
        public string strPostal { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strPhone { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strCellPhone { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strFax { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string strEmail { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strVAT { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strCK { get; set; }
        /// <summary>
        /// money columns keep four decimal places, so a value with more digits is rounded when
        /// stored. The same holds for each money field below.
        /// </summary>
        [Column( TypeName="money")]
        public decimal decBalDue { get; set; }
        [Column( TypeName="money")]
        public decimal decYTDPurch { get; set; }
        [Column( TypeName="money")]
        public decimal decOpenOrders { get; set; }
        public int intDelMethod { get; set; }
        public bool bitCreditCtrl { get; set; }
        [Column( TypeName="money")]
        public decimal decCreditLimit { get; set; }
        public bool bitCreditHold { get; set; }
        public bool bitInactive { get; set; }
        /// <summary>
        /// This flag is nullable, unlike the other flags, so readers must handle null rather than
        /// assume false.
        /// </summary>
        public Nullable<bool> bitExclCommission { get; set; }
        /// <summary>
        /// smalldatetime stores only to the minute and within a narrow year range. Seconds are lost
        /// on save, and default(DateTime) is out of range, so this must be set before saving.
        /// </summary>
        [Column( TypeName="smalldatetime")]
        public System.DateTime dteUpdated { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strContact { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField1 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField2 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField3 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField4 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField5 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField6 { get; set; }
        /// <summary>
        /// There is no [Required], so this two-character column may be null, unlike the address
        /// strings above.
        /// </summary>
        [StringLength(2)]
        public string strTaxCode { get; set; }
        public System.DateTime dteSince { get; set; }
        /// <summary>
        /// There is no [StringLength], so the model puts no length limit on this column
        /// (nvarchar(max) under Code First), yet it is still NOT NULL.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string strNotes { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(20)]
        public string strPricelist { get; set; }
        public System.Guid uID { get; set; }
        [Column( TypeName="money")]
        public decimal decIntRate { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public string strCustDesc { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strCountry { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strTerm { get; set; }
        public Nullable<int> intDept { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(3)]
        public string strCurrency { get; set; }
        /// <summary>
        /// These three F-suffixed totals are separate columns beside decBalDue, decYTDPurch and
        /// decOpenOrders. Nothing in this class keeps the two sets in step, so any link between
        /// them rests on the code that writes them.
        /// </summary>
        [Column( TypeName="money")]
        public decimal decBalDueF { get; set; }
        [Column( TypeName="money")]
        public decimal decYTDPurchF { get; set; }
        [Column( TypeName="money")]
        public decimal decOpenOrdersF { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField7 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField8 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField9 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField10 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField11 { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string strField12 { get; set; }
        /// <summary>
        /// Despite the str prefix, strField13 to strField18 are bool values mapped to bit columns,
        /// and they are false on a new customer.
        /// </summary>
        public bool strField13 { get; set; }
        public bool strField14 { get; set; }
        public bool strField15 { get; set; }
        public bool strField16 { get; set; }
        public bool strField17 { get; set; }
        public bool strField18 { get; set; }
        /// <summary>
        /// With no attributes, strFaceBook and strLinkedIn are optional and unbounded in length,
        /// unlike the other contact strings.
        /// </summary>
        public string strFaceBook { get; set; }
        public string strLinkedIn { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string strEmailInv { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string strEmailStat { get; set; }
        /// <summary>
        /// strCustCategory matches the 20-character key length of tblCustomerCat and, having no
        /// [Required], may be null.
        /// </summary>
        [StringLength(20)]
        public string strCustCategory { get; set; }
        [StringLength(10)]
        public string strCountryCode { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(20)]
        public string strTenderType { get; set; }
        [Column( TypeName="money")]
        public decimal decTradeDiscPerc { get; set; }
        /// <summary>
        /// Unlike the other amounts, this decimal has no money column type, so its precision and
        /// scale come from the model's decimal defaults (decimal(18,2) in EF 6 unless configured).
        /// </summary>
        public decimal decCreditLimitOverride { get; set; }
        public System.DateTime dteCreditLimitExpiryDate { get; set; }
        public int intPartialBackorders { get; set; }
        public bool bitWithholdTax { get; set; }
        [StringLength(2)]
        public string strWithholdTaxCode { get; set; }
        [StringLength(50)]
        public string strINVFormDocName { get; set; }
        [StringLength(50)]
        public string strORDFormDocName { get; set; }
        public bool bitMatrixType { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(20)]
        public string strMatrixType { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string strParentCust { get; set; }
        [StringLength(20)]
        public string strValueBased { get; set; }
        public bool bitInvWorkflowNew { get; set; }
        public bool bitInvWorkflowDA { get; set; }
        public bool bitInvWorkflowSO { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(200)]
        public string strWebsite { get; set; }
        [Required(AllowEmptyStrings = true)]
        public string strRSTTerminalSync { get; set; }
        [StringLength(50)]
        public string strContact2 { get; set; }
        [StringLength(50)]
        public string strSuburb { get; set; }
        [Required(AllowEmptyStrings = true)]
        [StringLength(250)]
        public string strEmailOso { get; set; }
        public int intNAPrintMethod { get; set; }
        [StringLength(50)]
        public string strDelMethodCode { get; set; }
        [StringLength(50)]
        public string strCustomerType { get; set; }
        /// <summary>
        /// Although named with int, intGLNumberAR and intGLNumberDeposit are strings of up to 60
        /// characters and may be null, so a caller that needs a number must parse and check them.
        /// </summary>
        [StringLength(60)]
        public string intGLNumberAR { get; set; }
        [StringLength(60)]
        public string intGLNumberDeposit { get; set; }
        [StringLength(100)]
        public string streComPassword { get; set; }
        public string strCustTPIN { get; set; }
        public bool blnIsSynctwebstore { get; set; }
        public string strKenyaCustPin { get; set; }
        [StringLength(250)]
        public string strWebstoreEmail { get; set; }
        public string strDocPassword { get; set; }
    
        /// <summary>
        /// The navigations are virtual, so EF can substitute lazy-loading proxies. Reading one on a
        /// tracked entity may then run a query when lazy loading is on.
        /// </summary>
        public virtual ICollection<tblActivity> tblActivities { get; set; }
        public virtual ICollection<tblBankManagerImport> tblBankManagerImports { get; set; }
        public virtual ICollection<tblBankManagerMapping> tblBankManagerMappings { get; set; }
        public virtual ICollection<tblContainer> tblContainers { get; set; }
        /// <summary>
        /// Single-entity navigations such as this one are null on a new customer, since the
        /// constructor fills only collections.
        /// </summary>
        public virtual tblCountry tblCountry { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblCustomerCat tblCustomerCat { get; set; }
        public virtual ICollection<tblCustomerCenter> tblCustomerCenters { get; set; }
        public virtual ICollection<tblCustomerF> tblCustomerFs { get; set; }
        public virtual ICollection<tblCustomerLoc> tblCustomerLocs { get; set; }
        public virtual tblDeliveryMethod tblDeliveryMethod { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblEvent> tblEvents { get; set; }
        public virtual tblPriceData tblPriceData { get; set; }
        public virtual tblTaxCode tblTaxCode { get; set; }
        public virtual tblTenderType tblTenderType { get; set; }
        public virtual tblTerm tblTerm { get; set; }
        public virtual tblTradeDiscMatrix tblTradeDiscMatrix { get; set; }
        public virtual tblValueBased tblValueBased { get; set; }
        public virtual ICollection<tblCustomerSale> tblCustomerSales { get; set; }
        public virtual tblCustomersT tblCustomersT { get; set; }
        public virtual ICollection<tblCustPay> tblCustPays { get; set; }
        public virtual ICollection<tblCustTran> tblCustTrans { get; set; }
        public virtual ICollection<tblIntBillTracking> tblIntBillTrackings { get; set; }
        public virtual ICollection<tblInvCustomer> tblInvCustomers { get; set; }
        public virtual ICollection<tblInvoiceDoc> tblInvoiceDocs { get; set; }
        public virtual ICollection<tblManJob> tblManJobs { get; set; }
        public virtual ICollection<tblOrderDoc> tblOrderDocs { get; set; }
        public virtual ICollection<tblOrderDocDA> tblOrderDocDAs { get; set; }
        public virtual ICollection<tblOrderDocQ> tblOrderDocQs { get; set; }
        public virtual ICollection<tblPickTicket> tblPickTickets { get; set; }
        public virtual ICollection<tblPOSOpt> tblPOSOpts { get; set; }
        public virtual ICollection<tblProject> tblProjects { get; set; }
        public virtual ICollection<tblReminder> tblReminders { get; set; }
        public virtual ICollection<tblReOrderDoc> tblReOrderDocs { get; set; }
        public virtual ICollection<tblSalesRE> tblSalesREs { get; set; }
        public virtual ICollection<tblShipment> tblShipments { get; set; }
        /// <summary>
        /// The two collections of the same type stand for two distinct relationships from
        /// tblTaxDef. Keep each name tied to its own foreign key mapping when renaming either.
        /// </summary>
        public virtual ICollection<tblTaxDef> tblTaxDefs { get; set; }
        public virtual ICollection<tblTaxDef> tblTaxDefs1 { get; set; }
        public virtual ICollection<tblCycle> tblCycles { get; set; }
    }
}
