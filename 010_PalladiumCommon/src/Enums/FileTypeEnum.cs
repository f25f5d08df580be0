/*
 * Tells an Order file (1) from a UTrans file (2); zero is unnamed.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum FileTypeEnum
    {
        [Description("Order")]
        Order = 1,

        [Description("UTrans")]
        UTrans = 2
    }
}
