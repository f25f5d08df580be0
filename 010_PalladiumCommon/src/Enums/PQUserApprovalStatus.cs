/*
 * Lists user approval states; Pending is zero, so it is the enum's default value.
 */
namespace Palladium.Common.Enums
{
    public enum PQUserApprovalStatus
    {
        Pending = 0,
        Approved = 1,
        Rejected = 2
    }
}
