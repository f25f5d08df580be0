/*
 * A price list is either a List (0) or a Markup (1).
 */
namespace Palladium.Common.Enums
{
    public enum InvPricelistTypeEnum
    {
        List,
        Markup
    }
}
