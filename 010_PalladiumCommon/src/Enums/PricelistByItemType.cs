/*
 * Specific items or all items, priced per item or fixed, numbered 1 to 4.
 */
namespace Palladium.Common.Enums
{
    public enum PricelistByItemType
    {
        SpecificItemsPricePerItem = 1,

        SpecificItemsFixedPer,

        AllItemsPricePerItem,

        AllItemsFixedPer
    }
}
