/*
 * Whether a return line quantity is allowed, along with its normalized quantity.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchaseReturnLineQuantityValidation
{
    public bool IsAllowed { get; set; }
    public decimal NormalizedQuantity { get; set; }
}
