/*
 * Project states with display labels: active ones at 0 to 5 and inactive ones at 20 to 23.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum ProjectStatus
    {
        [Description("Bid Submitted")]
        ActiveBidSubmitted = 0,

        [Description("Accepted")]
        ActiveAccepted = 1,

        [Description("In Progress")]
        ActiveInProgress = 2,

        [Description("Delayed")]
        ActiveDelayed = 3,

        [Description("Waiting")]
        ActiveWaiting = 4,

        [Description("Retainage")]
        ActiveRetainage = 5,

        /// <summary>
        /// The inactive states start at 20, leaving 6 to 19 unused. Among these members, a value of
        /// 20 or more is always an inactive status and a lower value an active one.
        /// </summary>
        [Description("Closed")]
        InactiveClosed = 20,

        [Description("Completed")]
        InactiveCompleted = 21,

        [Description("Not Accepted")]
        InactiveNotAccepted = 22,

        [Description("Terminated")]
        InactiveTerminated = 23
    }
}
