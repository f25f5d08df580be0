/*
 * Maps a flat vendor row to the table named tblVendors, with the same scalar properties as
 * tblVendor but no navigation properties and no constructor. Its length limits and column types
 * differ from tblVendor in places, so a value that is valid for one class can fail in the other.
 */
namespace Palladium.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblVendors")]
    public class tblVendors
    {
        [Key]
        [StringLength(50)]
        public string strVendName { get; set; }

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

        /// <summary>
        /// Required on a non-nullable decimal, int, bool, DateTime or Guid never fails, because
        /// such a value is never null. No money column type is given, so these decimals use the
        /// default decimal mapping, unlike the money columns of tblVendor.
        /// </summary>
        [Required]
        public decimal decBalDue { get; set; }

        [Required]
        public decimal decYTDPurch { get; set; }

        [Required]
        public decimal decOpenOrders { get; set; }

        [Required]
        public int intDelMethod { get; set; }

        [Required]
        public bool bitInventoryVendor { get; set; }

        [Required]
        public bool bitExpenseVendor { get; set; }

        [StringLength(30)]
        public string intExpAcct { get; set; }

        [Required]
        public bool bitInactive { get; set; }

        /// <summary>
        /// There is no smalldatetime type here, so this class keeps the seconds that tblVendor's
        /// mapping rounds to the minute.
        /// </summary>
        [Required]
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

        /// <summary>
        /// Optional and limited to two characters, as on tblVendor; strWithholdTaxCode below
        /// follows the same rule.
        /// </summary>
        [StringLength(2)]
        public string strTaxCode { get; set; }

        [Required]
        public System.DateTime dteSince { get; set; }

        [Required]
        public string strNotes { get; set; }

        [Required]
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
        /// This is the only nullable numeric member and, as on tblVendor, it carries no Required
        /// attribute.
        /// </summary>
        public Nullable<int> intDept { get; set; }

        [Required]
        [StringLength(3)]
        public string strCurrency { get; set; }

        [Required]
        public decimal decBalDueF { get; set; }

        [Required]
        public decimal decYTDPurchF { get; set; }

        [Required]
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

        [Required]
        public decimal decTradeDiscPerc { get; set; }

        [Required]
        public bool bitWithholdTax { get; set; }

        [StringLength(2)]
        public string strWithholdTaxCode { get; set; }

        [Required]
        public bool bitInvWorkflowNew { get; set; }

        [Required]
        public bool bitInvWorkflowGRV { get; set; }

        [Required]
        public bool bitInvWorkflowPO { get; set; }

        [Required]
        [StringLength(200)]
        public string strWebsite { get; set; }

        /// <summary>
        /// strBuyerName allows 50 characters here against 60 on tblVendor, and the two GL numbers
        /// below allow 30 against 60, so a 45-character GL number fits tblVendor but fails
        /// validation here.
        /// </summary>
        [StringLength(50)]
        public string strBuyerName { get; set; }

        [StringLength(30)]
        public string intGLNumberAP { get; set; }

        [StringLength(30)]
        public string intGLNumberPrePay { get; set; }

        /// <summary>
        /// strDocPassword has no length limit and may be null, while strVendTPIN is limited to 10
        /// characters here and unlimited on tblVendor, so an 11-character value passes there and
        /// fails here.
        /// </summary>
        public string strDocPassword { get; set; }

        [StringLength(10)]
        public string strVendTPIN { get; set; }
    }
}
