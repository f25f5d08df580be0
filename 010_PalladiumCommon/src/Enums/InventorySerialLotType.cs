/*
 * The values run backwards: All is 2, LotControl 1 and SerialNumber 0, which is also the default.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventorySerialLotType
    {
        [Description("All")]
        All = 2,

        [Description("Lot Control")]
        LotControl = 1,

        [Description("Serial Number")]
        SerialNumber = 0
    }
}
