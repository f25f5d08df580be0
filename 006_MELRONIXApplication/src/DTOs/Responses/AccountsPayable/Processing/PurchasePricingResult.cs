/*
 * A purchase price breakdown: gross, discount, net, tax and the tax-inclusive total, each kept as
 * a separate decimal.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchasePricingResult
{
    public decimal GrossExcludingTax { get; set; }
    public decimal DiscountAmount { get; set; }
    public decimal NetExcludingTax { get; set; }
    public decimal TaxAmount { get; set; }
    public decimal TotalIncludingTax { get; set; }
}
