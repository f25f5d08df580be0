/*
 * Picks the Live (0) or UAT (1) environment of the mobile provider.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum Providers
    {
        [Description("Nashua Mobile Live")]
        Live = 0,

        [Description("Nashua Mobile UAT")]
        UAT = 1
    }
}
