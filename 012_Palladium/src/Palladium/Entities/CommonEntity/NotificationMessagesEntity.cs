/*
 * Holds SMS and email message text for one integer approver type.
 */
namespace Palladium.Entities.CommonEntity
{
    public class NotificationMessagesEntity
    {
        public string NotificationSMS { get; set; }
        public string NotificationEMAIL { get; set; }
        public int ApproverType { get; set; }
    }
}
