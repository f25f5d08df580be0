/*
 * Holds one reminder: customer name and description, an integer frequency, the next send time,
 * message text and a long ID.
 */
using System;

namespace Palladium.Entities
{
    public class SMSRemindersEntity : BaseEntity
    {
        public SMSRemindersEntity() { }
        public string CustName { get; set; }
        public int Freq { get; set; }
        public DateTime NextSend { get; set; }
        public string Message { get; set; }
        public long ID { get; set; }
        public string CustDesc { get; set; }
    }
}
