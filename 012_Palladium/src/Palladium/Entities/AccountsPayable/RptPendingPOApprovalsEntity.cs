/*
 * Pending purchase-order approval row on BaseEntity: document, dates, total, approver, approval
 * status code and approved date. Requird keeps that spelling, so any reference to it must match.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class RptPendingPOApprovalsEntity : BaseEntity
    {
        public string Name { get; set; }
        public string DocNumber { get; set; }
        public DateTime Date { get; set; }
        public DateTime Requird { get; set; }
        public decimal Total { get; set; }
        public string Approver { get; set; }
        public int ApprovalStatus { get; set; }
        public DateTime ApprovedDate { get; set; }
    }
}
