/*
 * A BaseEntity property bag that groups a credit-request document ID, a new document ID, a decimal
 * total, two separate user names, a journal date and a reason text.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class ApproveRejectCNTrackingEntity : BaseEntity
    {
        public string CreditReqDocID { get; set; }
        public string NewCNDocID { get; set; }
        public decimal Total { get; set; }
        public string CreatorUsername { get; set; }
        /// <summary>
        /// Separate from CreatorUsername, and nothing here sets one from the other.
        /// </summary>
        public string UserName { get; set; }
        public DateTime JournalDate { get; set; }
        public string POApproveDeclineReason { get; set; }
    }
}
