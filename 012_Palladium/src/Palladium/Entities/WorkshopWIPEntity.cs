/*
 * Carries one document header's IDs, dates, user, type, journal and owner references as plain
 * properties outside BaseEntity, with no logic or change notification.
 */
using System;

namespace Palladium.Entities
{
    public class WorkshopWIPEntity
    {
        public string WIPDocID { get; set; }
        public string JBDocID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public int Type { get; set; }
        public long JourID { get; set; }
        public long ID { get; set; }
        public string OwnerCode { get; set; }
    }
}
