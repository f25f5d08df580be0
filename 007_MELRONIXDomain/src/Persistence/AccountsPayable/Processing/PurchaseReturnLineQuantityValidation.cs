namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Result of validating a purchase return line's workflow quantity.</summary>
public sealed class PurchaseReturnLineQuantityValidation
{
    /// <summary>
    /// Whether the supplied workflow quantity passed validation.
    /// </summary>
    public bool IsAllowed { get; set; }

    /// <summary>
    /// Quantity to save for the line. It can differ from the quantity supplied in the request.
    /// </summary>
    public decimal NormalizedQuantity { get; set; }
}
