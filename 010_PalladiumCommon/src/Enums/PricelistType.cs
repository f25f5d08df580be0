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

        LinkToOtherPriceListByItem,

        // The price-update cases of the purchases services (each its own case).
        MarkupPercentage = 5,
        LinkBasedOnPricelist,
        LinkPriceListAmount,
        LinkPriceListPercentage,
        LocalFix,
        LocalMarkup,
        ConpanyFix,
        ParentMarkup,
        CompanyMarkup
    }
}
