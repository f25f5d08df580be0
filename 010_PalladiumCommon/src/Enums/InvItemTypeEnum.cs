using System.ComponentModel;

namespace Palladium.Common.Enums
{
    /// <summary>
    /// Values are sparse, and only Item carries a Description.
    /// </summary>
    public enum InvItemTypeEnum
    {
        [Description("Items")]
        Item = 1,

        Services = 4,

        Expense = 5,

        ItemService = 6,
        Buyouts = 11,
        ItemServiceBuyout = 12,
        ItemBuyout = 13,
        // The names the inventory vendor import uses: a stock item is Item.
        [Description("Items")]
        Stock = Item,
        Virtual = 14,
        // The names the Simply Accounting import uses.
        Service = Services,
        [Description("Items")]
        InvItem = Item
    }
}
