/*
 * Render budget for a bin report is 25000 units. A balance row costs 1 unit and a serial or lot
 * row costs 2, so 12500 serial rows use it all.
 */
namespace MELRONIX.Domain.Models.Inventory.Reports;

public static class InventoryBinReportLimits
{
    public const int MaximumRenderUnits = 25000;
    public const int BalanceRowRenderUnits = 1;
    public const int SerialLotRowRenderUnits = 2;
}
