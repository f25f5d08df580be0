/*
 * Search filters for inventory lookups, numbered 0 to 5 and then 8 to 14, each label equal to its
 * name.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventoryTypeFind
    {
        [Description("ItemService")]
        ItemService = 0,

        [Description("Item")]
        Item = 1,

        /// <summary>
        /// Service is 2 here but 4 in InventoryType, while Item is 1 in both. Casting the number
        /// from one type to the other therefore gives the wrong member for services.
        /// </summary>
        [Description("Service")]
        Service = 2,

        [Description("Journal")]
        Journal = 3,

        [Description("BOMItemsOnly")]
        BOMItemsOnly = 4,

        [Description("ItemServiceAndJournal")]
        ItemServiceAndJournal = 5,

        /// <summary>
        /// The values 6 and 7 are unused, so casting either to this type yields a value that
        /// matches no member.
        /// </summary>
        [Description("NoExpenseNoBarcode")]
        NoExpenseNoBarcode = 8,

        [Description("NoBarcodeInvItemsOnly")]
        NoBarcodeInvItemsOnly = 9,

        [Description("SNLotTracking")]
        SNLotTracking = 10,

        [Description("Buyout")]
        Buyout = 11,

        [Description("ItemServiceBuyout")]
        ItemServiceBuyout = 12,

        [Description("ItemBuyout")]
        ItemBuyout = 13,

        [Description("ItemLabourBuyout")]
        ItemLabourBuyout = 14
    }
}
