/*
 * Carries one journal entry approval or rejection: the request and new document ids, total,
 * creator and acting user, date and reason.
 */
using System;

namespace Palladium.Entities.GeneralLedger
{
    public class ApproveRejectJETrackingEntity
    {
        public string JournalEntryReqDocID { get; set; }
        public string NewJEDocID { get; set; }
        public decimal Total { get; set; }
        public string CreatorUsername { get; set; }
        public string UserName { get; set; }
        public DateTime JournalDate { get; set; }
        public string JEApproveDeclineReason { get; set; }
    }
}
