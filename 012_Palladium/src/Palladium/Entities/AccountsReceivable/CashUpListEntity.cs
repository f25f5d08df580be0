/*
 * A plain row for a cash-up listing that holds who paid, the source, system and journal dates, the
 * user, a 64-bit journal ID, customer code and name, and an amount.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class CashUpListEntity
    {
        public string strPaidBy { get; set; }
        public string strSource { get; set; }
        public DateTime dteSystemDate { get; set; }
        public DateTime dteJournalDate { get; set; }
        public string strUserName { get; set; }
        public Int64 lngJourID { get; set; }
        public string strCustName { get; set; }
        public string strCustDesc { get; set; }
        public decimal decAmount { get; set; }
    }
}
