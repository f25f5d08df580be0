/*
 * Notification kinds: PriceChange (0) and POApprove (1).
 */
namespace Palladium.Common.Enums
{
    public enum NotificationType
    {
        PriceChange,

        POApprove
    }
}
