/*
 * Carries balance and serial/lot row counts, a render-unit figure and a flag marking that a limit
 * was exceeded.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinReportSizeEstimate
    {
        public int BalanceRowCount { get; set; }
        public int SerialLotRowCount { get; set; }
        public int RenderUnits { get; set; }
        public bool IsLimitExceeded { get; set; }
    }
}
