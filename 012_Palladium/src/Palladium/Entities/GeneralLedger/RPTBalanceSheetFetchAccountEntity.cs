/*
 * Carries one balance sheet account lookup row: account type and class ids with default and custom
 * labels, fiscal year, currency details, a segment code and description, and three latest journal
 * dates.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    /// <summary>
    /// Balance Sheet Entity 
    /// </summary>
    public class RptBalanceSheetFetchAccountEntity
    {
        public string strAcctType { get; set; }

        public string strCustomLabel { get; set; }

       public int intAcctTypeID { get; set; }

       public int intAcctClassID { get; set; }

       public string strDefaultLabel { get; set; }

       /// <summary>
       /// Nullable, so null means no date was supplied; the two dates after it follow the same
       /// rule.
       /// </summary>
       public DateTime? MaxJourDate { get; set; }

       public DateTime? MaxJourDateLY { get; set; }

       public DateTime? MaxJourDateHist { get; set; }

       public int intFiscalYr { get; set; }
   
        public string  strCurrency { get; set; }

        public string strCurrName { get; set; }

        public bool bitHome { get; set; }

        public string strCode { get; set; }

        public string  strDescription { get; set; }

        public int intSegmentId { get; set; }
    }
}
