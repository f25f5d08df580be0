namespace MELRONIX.Domain.Persistence.Inventory.Reports;

/// <summary>
/// Quantity of one serial number of a part in one bin (tblInvSerialExt).
/// </summary>
public sealed class InventorySerialBalanceRecord
{
    public string PartNumber { get; set; } = string.Empty;
    public string SerialNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public long BinId { get; set; }
    public decimal Quantity { get; set; }
}
