/*
 * Item kinds with sparse fixed values: Item 1, Service 4, Journal 5, Buyout 11, BoughtInPart 13,
 * Labour 14 and Recovery 15.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventoryType
    {
        [Description("Inventory")]
        Item = 1,

        [Description("Services")]
        Service = 4,

        [Description("Journals")]
        Journal = 5,

        [Description("Buyout")]
        Buyout = 11,

        [Description("Labour")]
        Labour = 14,

        [Description("Recovery")]
        Recovery = 15,

        /// <summary>
        /// BoughtInPart alone has no display label.
        /// </summary>
        BoughtInPart = 13
    }
}
