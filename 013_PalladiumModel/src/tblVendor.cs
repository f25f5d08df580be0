/*
 * Maps one vendor row: the scalar properties hold its address, tax, balance and workflow settings,
 * and the virtual navigation properties link it to single related rows and to collections of
 * related rows. The constructor fills every collection with an empty HashSet, so code can attach
 * related entities to a new vendor before anything is loaded or saved. The validation attributes
 * set the rules for the data: the vendor name is the key, most text columns are required and
 * length-limited, and the amounts are stored as money columns.
 */
namespace Palladium.Model
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tblVendor
    {
        /// <summary>
        /// Each collection starts as an empty HashSet, so a new vendor reports a count of zero and
        /// accepts Add calls at once instead of throwing a null reference on first use.
        /// </summary>
        public tblVendor()
        {
            this.tblBankManagerMappings = new HashSet<tblBankManagerMapping>();
            this.tblInvoiceDocPs = new HashSet<tblInvoiceDocP>();
            this.tblInvVends = new HashSet<tblInvVend>();
            this.tblOrderDocPs = new HashSet<tblOrderDocP>();
            this.tblOrderDocPGs = new HashSet<tblOrderDocPG>();
            this.tblOrderDocRFQVends = new HashSet<tblOrderDocRFQVend>();
            this.tblPurchREs = new HashSet<tblPurchRE>();
            this.tblVendorFs = new HashSet<tblVendorF>();
            this.tblVendEComs = new HashSet<tblVendECom>();
            this.tblVendPays = new HashSet<tblVendPay>();
            this.tblVendPayApprovals = new HashSet<tblVendPayApproval>();
            this.tblVendTrans = new HashSet<tblVendTran>();
            // tblTaxDefs and tblTaxDefs1 are two separate sets of the same type, so each stands
            // for a different association with tax definitions, and adding a definition to one
            // does not place it in the other.
            this.tblTaxDefs = new HashSet<tblTaxDef>();
            this.tblTaxDefs1 = new HashSet<tblTaxDef>();
        }
    
        /// <summary>
        /// The vendor name itself is the primary key, so two vendors cannot share a name, and
        /// renaming a vendor changes its key; tblVendorF and tblVendorContact carry a strVendName
        /// of the same 50-character length.
        /// </summary>
        [Key]
        [StringLength(50)]
        public string strVendName { get; set; }
        /// <summary>
        /// Required on a string rejects null and, by default, empty or whitespace-only text, so
        /// every Required string below, strStreet2 included, must hold some non-blank value.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string strStreet1 { get; set; }
        [Required]
        [StringLength(100)]
        public string strStreet2 { get; set; }
        [Required]
        [StringLength(50)]
        public string strCity { get; set; }
        [Required]
        [StringLength(50)]
        public string strProvince { get; set; }
        [Required]
        [StringLength(20)]
        public string strPostal { get; set; }
        [Required]
        [StringLength(50)]
        public string strPhone { get; set; }
        [Required]
        [StringLength(50)]
        public string strCellPhone { get; set; }
        [Required]
        [StringLength(50)]
        public string strFax { get; set; }
        [Required]
        [StringLength(250)]
        public string strEmail { get; set; }
        [Required]
        [StringLength(50)]
        public string strVAT { get; set; }
        [Required]
        [StringLength(50)]
        public string strCK { get; set; }
        [Column(TypeName = "money")]
        public decimal decBalDue { get; set; }
        [Column(TypeName = "money")]
        public decimal decYTDPurch { get; set; }
        [Column(TypeName = "money")]
        public decimal decOpenOrders { get; set; }
        public int intDelMethod { get; set; }
        public bool bitInventoryVendor { get; set; }
        public bool bitExpenseVendor { get; set; }
        /// <summary>
        /// Holds text of up to 30 characters rather than a number, and it may be null because it
        /// has no Required attribute.
        /// </summary>
        [StringLength(30)]
        public string intExpAcct { get; set; }
        public bool bitInactive { get; set; }
        /// <summary>
        /// smalldatetime keeps time only to the minute, so a value set to 10:15:40 is stored as
        /// 10:16, and a value read back can differ from the one assigned by those seconds.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public System.DateTime dteLastUpdated { get; set; }
        [Required]
        [StringLength(100)]
        public string strContact { get; set; }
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
        [StringLength(2)]
        public string strTaxCode { get; set; }
        /// <summary>
        /// Unlike dteLastUpdated, this property has no column type attribute, so it uses the
        /// default date-time mapping rather than minute precision.
        /// </summary>
        public System.DateTime dteSince { get; set; }
        [Required]
        public string strNotes { get; set; }
        public string strDocPassword { get; set; }
        public string strVendTPIN { get; set; }
        public System.Guid uID { get; set; }
        [Required]
        [StringLength(200)]
        public string strVendDesc { get; set; }
        [Required]
        [StringLength(50)]
        public string strCountry { get; set; }
        [Required]
        [StringLength(50)]
        public string strTerm { get; set; }
        /// <summary>
        /// This is the only nullable numeric member, so a vendor may have no intDept value at all,
        /// while every other number always holds one.
        /// </summary>
        public Nullable<int> intDept { get; set; }
        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }
        /// <summary>
        /// The F-suffixed amounts are money columns kept apart from decBalDue, decYTDPurch and
        /// decOpenOrders, and nothing in this class keeps the two sets in step.
        /// </summary>
        [Column(TypeName = "money")]
        public decimal decBalDueF { get; set; }
        [Column(TypeName = "money")]
        public decimal decYTDPurchF { get; set; }
        [Column(TypeName = "money")]
        public decimal decOpenOrdersF { get; set; }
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
        [StringLength(20)]
        public string strVendCategory { get; set; }
        [StringLength(10)]
        public string strCountryCode { get; set; }
        [Required]
        [StringLength(20)]
        public string strTenderType { get; set; }
        [Column(TypeName = "money")]
        public decimal decTradeDiscPerc { get; set; }
        public bool bitWithholdTax { get; set; }
        [StringLength(2)]
        public string strWithholdTaxCode { get; set; }
        public bool bitInvWorkflowNew { get; set; }
        public bool bitInvWorkflowGRV { get; set; }
        public bool bitInvWorkflowPO { get; set; }
        [Required]
        [StringLength(200)]
        public string strWebsite { get; set; }
        /// <summary>
        /// intGLNumberAP and intGLNumberPrePay allow 60 characters here, but tblVendors allows 30,
        /// so a 45-character GL number passes here and fails there.
        /// </summary>
        [StringLength(60)]
        public string intGLNumberAP { get; set; }
        [StringLength(60)]
        public string intGLNumberPrePay { get; set; }
        [StringLength(60)]
        public string strBuyerName { get; set; }
    
        /// <summary>
        /// All navigation properties are virtual, so the ORM can supply proxies that load them on
        /// first access; no attribute in this class names the scalar column that each one follows.
        /// </summary>
        public virtual tblAccount tblAccount { get; set; }
        public virtual ICollection<tblBankManagerMapping> tblBankManagerMappings { get; set; }
        public virtual tblCountry tblCountry { get; set; }
        public virtual tblCurrency tblCurrency { get; set; }
        public virtual tblDepartment tblDepartment { get; set; }
        public virtual ICollection<tblInvoiceDocP> tblInvoiceDocPs { get; set; }
        public virtual ICollection<tblInvVend> tblInvVends { get; set; }
        public virtual tblInvVendMapping tblInvVendMapping { get; set; }
        public virtual ICollection<tblOrderDocP> tblOrderDocPs { get; set; }
        public virtual ICollection<tblOrderDocPG> tblOrderDocPGs { get; set; }
        public virtual ICollection<tblOrderDocRFQVend> tblOrderDocRFQVends { get; set; }
        public virtual ICollection<tblPurchRE> tblPurchREs { get; set; }
        public virtual tblTaxCode tblTaxCode { get; set; }
        public virtual tblTenderType tblTenderType { get; set; }
        public virtual tblTerm tblTerm { get; set; }
        public virtual tblVendorCat tblVendorCat { get; set; }
        public virtual ICollection<tblVendorF> tblVendorFs { get; set; }
        public virtual ICollection<tblVendECom> tblVendEComs { get; set; }
        public virtual ICollection<tblVendPay> tblVendPays { get; set; }
        public virtual ICollection<tblVendPayApproval> tblVendPayApprovals { get; set; }
        public virtual ICollection<tblVendTran> tblVendTrans { get; set; }
        public virtual ICollection<tblTaxDef> tblTaxDefs { get; set; }
        public virtual ICollection<tblTaxDef> tblTaxDefs1 { get; set; }
    }
}
