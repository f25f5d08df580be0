/*
 * Holds one journal line keyed by journal id and line number. It carries local amount, debits and
 * credits, a comment, exchange rate and currency, foreign amounts, and allocated and unallocated
 * totals.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Reports
{
    public sealed class JournalLineRecord
    {
        public long JournalId { get; set; }

        public int LineNumber { get; set; }

        public string AccountNumber { get; set; } = string.Empty;

        public decimal Amount { get; set; }

        public decimal Debits { get; set; }

        public decimal Credits { get; set; }

        public string Comment { get; set; } = string.Empty;

        public decimal ExchangeRate { get; set; }

        public string Currency { get; set; } = string.Empty;

        public decimal ForeignAmount { get; set; }

        public decimal ForeignDebits { get; set; }

        public decimal ForeignCredits { get; set; }

        public bool IsForeignAccount { get; set; }

        /// <summary>
        /// Allocated and unallocated amounts are separate stored values; nothing here derives one
        /// from the other or from Amount.
        /// </summary>
        public decimal AllocatedAmount { get; set; }

        public decimal UnallocatedAmount { get; set; }
    }
}
