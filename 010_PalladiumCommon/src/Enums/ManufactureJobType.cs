/*
 * Job filters for manufacturing, numbered 0 to 7, with display labels.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ManufactureJobType
    {
        [Description("All")]
        All = 0,

        [Description("Open Jobs")]
        OpenJobs = 1,

        [Description("Work In Progress Jobs")]
        WorkInProgressJobs = 2,

        [Description("Part Closed Jobs")]
        PartClosedJobs = 3,

        [Description("Closed Jobs")]
        ClosedJobs = 4,

        [Description("Removed Jobs")]
        RemovedJobs = 5,

        [Description("Reversed Jobs")]
        ReversedJobs = 6,

        /// <summary>
        /// All (0) and AllJobs (7) carry near-identical labels but are distinct values, so a check
        /// against one does not match the other.
        /// </summary>
        [Description("All Jobs")]
        AllJobs = 7
    }
}
