namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Storage-only header row model for PurchaseReceipt.</summary>
public sealed class PurchaseReceiptRecord
{
    /// <summary>The business document identifier.</summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>Whether the source Purchase Order has already been cleared.</summary>
    public bool IsCleared { get; set; }

    /// <summary>Whether the source Purchase Order uses foreign-currency values.</summary>
    public bool IsForeign { get; set; }
}
