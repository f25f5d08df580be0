/*
 * Links a tracking line to a bin with a quantity. MainLineNumber is nullable and stays null when
 * no main line number is set.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryTrackingBinRecord
    {
        public long RowId { get; set; }
        public long TrackingId { get; set; }
        public int LineNumber { get; set; }
        public int? MainLineNumber { get; set; }
        public long BinId { get; set; }
        public decimal Quantity { get; set; }
    }
}
