namespace Palladium.Common.Enums
{
    /// <summary>
    /// Values are implicit from zero, so members must only be appended.
    /// </summary>
    public enum PricelistType
    {
        Standard,

        MakupOnCostByCategory,

        MarkupOnCostByItem,

        LinkToOtherPriceListByCategory,

        LinkToOtherPriceListByItem
    }
}
