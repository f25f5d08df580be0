namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports;

/// <summary>
/// Quantity of one lot number of a part in one bin (tblInvLotExt).
/// </summary>
public sealed class InventoryLotBalanceRecord
{
    public string PartNumber { get; set; } = string.Empty;
    public string LotNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public long BinId { get; set; }
    public decimal Quantity { get; set; }
}
