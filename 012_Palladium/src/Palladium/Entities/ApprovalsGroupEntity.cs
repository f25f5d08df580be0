/*
 * Holds an approval group with a document limit range and notification order as plain
 * auto-properties that raise no change notifications.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class ApprovalsGroupEntity : BaseEntity
    {
        public int ID { get; set; }

        public string GroupName { get; set; }


        public decimal docLimitIncFrom { get; set; }

        public decimal docLimitIncTo { get; set; }

        public int NotificationOrder { get; set; }
    }
}
