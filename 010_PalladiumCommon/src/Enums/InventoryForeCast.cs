/*
 * Filters items as all (0), forecast items only (1) or non-forecast items only (2), with matching
 * labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum InventoryForeCast
    {
        [Description("All Items")]
        AllItems = 0,

        [Description("Forecast Items")]
        ForecastItems = 1,

        [Description("Non Forecast Items")]
        NonForecastItems = 2
    }
}
