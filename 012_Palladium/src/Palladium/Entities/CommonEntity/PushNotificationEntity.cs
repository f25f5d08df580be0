/*
 * Carries a device token and a message, plus a log flag and a user_ string.
 */
namespace Palladium.Entities.CommonEntity
{
    public class PushNotificationEntity
    {
        public string ApproverDeviceToken { get; set; }
        public string Message { get; set; }
        public bool log { get; set; }
        public string user_ { get; set; }
    }
}
