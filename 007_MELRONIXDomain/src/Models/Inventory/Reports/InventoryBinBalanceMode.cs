/*
 * Chooses Current balances, which is 0 and the default, or AsAt balances.
 */
namespace MELRONIX.Domain.Models.Inventory.Reports
{
    public enum InventoryBinBalanceMode
    {
        Current,
        AsAt
    }
}
