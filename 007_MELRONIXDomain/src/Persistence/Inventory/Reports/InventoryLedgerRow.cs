namespace MELRONIX.Domain.Persistence.Inventory.Reports;

/// <summary>
/// One inventory ledger movement with the running quantity and value after it.
/// </summary>
public sealed class InventoryLedgerRow
{
    public long TrackingId { get; set; }
    public int LineNumber { get; set; }
    public DateTime JournalDate { get; set; }
    public string PartNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public string Source { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public decimal Value { get; set; }
    public decimal RunningQuantity { get; set; }
    public decimal RunningValue { get; set; }
}
