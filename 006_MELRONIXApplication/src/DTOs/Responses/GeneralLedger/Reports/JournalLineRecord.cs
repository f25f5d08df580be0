/*
 * Holds one journal line with its currency, exchange rate, home and foreign figures, a
 * foreign-account flag and allocated and unallocated amounts. It is a property bag with no checks.
 */
namespace MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports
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
        public string Currency { get; set; } = string.Empty;
        /// <summary>
        /// Stored as given. No property here derives the foreign figures or the allocated and
        /// unallocated split from this rate.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public decimal ForeignAmount { get; set; }
        public decimal ForeignDebits { get; set; }
        public decimal ForeignCredits { get; set; }
        public bool IsForeignAccount { get; set; }
        public decimal AllocatedAmount { get; set; }
        public decimal UnallocatedAmount { get; set; }
    }
}
