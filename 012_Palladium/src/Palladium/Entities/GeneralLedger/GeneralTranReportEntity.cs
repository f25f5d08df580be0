/*
 * Flat row that puts an account's GL number, description, type and opening balance beside one
 * journal line's date, comment, sources, journal id, entry type, amount, debits and credits. It is
 * a plain class with no base type.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class GeneralTranReportEntity
    {
       public decimal openBalance { get; set; }
       public int accType { get; set; }
       public int entryType { get; set;}
       public decimal amount { get; set; }
       public DateTime journalDate { get; set; }
       public string comment { get; set; }
       public string sources { get; set; }
        public long jourID { get; set; }
        public decimal debits { get; set; }
        public decimal credits { get; set; }
        public string glNumber { get; set; }
        public string descriptions { get; set; }

    }
}
