/*
 * Uses the same line shape as JournalLineRecord, keyed by journal id and line number, but without
 * the exchange rate, currency, foreign-account flag and allocation amounts.
 */
using MELRONIX.Domain.Persistence.Common;

namespace MELRONIX.Domain.Persistence.GeneralLedger.Reports
{
    public sealed class LastYearJournalLineRecord
    {
        public long JournalId { get; set; }

        public int LineNumber { get; set; }

        public string AccountNumber { get; set; } = string.Empty;

        public decimal Amount { get; set; }

        public decimal Debits { get; set; }

        public decimal Credits { get; set; }

        public string Comment { get; set; } = string.Empty;

        /// <summary>
        /// The foreign amounts remain even though no currency or exchange rate is carried alongside
        /// them.
        /// </summary>
        public decimal ForeignAmount { get; set; }

        public decimal ForeignDebits { get; set; }

        public decimal ForeignCredits { get; set; }
    }
}
