/*
 * Sets the options for a bin balance report: balance mode, as-at date, location, selection mode
 * with part and bin lists, and inclusion flags.
 */
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.DTOs.Requests.Inventory.Reports;

public sealed class InventoryBinReportQuery
{
    public InventoryBinBalanceMode BalanceMode { get; set; }
    public DateTime AsAtDate { get; set; }
    public string Location { get; set; } = string.Empty;
    public InventoryBinSelectionMode SelectionMode { get; set; }
    /// <summary>
    /// Both collections default to empty arrays, so an unfilled query enumerates nothing instead of
    /// throwing.
    /// </summary>
    public IReadOnlyCollection<string> PartNumbers { get; set; } = Array.Empty<string>();
    public IReadOnlyCollection<long> BinIds { get; set; } = Array.Empty<long>();
    public bool SelectAll { get; set; }
    public bool IncludeSerialLots { get; set; }
    public bool IncludeZeroBalances { get; set; }
}
