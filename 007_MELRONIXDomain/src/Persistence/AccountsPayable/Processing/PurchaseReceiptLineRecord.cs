namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Storage-only row model for PurchaseReceiptLine.</summary>
public sealed class PurchaseReceiptLineRecord
{
    /// <summary>The business document identifier.</summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>The business line number.</summary>
    public int LineNumber { get; set; }

    /// <summary>The source row's stock quantity remaining.</summary>
    public decimal StockQuantityRemaining { get; set; }

    /// <summary>The source row's local price excluding tax.</summary>
    public decimal LocalPriceExcludingTax { get; set; }

    /// <summary>Foreign price excluding tax retained beside the corresponding local value.</summary>
    public decimal ForeignPriceExcludingTax { get; set; }

    /// <summary>
    /// Quantity in the buying unit, kept next to the receipt-remaining quantities for the same
    /// line.
    /// </summary>
    public decimal BuyQuantity { get; set; }

    /// <summary>
    /// Quantity still to be received in the buying unit. StockGrvQuantityRemaining holds the same
    /// figure in the stock unit.
    /// </summary>
    public decimal BuyGrvQuantityRemaining { get; set; }

    public decimal StockGrvQuantityRemaining { get; set; }
}
