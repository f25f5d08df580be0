/*
 * Bundles an applied flag with a state and a message that both start non-null.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class ApprovalResult
    {
        public bool Applied { get; set; }
        public ApprovalState CurrentState { get; set; } = new ApprovalState();
        public string Message { get; set; } = string.Empty;
    }
}
