/*
 * Job list filters. AllFsmJobs is 0, and the rest follow as 1 through 4 in declared order.
 */
namespace Palladium.Model.Zaltetro
{
    public enum ZaltetroJobsFilter
    {
       AllFsmJobs = 0,
       FsmJobsPendingProcessing,
       ClosedJobsNotCompletedInFsm,
       ReversedJobsStillOpenInFsm,
       FsmJobsUnassigned
    }
}
