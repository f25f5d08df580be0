/*
 * Picks the Standard format (0) or the Item Numbering Convention (1), with matching labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InvFormat
    {
        [Description("Standard")]
        Standard = 0,

        [Description("Item Numbering Convention")]
        ItemNumberingConvention = 1
    }
}
