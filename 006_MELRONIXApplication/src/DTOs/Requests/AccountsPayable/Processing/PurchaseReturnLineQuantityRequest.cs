/*
 * Input to ValidatePurchaseReturnLineQuantity: the requested quantity, the source line's stock
 * quantity and a discount-line flag.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;

public sealed class PurchaseReturnLineQuantityRequest
{
    public decimal Quantity { get; set; }

    public decimal SourceStockQuantity { get; set; }

    public bool IsDiscountLine { get; set; }
}
