/*
 * Carries bin report rows and serial/lot rows with an IsComplete flag. Both lists default to empty
 * arrays, never null.
 */
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinReportBatch
    {
        public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } = System.Array.Empty<InventoryBinReportRow>();
        public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } = System.Array.Empty<InventoryBinSerialLotRow>();
        public bool IsComplete { get; set; }
    }
}
