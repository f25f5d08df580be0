/*
 * Holds an account set's code, description and asset account, plus service and buyout flags. All
 * strings start empty.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryAccountSetRecord
    {
        public string AccountSet { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string AssetAccount { get; set; } = string.Empty;
        public bool IsService { get; set; }
        public bool IsBuyout { get; set; }
    }
}
