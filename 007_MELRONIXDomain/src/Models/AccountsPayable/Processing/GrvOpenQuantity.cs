namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>Represents the GrvOpenQuantity component.
/// </summary>
public sealed class GrvOpenQuantity
{
    /// <summary>Gets or sets the DocumentId.
    /// </summary>
    public string DocumentId { get; set; } = string.Empty;

    /// <summary>Gets or sets the LineNumber.
    /// </summary>
    public int LineNumber { get; set; }

    /// <summary>Gets or sets the StockQuantityRemaining.
    /// </summary>
    public decimal StockQuantityRemaining { get; set; }
}
