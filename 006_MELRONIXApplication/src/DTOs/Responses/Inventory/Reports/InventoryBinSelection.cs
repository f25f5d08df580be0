namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports;

/// <summary>
/// An item or a bin offered for selection on the bin report; BinId is 0 for an item.
/// </summary>
public sealed class InventoryBinSelection
{
    public long BinId { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
