/*
 * Input and output shapes for checking an inventory adjustment. The input holds on-hand quantity
 * and value, the proposed changes and two policy flags. The output holds an allowed flag, the
 * resulting totals and a message.
 */
namespace MELRONIX.Domain.Persistence.Inventory.Processing
{
	public sealed class InventoryAdjustmentRequest
	{
		public decimal OnHandQuantity { get; set; }

		public decimal OnHandValue { get; set; }

		public decimal QuantityAdjustment { get; set; }

		public decimal ValueAdjustment { get; set; }

		public bool AllowNegativeStock { get; set; }

		public bool ShowNegativeCostAsZero { get; set; }
	}

	public sealed class InventoryAdjustmentValidation
	{
		public bool IsAllowed { get; set; }

		public decimal ResultingQuantity { get; set; }

		public decimal ResultingValue { get; set; }

		public string Message { get; set; } = string.Empty;
	}
}
