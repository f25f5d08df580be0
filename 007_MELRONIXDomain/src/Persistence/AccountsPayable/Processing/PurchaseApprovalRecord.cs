/*
 * Holds a document's approver and status; Status is nullable, so a missing status stays distinct
 * from zero.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class PurchaseApprovalRecord
    {
        public string DocumentId { get; set; } = string.Empty;
        public int? Status { get; set; }
        public string Approver { get; set; } = string.Empty;
    }
}
