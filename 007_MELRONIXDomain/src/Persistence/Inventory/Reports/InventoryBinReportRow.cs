namespace MELRONIX.Domain.Persistence.Inventory.Reports;

/// <summary>
/// One part in one bin on the bin report, with its quantity as at the report date.
/// </summary>
public sealed class InventoryBinReportRow
{
    public long BinId { get; set; }
    public string BinCode { get; set; } = string.Empty;
    public string BinDescription { get; set; } = string.Empty;
    public string PartNumber { get; set; } = string.Empty;
    public string ItemDescription { get; set; } = string.Empty;
    public decimal OpeningQuantity { get; set; }
    public decimal Quantity { get; set; }
}
