/*
 * Carries the fields for approving or declining a purchase order: both document IDs, the total,
 * the creator and acting user, the journal date and the reason text.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class ApproveRejectPOTrackingEntity : BaseEntity
    {
        #region Public Properties

        public string OrderRequisitionDocID { get; set; }

        public string PurchaseOrderDocID { get; set; }

        public decimal Total { get; set; }

        public string CreatorUsername { get; set; }

        public string UserName { get; set; }

        public DateTime JournalDate { get; set; }

        public string POApproveDeclineReason { get; set; }

        #endregion
    }
}
