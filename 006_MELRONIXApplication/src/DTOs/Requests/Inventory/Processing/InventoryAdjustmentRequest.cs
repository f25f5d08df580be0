/*
 * Holds the current on-hand quantity and value, the proposed changes to each, and flags for
 * negative stock and negative cost display.
 */
namespace MELRONIX.Application.DTOs.Requests.Inventory.Processing;

public sealed class InventoryAdjustmentRequest
{
    public decimal OnHandQuantity { get; set; }
    public decimal OnHandValue { get; set; }
    public decimal QuantityAdjustment { get; set; }
    public decimal ValueAdjustment { get; set; }
    public bool AllowNegativeStock { get; set; }
    public bool ShowNegativeCostAsZero { get; set; }
}
