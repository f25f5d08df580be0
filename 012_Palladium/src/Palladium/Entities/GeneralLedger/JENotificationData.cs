/*
 * Carries a group id, document id, current user priority and total for one notification.
 */
namespace Palladium.Entities.GeneralLedger
{
    public class JENotificationData:BaseEntity
    {
        public int GroupId { get; set; }
        public string strOrdDocID { get; set; }
        public int CurrentUserPriority { get; set; }

        public decimal Total { get; set; }

    }
}
