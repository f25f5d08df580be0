/*
 * Rounding choices for price list prices, numbered 0 to 4 in listing order.
 */
namespace Palladium.Common.Enums
{
    public enum InvPricelistRoundPrices
    {
        Whole,

        Five,

        One,

        ZeroOne,

        Fifty
    }
}
