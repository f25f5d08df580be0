/*
 * Marks a file as Downloaded (1) or Processed (2); no member holds 0.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum FileStatusEnum
    {
        [Description("Downloaded")]
        Downloaded = 1,

        [Description("Processed")]
        Processed = 2
    }
}
