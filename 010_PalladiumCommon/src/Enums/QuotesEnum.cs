/*
 * Shows open quotes only (0) or all quotes (1).
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum QuotesEnum
    {
        [Description("Open Quotes Only")]
        Quotes = 0,

        [Description("All Quotes")]
        AllQuotes = 1
    }
}
