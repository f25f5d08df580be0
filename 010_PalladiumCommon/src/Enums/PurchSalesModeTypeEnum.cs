/*
 * Modes: Inventory (0), Services (1), Journal (2) or Combined (3), each labelled with its name.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum PurchSalesModeTypeEnum
    {
        [Description("Inventory")]
        Inventory = 0,

        [Description("Services")]
        Services = 1,

        [Description("Journal")]
        Journal = 2,

        [Description("Combined")]
        Combined = 3
    }
}
