namespace MELRONIX.Domain.Persistence.Inventory.Reports;

/// <summary>
/// Opening, in, out and closing quantity and value of one item over the report period.
/// </summary>
public sealed class InventoryLedgerSummaryRow
{
    public string PartNumber { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public decimal OpeningQuantity { get; set; }
    public decimal QuantityIn { get; set; }
    public decimal QuantityOut { get; set; }
    public decimal ClosingQuantity { get; set; }
    public decimal OpeningValue { get; set; }
    public decimal ValueIn { get; set; }
    public decimal ValueOut { get; set; }
    public decimal ClosingValue { get; set; }
    public string Grouping { get; set; } = string.Empty;
}
