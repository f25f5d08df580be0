/*
 * Adds to the tracking-details base a serial balance record, created at construction. It also adds
 * a dimension string and a DimensionExists flag, which are set independently.
 */
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventorySerialBalanceDetails : InventoryBinTrackingDetails
    {
        public InventorySerialBalanceRecord Balance { get; set; } = new InventorySerialBalanceRecord();
        public bool DimensionExists { get; set; }
        public string Dimension { get; set; } = string.Empty;
    }
}
