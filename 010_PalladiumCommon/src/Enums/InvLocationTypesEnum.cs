/*
 * Kinds of inventory location: Warehouse (0), In-Transit (1) and Repairs (2), each with that
 * display label.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InvLocationTypesEnum
    {
        [Description("Warehouse")]
        Warehouse = 0,

        [Description("In-Transit")]
        InTransit = 1,

        [Description("Repairs")]
        Repairs = 2
    }
}
