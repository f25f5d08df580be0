/*
 * Counts of decimal places from 0 to 4. Each member's value equals its count, and its label is
 * that digit.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventoryDecimals
    {
        [Description("0")]
        Zero = 0,

        [Description("1")]
        One = 1,

        [Description("2")]
        Two = 2,

        [Description("3")]
        Three = 3,

        [Description("4")]
        Four = 4
    }
}
