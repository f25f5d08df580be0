/*
 * Holds one tracking entry that links a request document to a purchase order, with creator, total,
 * approver and decline reason; strings start empty.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class PurchaseApprovalTrackingRecord
    {
        public string RequestDocumentId { get; set; } = string.Empty;
        public string PurchaseOrderDocumentId { get; set; } = string.Empty;
        public string Creator { get; set; } = string.Empty;
        /// <summary>
        /// DocumentCreationDate and ApprovalDate are non-nullable, so an unset date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DocumentCreationDate { get; set; }
        public decimal Total { get; set; }
        public string Approver { get; set; } = string.Empty;
        public DateTime ApprovalDate { get; set; }
        public string DeclineReason { get; set; } = string.Empty;
        public bool ShowStatus { get; set; }
    }
}
