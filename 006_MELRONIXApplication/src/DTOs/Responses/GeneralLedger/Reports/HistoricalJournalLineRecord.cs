/*
 * Holds one journal line keyed by a Guid year id, with home and foreign amount, debits and credits
 * side by side, plus a comment.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports
{
    public sealed class HistoricalJournalLineRecord
    {
        /// <summary>
        /// Guid is a value type with no initializer here, so it stays Guid.Empty until it is set.
        /// </summary>
        public Guid YearId { get; set; }
        public long JournalId { get; set; }
        public int LineNumber { get; set; }
        public string AccountNumber { get; set; } = string.Empty;
        public decimal Amount { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public decimal ForeignAmount { get; set; }
        public decimal ForeignDebits { get; set; }
        public decimal ForeignCredits { get; set; }
        public string Comment { get; set; } = string.Empty;
    }
}
