namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>Represents the GrvCostBasis component.
/// </summary>
public sealed class GrvCostBasis
{
    /// <summary>Gets or sets the DocumentId.
    /// </summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>Gets or sets the LineNumber.
    /// </summary>
    public int LineNumber { get; set; }

    /// <summary>Gets or sets the Price.
    /// </summary>
    public decimal Price { get; set; }

    /// <summary>Gets or sets the BuyQuantity.
    /// </summary>
    public decimal BuyQuantity { get; set; }

    /// <summary>Gets or sets the BuyGrvQuantityRemaining.
    /// </summary>
    public decimal BuyGrvQuantityRemaining { get; set; }

    /// <summary>Gets or sets the StockGrvQuantityRemaining.
    /// </summary>
    public decimal StockGrvQuantityRemaining { get; set; }
}
