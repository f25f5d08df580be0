/*
 * Returns the outcome for one invoice line: whether to post it, two condition flags, and three
 * separate journal amounts.
 */
using MELRONIX.Domain.Models.AccountsPayable.Processing;

namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class GrvInvoiceLinePostingResult
    {
        public bool ShouldPost { get; set; }
        public bool QuantityExceedsRemaining { get; set; }
        public bool HasGrvEntry { get; set; }
        /// <summary>
        /// Grv, Variance and Payable each start as their own instance, so they share no state
        /// unless a caller assigns the same object.
        /// </summary>
        public GrvJournalAmount Grv { get; set; } = new GrvJournalAmount();
        public GrvJournalAmount Variance { get; set; } = new GrvJournalAmount();
        public GrvJournalAmount Payable { get; set; } = new GrvJournalAmount();
    }
}
