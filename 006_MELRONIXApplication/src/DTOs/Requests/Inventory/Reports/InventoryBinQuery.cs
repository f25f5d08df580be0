/*
 * Searches the bins of one part and location, with an option to include unassigned bins.
 */
namespace MELRONIX.Application.DTOs.Requests.Inventory.Reports;

public sealed class InventoryBinQuery
{
    public string PartNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public string SearchText { get; set; } = string.Empty;
    public bool IncludeUnassignedBins { get; set; }
}
