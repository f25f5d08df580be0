namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>
/// One purchase line's pre-tax quantity and unit cost.
/// </summary>
public sealed class PurchasePricingRequest
{
    /// <summary>The purchased quantity.</summary>
    public decimal Quantity { get; set; }

    /// <summary>The unit cost excluding tax.</summary>
    public decimal UnitCostExcludingTax { get; set; }

    /// <summary>The document-level percentage discount applied to the whole set of lines.</summary>
    public decimal DocumentDiscountPercentage { get; set; }

    /// <summary>The tax percentage for these lines.</summary>
    public decimal TaxPercentage { get; set; }

    /// <summary>When true the document discount reduces the lines' taxable base.</summary>
    public bool DiscountAffectsTax { get; set; }
}
