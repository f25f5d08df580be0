/*
 * Filters bins for selection. SelectItems defaults to true, unlike the other flag.
 */
namespace MELRONIX.Application.DTOs.Requests.Inventory.Reports;

public sealed class InventoryBinSelectionQuery
{
    public string Location { get; set; } = string.Empty;
    public string SearchText { get; set; } = string.Empty;
    public bool IncludeInactive { get; set; }
    public bool SelectItems { get; set; } = true;
}
