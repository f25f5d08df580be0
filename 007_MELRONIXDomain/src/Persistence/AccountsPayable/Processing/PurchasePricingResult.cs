namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Result of computing the same document discount/tax over a batch of lines.</summary>
public sealed class PurchasePricingResult
{
    /// <summary>
    /// All amounts are totals over the whole batch of lines, not per line.
    /// </summary>
    public decimal GrossExcludingTax { get; set; }

    public decimal DiscountAmount { get; set; }

    /// <summary>
    /// Amount after the document discount, before tax.
    /// </summary>
    public decimal NetExcludingTax { get; set; }

    public decimal TaxAmount { get; set; }

    public decimal TotalIncludingTax { get; set; }
}
