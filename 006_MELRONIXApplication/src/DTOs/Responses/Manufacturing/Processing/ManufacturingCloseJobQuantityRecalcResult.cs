/*
 * Returns a recalculated unit cost and a manufacture value as two decimals.
 */
namespace MELRONIX.Application.DTOs.Responses.Manufacturing.Processing
{
    public sealed class ManufacturingCloseJobQuantityRecalcResult
    {
        public decimal UnitCost { get; set; }
        public decimal ManufactureValue { get; set; }
    }
}
