/*
 * Carries SMS and email notification strings and approver and notification type codes as plain
 * properties; nothing here is checked or notified.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class ApprovalsNotificationsEntity : BaseEntity
    {

        public ApprovalsNotificationsEntity()
        {
        }

        public string NotificationSMS { get; set; }
        public string NotificationEMAIL { get; set; }

        public int ApproverType { get; set; }
        public int NotificationType { get; set; }

    }
}
