/*
 * Holds one tracking line for a part at a location, with net, in and out figures for both quantity
 * and value, plus revenue. The net figures are stored, not computed from the in and out figures.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryTrackingLineRecord
    {
        public long TrackingId { get; set; }
        public int LineNumber { get; set; }
        public string PartNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public decimal Quantity { get; set; }
        public decimal QuantityIn { get; set; }
        public decimal QuantityOut { get; set; }
        public decimal Value { get; set; }
        public decimal ValueIn { get; set; }
        public decimal ValueOut { get; set; }
        public decimal Revenue { get; set; }
    }
}
