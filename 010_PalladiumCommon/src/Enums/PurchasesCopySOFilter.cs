/*
 * Copies quotes only (0) or all items (1), with matching labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PurchasesCopySOFilter
    {
        [Description("Quotes Only")]
        QuotesOnly = 0,

        [Description("All Items")]
        AllItems = 1
    }
}
