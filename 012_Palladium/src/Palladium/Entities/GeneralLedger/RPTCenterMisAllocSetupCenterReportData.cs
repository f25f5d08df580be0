/*
 * Holds one report row: a document id, journal id and date, user name and customer name.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
   public class RptCenterMisAllocSetupCenterReportData
    {
        public string strInvDocID { get; set; }
        public long lngJourID { get; set; }
      public  DateTime dteJournalDate { get; set; }
      public  string strUserName { get; set; }
      public  string strCustName { get; set; }
    }
}
