/*
 * Lists the actions an approver can apply, passed to IDocumentApprovalRepository.TryApplyAsync.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing
{
    public enum ApprovalAction
    {
        Approve,
        Decline,
    }
}
