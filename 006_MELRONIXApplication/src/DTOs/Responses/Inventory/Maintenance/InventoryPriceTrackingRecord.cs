/*
 * Pairs a long id with a part number. The part number starts as an empty string.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Maintenance
{
    public sealed class InventoryPriceTrackingRecord
    {
        public long Id { get; set; }
        public string PartNumber { get; set; } = string.Empty;
    }
}
