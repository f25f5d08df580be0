/*
 * Notifies approvers all at once (1) or one after another (2).
 */
namespace Palladium.Common.Enums
{
    public enum PQApproverNotificationOrder
    {
        Notify_Approvers_Simultaneously = 1,

        Notify_Approvers_Consecutively = 2
    }
}
