/*
 * Chooses whether a bin report is selected by item or by bin.
 */
namespace MELRONIX.Domain.Models.Inventory.Reports;

public enum InventoryBinSelectionMode
{
    Item,
    Bin
}
