/*
 * Holds the bin report rows and serial/lot rows as two read-only lists. Each defaults to an empty
 * array rather than null.
 */
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinReportResult
    {
        public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } = System.Array.Empty<InventoryBinReportRow>();
        public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } = System.Array.Empty<InventoryBinSerialLotRow>();
    }
}
