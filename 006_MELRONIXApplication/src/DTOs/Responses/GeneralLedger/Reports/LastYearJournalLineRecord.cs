/*
 * Has the same home-and-foreign journal line shape as HistoricalJournalLineRecord, without the
 * year id. Every field is an independent settable value.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports
{
    public sealed class LastYearJournalLineRecord
    {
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
