/*
 * Holds a document identifier, an integer status, an approver and a concurrency token; the three
 * strings start empty rather than null.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class ApprovalState
    {
        public string DocumentId { get; set; } = string.Empty;
        public int Status { get; set; }
        public string Approver { get; set; } = string.Empty;
        public string ConcurrencyToken { get; set; } = string.Empty;
    }
}
