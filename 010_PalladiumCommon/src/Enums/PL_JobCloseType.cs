/*
 * Lists the close states a job can take, each with a fixed integer value.
 */
namespace Palladium.Common.Enums
{
    public enum PL_JobCloseType
    {
        Open = 0,
        Closed = 1,
        PartClosed = 2,
        InProgress = 3,
        Deleted = 4,
        Reversed = 5
    }
}
