/*
 * A wide row that holds one customer's master data: codes and names, address and contact fields,
 * balances and credit settings, tax, terms and currency, twelve generic strField slots, workflow
 * flags and email targets. Every member is an independent auto-property with no logic. Any
 * relationship between values, such as balance against credit limit, is kept by the code that
 * fills the row.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class CustomerListReportDataEntity
    {

        public string strCustName { get; set; }
        public string strName { get; set; }
        public string strStreet1 { get; set; }
        public string strStreet2 { get; set; }
        public string strCity { get; set; }
        public string strProvince { get; set; }
        public string strPostal { get; set; }
        public string strPhone { get; set; }
        public string strPhone1 { get; set; }
        public string strPhone2 { get; set; }
        public string strCellPhone { get; set; }
        public string strFax { get; set; }
        public string strEmail { get; set; }
        public string strVAT { get; set; }
        public string strCK { get; set; }
        /// <summary>
        /// decBalDue, decYTDPurch and decOpenOrders each have an F-suffixed twin further down. The
        /// pairs are separate properties, and nothing here keeps them in step.
        /// </summary>
        public decimal decBalDue { get; set; }
        public decimal decYTDPurch { get; set; }
        public decimal decOpenOrders { get; set; }
        /// <summary>
        /// Nullable int, so null separates an unset delivery method from any numbered one; intDept
        /// and intPartialBackorders follow the same pattern.
        /// </summary>
        public int? intDelMethod { get; set; }
        public bool bitCreditCtrl { get; set; }
        public decimal decCreditLimit { get; set; }
        public bool bitCreditHold { get; set; }
        public bool bitInactive { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an unfilled value reads as DateTime.MinValue; dteSince and
        /// dteCreditLimitExpiryDate behave the same way.
        /// </summary>
        public DateTime dteUpdated { get; set; }
        public string strContact { get; set; }
        /// <summary>
        /// The generic slots strField1 to strField6 continue as strField7 to strField12 further
        /// down, and their meaning is set outside this type.
        /// </summary>
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public string strTaxCode { get; set; }
        public DateTime dteSince { get; set; }
        public string strNotes { get; set; }
        public string strPricelist { get; set; }
        public Guid uID { get; set; }
        public decimal decIntRate { get; set; }
        public string strCustDesc { get; set; }
        public string strCountry { get; set; }
        public string strTerm { get; set; }
        public int? intDept { get; set; }
        public string strCurrency { get; set; }
        public decimal decBalDueF { get; set; }
        public decimal decYTDPurchF { get; set; }
        public decimal decOpenOrdersF { get; set; }
        public string strField7 { get; set; }
        public string strField8 { get; set; }
        public string strField9 { get; set; }
        public string strField10 { get; set; }
        public string strField11 { get; set; }
        public string strField12 { get; set; }
        public string strEmailInv { get; set; }
        public string strEmailStat { get; set; }
        public string strCustCategory { get; set; }
        public string strCountryCode { get; set; }
        public string strTenderType { get; set; }
        public decimal decTradeDiscPerc { get; set; }
        /// <summary>
        /// Separate from decCreditLimit; nothing here applies the override or checks it against
        /// dteCreditLimitExpiryDate.
        /// </summary>
        public decimal decCreditLimitOverride { get; set; }
        public DateTime dteCreditLimitExpiryDate { get; set; }
        public int? intPartialBackorders { get; set; }
        public bool bitWithholdTax { get; set; }
        public string strWithholdTaxCode { get; set; }
        public string strINVFormDocName { get; set; }
        public string strORDFormDocName { get; set; }
        /// <summary>
        /// bitMatrixType is a bool while strMatrixType beside it is a string, so the two are set
        /// independently.
        /// </summary>
        public bool bitMatrixType { get; set; }
        public string strMatrixType { get; set; }
        public string strParentCust { get; set; }
        public string strValueBased { get; set; }
        /// <summary>
        /// Three independent workflow flags; nothing here prevents more than one from being true.
        /// </summary>
        public bool bitInvWorkflowNew { get; set; }
        public bool bitInvWorkflowDA { get; set; }
        public bool bitInvWorkflowSO { get; set; }
        public string strWebsite { get; set; }
        public string strRSTTerminalSync { get; set; }
        public string strContact2 { get; set; }
        public string strSuburb { get; set; }
        public string strEmailOso { get; set; }
    }
}
