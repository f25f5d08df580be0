/*
 * Holds one bin's available, allocated and on-hand quantities for a part at a location, with
 * allowed and default flags. The quantities are stored separately, not computed from each other.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinBalanceRecord
    {
        public long BinId { get; set; }
        public string PartNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public decimal Available { get; set; }
        public decimal Allocated { get; set; }
        public decimal OnHand { get; set; }
        public bool IsAllowed { get; set; }
        public bool IsDefault { get; set; }
    }
}
