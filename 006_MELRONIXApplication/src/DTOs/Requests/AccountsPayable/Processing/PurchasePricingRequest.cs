/*
 * Supplies the inputs that IPurchasingService.CalculatePricing takes: quantity, unit cost before
 * tax, document discount and tax percentages, and whether the discount changes tax.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;

public sealed class PurchasePricingRequest
{
    public decimal Quantity { get; set; }

    public decimal UnitCostExcludingTax { get; set; }

    public decimal DocumentDiscountPercentage { get; set; }

    public decimal TaxPercentage { get; set; }

    public bool DiscountAffectsTax { get; set; }
}
