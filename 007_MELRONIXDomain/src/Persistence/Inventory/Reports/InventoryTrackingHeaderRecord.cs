namespace MELRONIX.Domain.Persistence.Inventory.Reports;

/// <summary>
/// Header of an inventory tracking journal (tblInvTracking).
/// </summary>
public sealed class InventoryTrackingHeaderRecord
{
    public long TrackingId { get; set; }
    public DateTime JournalDate { get; set; }
    public long JournalId { get; set; }
    public int Module { get; set; }
    public string Source { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
}
