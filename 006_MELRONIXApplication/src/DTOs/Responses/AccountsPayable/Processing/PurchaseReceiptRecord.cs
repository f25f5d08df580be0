/*
 * A receipt header keyed by document id, with foreign and cleared flags that are false by default.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchaseReceiptRecord
{
    public string DocumentId { get; set; } = string.Empty;
    public bool IsForeign { get; set; }
    public bool IsCleared { get; set; }
}
