/*
 * Request and result for recomputing a closing job's unit cost and manufacture value, using the
 * quantity closed, a multi-BOM flag and a captured-value flag.
 */
namespace MELRONIX.Domain.Persistence.Manufacturing.Processing
{
	public sealed class ManufacturingCloseJobQuantityRecalcRequest
	{
		public decimal UnitCost { get; set; }

		public decimal ManufactureValue { get; set; }

		public decimal ManQtyClosed { get; set; }

		public bool IsMultiBomJob { get; set; }

		public bool ManufactureValueCaptured { get; set; }
	}

	public sealed class ManufacturingCloseJobQuantityRecalcResult
	{
		public decimal UnitCost { get; set; }

		public decimal ManufactureValue { get; set; }
	}
}
