/*
 * Holds one SMS message row. SentDate is nullable, so a message with no send time holds null
 * rather than a default date.
 */
using System;

namespace Palladium.Entities
{
    public class SMSMessagesEntity : BaseEntity
    {
        public SMSMessagesEntity() { }
        public string CellNumber { get; set; }
        public string Message { get; set; }
        public string SentBy { get; set; }
        public DateTime EnteredDate { get; set; }
        public DateTime? SentDate { get; set; }
        public string ServerID { get; set; }
        public bool IsProcessed { get; set; }
        public bool IsReply { get; set; }
        public long Id { get; set; }
        public string ServerResponse { get; set; }
        public bool IsSent { get; set; }
    }
}
