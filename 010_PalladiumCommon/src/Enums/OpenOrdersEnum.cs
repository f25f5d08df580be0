/*
 * Shows open orders only (0) or all orders (1), with matching labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum OpenOrdersEnum
    {
        [Description("Open Orders Only")]
        OpenOrders = 0,

        [Description("All Orders")]
        AllOrders = 1
    }
}
