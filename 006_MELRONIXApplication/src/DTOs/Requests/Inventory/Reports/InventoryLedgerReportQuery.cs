/*
 * Sets the options for a ledger report: filter kind, active and inactive flags, a date range,
 * selected keys (an empty array by default), and zero-balance and sort flags.
 */
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.DTOs.Requests.Inventory.Reports;

public sealed class InventoryLedgerReportQuery
{
    public InventoryLedgerFilter Filter { get; set; }
    public bool IncludeActive { get; set; }
    public bool IncludeInactive { get; set; }
    public DateTime From { get; set; }
    public DateTime To { get; set; }
    public IReadOnlyList<string> SelectedKeys { get; set; } = Array.Empty<string>();
    public bool OmitZeroBalances { get; set; }
    public bool SortChronologically { get; set; }
}
