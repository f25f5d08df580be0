/*
 * Looks up the ledger for one part and location between From and To, with a flag for sort
 * direction.
 */
namespace MELRONIX.Application.DTOs.Requests.Inventory.Reports;

public sealed class InventoryLedgerQuery
{
    public string PartNumber { get; set; } = string.Empty;
    public string Location { get; set; } = string.Empty;
    public DateTime From { get; set; }
    public DateTime To { get; set; }
    public bool SortDescending { get; set; }
}
