/*
 * Names a location and gives its integer type code.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryLocationRecord
    {
        public string Location { get; set; } = string.Empty;
        public int Type { get; set; }
    }
}
