namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Quantity and source-stock context supplied while saving a purchase return line.</summary>
public sealed class PurchaseReturnLineQuantityRequest
{
    /// <summary>The quantity supplied by the purchase return workflow.</summary>
    public decimal Quantity { get; set; }

    /// <summary>The loaded source purchase line's stock quantity, or zero when no source line is loaded.</summary>
    public decimal SourceStockQuantity { get; set; }

    /// <summary>Whether this line is one of the generated invoice/order discount adjustment lines.</summary>
    public bool IsDiscountLine { get; set; }
}
