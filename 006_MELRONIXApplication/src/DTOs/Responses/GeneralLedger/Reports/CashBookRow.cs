/*
 * Describes one cash-book report line as mutable properties: the account, the journal id and line
 * number, the date, debit, credit, amount and tax, an integer entry type and a balance-forward
 * flag.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports
{
    public sealed class CashBookRow
    {
        public string AccountNumber { get; set; } = string.Empty;
        public string Source { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public long JournalId { get; set; }
        public int LineNumber { get; set; }
        public DateTime JournalDate { get; set; }
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal Amount { get; set; }
        public decimal Tax { get; set; }
        public int EntryType { get; set; }
        public bool IsBalanceForward { get; set; }
    }
}
