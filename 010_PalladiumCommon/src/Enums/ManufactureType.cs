/*
 * Job lists: Jobs (0), ClosedJobs (1) and JobsToClose (2), with labels that repeat the names.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ManufactureType
    {
        [Description("Jobs")]
        Jobs = 0,

        [Description("ClosedJobs")]
        ClosedJobs = 1,

        [Description("JobsToClose")]
        JobsToClose = 2
    }
}
