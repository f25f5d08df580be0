/*
 * Holds one option flag, SortByDescription, which is false by default.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryReportOptionRecord
    {
        public bool SortByDescription { get; set; }
    }
}
