/*
 * Row listing one original purchase document: entity and document IDs, journal ID, system and
 * journal dates, user, vendor, total, revision number and module. lngJourID is nullable, so an
 * absent journal ID is null rather than zero.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptOriginalPurchaseDocumentsEntity
    {
        public int lngEntID { get; set; }
        public string strInvDocID { get; set; }
        public int? lngJourID { get; set; }
        public DateTime dteSystemDate { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strUserName { get; set; }
        public string strVendName { get; set; }
        public decimal decTotal { get; set; }
        public string strVendDesc { get; set; }
        public int intRevisionNumber { get; set; }
        public int intModule { get; set; }
    }
}
