/*
 * The result of evaluating an invoice line against a GRV: flags for posting, for excess quantity
 * and for GRV presence, plus three amounts, each non-null.
 */
using MELRONIX.Domain.Models.AccountsPayable.Processing;

namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class GrvInvoiceLinePostingResult
{
    public bool ShouldPost { get; set; }
    public bool QuantityExceedsRemaining { get; set; }
    public bool HasGrvEntry { get; set; }
    public GrvJournalAmount Grv { get; set; } = new();
    public GrvJournalAmount Variance { get; set; } = new();
    public GrvJournalAmount Payable { get; set; } = new();
}
