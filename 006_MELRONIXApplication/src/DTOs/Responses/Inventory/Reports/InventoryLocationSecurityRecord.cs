/*
 * Pairs a location with a user name. Both strings start empty.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryLocationSecurityRecord
    {
        public string Location { get; set; } = string.Empty;
        public string UserName { get; set; } = string.Empty;
    }
}
