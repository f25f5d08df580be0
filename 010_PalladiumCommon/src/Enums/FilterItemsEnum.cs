/*
 * Choices for filtering item lists, numbered 0 to 8, with labels that repeat the names.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum FilterItemsEnum
    {
        [Description("Assets")]
        Assets = 0,

        [Description("Category")]
        Category = 1,

        [Description("AccountSets")]
        AccountSets = 2,

        [Description("Items")]
        Items = 3,

        [Description("Services")]
        Services = 4,

        [Description("Buyouts")]
        Buyouts = 5,

        [Description("All")]
        All = 6,
        [Description("ManufactureItems")]
        ManufactureItems = 7,
        /// <summary>
        /// NonInventory alone has no DescriptionAttribute, so code that reads the label finds none
        /// for it.
        /// </summary>
        NonInventory = 8
    }
}
