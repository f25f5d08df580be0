/*
 * Carries a full customer record for the first multi-level marketing report. It covers address and
 * contacts, balances and purchases, credit settings, tax, price list, terms and currency. It also
 * covers custom fields, workflow flags, web and social links, GL numbers and a picture. Every
 * member is a plain auto-property with no logic, so each value is exactly what the caller
 * assigned.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class RptMultiLevelMarketingReport1Entity
    {
       
        public string strCustName { get; set; }
        public string strStreet1 { get; set; }
        public string strStreet2 { get; set; }
        public string strCity { get; set; }
        public string strProvince { get; set; }
        public string strPostal { get; set; }
        public string strPhone { get; set; }
        public string strCellPhone { get; set; }
        public string strFax { get; set; }
        public string strEmail { get; set; }
        public string strVAT { get; set; }
        public string strCK { get; set; }
        public decimal decBalDue { get; set; }
        public decimal decYTDPurch { get; set; }
        public decimal decOpenOrders { get; set; }
        /// <summary>
        /// intDelMethod is a number, while strDelMethodCode further down holds a code as text; both
        /// are kept.
        /// </summary>
        public int intDelMethod { get; set; }
        /// <summary>
        /// Boolean is the same type as bool here; credit control, credit hold and inactive are
        /// independent flags.
        /// </summary>
        public Boolean bitCreditCtrl { get; set; }
        public decimal decCreditLimit { get; set; }
        public Boolean bitCreditHold { get; set; }
        public Boolean bitInactive { get; set; }
        /// <summary>
        /// Every DateTime here is non-nullable, so an unset date such as dteCreditLimitExpiryDate
        /// reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime dteUpdated { get; set; }
        public string strContact { get; set; }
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
        /// <summary>
        /// uID is a string, not a Guid.
        /// </summary>
        public string uID { get; set; }
        public decimal decIntRate { get; set; }
        public string strCustDesc { get; set; }
        public string strCountry { get; set; }
        public string strTerm { get; set; }
        public int intDept { get; set; }
        public string strCurrency { get; set; }
        /// <summary>
        /// decBalDueF, decYTDPurchF and decOpenOrdersF are separate from decBalDue, decYTDPurch and
        /// decOpenOrders, so setting one set does not change the other.
        /// </summary>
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
        public decimal decCreditLimitOverride { get; set; }
        public DateTime dteCreditLimitExpiryDate { get; set; }
        /// <summary>
        /// intPartialBackorders is an int rather than a flag.
        /// </summary>
        public int intPartialBackorders { get; set; }
        public Boolean bitWithholdTax { get; set; }
        public string strWithholdTaxCode { get; set; }
        public string strINVFormDocName { get; set; }
        public string strORDFormDocName { get; set; }
        public Boolean bitMatrixType { get; set; }
        public string strMatrixType { get; set; }
        public string strParentCust { get; set; }
        public string strValueBased { get; set; }
        public Boolean bitInvWorkflowNew { get; set; }
        public Boolean bitInvWorkflowDA { get; set; }
        public Boolean bitInvWorkflowSO { get; set; }
        public string strWebsite { get; set; }
        public string strRSTTerminalSync { get; set; }
        public string strContact2 { get; set; }
        public string strSuburb { get; set; }
        public string strEmailOso { get; set; }
        public int intNAPrintMethod { get; set; }
        public string strDelMethodCode { get; set; }
        /// <summary>
        /// strField13 to strField16, and strField17 and strField18 further down, are Boolean
        /// despite the str prefix, unlike strField1 to strField12, which are strings.
        /// </summary>
        public Boolean strField13 { get; set; }
        public Boolean strField14 { get; set; }
        public Boolean strField15 { get; set; }
        public Boolean strField16 { get; set; }
        public string strFacebook { get; set; }
        public string strLinkedIn { get; set; }
        public Boolean strField17 { get; set; }
        public Boolean strField18 { get; set; }
        public Boolean bitExclCommission { get; set; }
        public string streComPassword { get; set; }
        public DateTime dteRowUpdated { get; set; }
        /// <summary>
        /// geoCoord holds its value as one string; nothing here parses or checks it.
        /// </summary>
        public string geoCoord { get; set; }
        /// <summary>
        /// Both GL numbers are strings despite the int prefix.
        /// </summary>
        public string intGLNumberAR { get; set; }
        public string intGLNumberDeposit { get; set; }
        /// <summary>
        /// Raw picture bytes, which stay null when no picture was assigned.
        /// </summary>
        public Byte[] imgPicture { get; set; }

    }
}
