/*
 * Reports whether an inventory adjustment is allowed, with a message and the resulting quantity
 * and value.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Processing
{
    public sealed class InventoryAdjustmentValidation
    {
        public bool IsAllowed { get; set; }
        public string Message { get; set; } = string.Empty;
        public decimal ResultingQuantity { get; set; }
        public decimal ResultingValue { get; set; }
    }
}
