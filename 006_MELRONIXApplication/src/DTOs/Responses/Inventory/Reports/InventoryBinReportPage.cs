/*
 * Holds the same two lists as the batch type, with a continuation token string in place of the
 * completion flag. The token starts empty and both lists start as empty arrays.
 */
using System.Collections.Generic;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinReportPage
    {
        public IReadOnlyList<InventoryBinReportRow> Rows { get; set; } = System.Array.Empty<InventoryBinReportRow>();
        public IReadOnlyList<InventoryBinSerialLotRow> SerialLots { get; set; } = System.Array.Empty<InventoryBinSerialLotRow>();
        public string ContinuationToken { get; set; } = string.Empty;
    }
}
