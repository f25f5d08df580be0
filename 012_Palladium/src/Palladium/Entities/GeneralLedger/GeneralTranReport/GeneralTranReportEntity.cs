/*
 * Flat general transaction report row: account, type, opening balance, journal ID, date, source,
 * comment, and amount, debits and credits as separate decimals, with nothing here keeping them
 * consistent.
 */
using System;

namespace Palladium.Entities.GeneralLedger.GeneralTranReport
{
    public class GeneralTranReportEntity
    {
        public decimal openBalance { get; set; }
        public int accType { get; set; }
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
