/*
 * Transaction kinds for the inventory picker: Sales (1), Purchases (2), Other (3) and Both (4);
 * zero is unnamed.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventoryPickerTransactionType
    {
        [Description("Sales")]
        Sales = 1,

        [Description("Purchases")]
        Purchases = 2,

        [Description("Other")]
        Other = 3,

        [Description("Both")]
        Both = 4
    }
}
