/*
 * One cash book row: account, date, comment, source, journal number, amount, tax and entry type.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class RptCashBookLoadQueryEntity
    {
        public string Account { get; set; }
        public DateTime Date1 { get; set; }
        public string Comment { get; set; }
        public string Source { get; set; }
        public int Journal { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Kept as text beside Amount; nothing here ties it to Amount's sign.
        /// </summary>
        public string DebitCredit { get; set; }
        public decimal Tax { get; set; }
        public int EntryType { get; set; }
    }
}
