namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports;

/// <summary>
/// A bin found for a part, with the part's balances in it.
/// </summary>
public sealed class InventoryBinResult
{
    public long BinId { get; set; }
    public string BinCode { get; set; } = string.Empty;
    public string PartNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public decimal Available { get; set; }
    public decimal Allocated { get; set; }
    public decimal OnHand { get; set; }
    public bool IsDefault { get; set; }
    public bool IsAllowed { get; set; }
}
