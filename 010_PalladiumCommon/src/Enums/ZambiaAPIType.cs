/*
 * Maps each API operation to its relative endpoint path, stored in a Description attribute so the
 * path string travels with the enum member.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ZambiaAPIType
    {
        [Description("/trnsSales/saveSales")]
        SaveSales,
        [Description("/trnsPurchase/savePurchase")]
        SavePurchase,
        [Description("/stock/saveStockItems")]
        SaveStockItems,
        [Description("/stockMaster/saveStockMaster")]
        SaveStockMaster,
        [Description("/items/saveItem")]
        saveItem,
        [Description("/items/updateItem")]
        updateItem
    }
}
