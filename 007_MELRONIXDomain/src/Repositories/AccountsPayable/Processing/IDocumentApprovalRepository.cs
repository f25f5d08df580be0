/*
 * Approval works as a two-call contract. GetStateAsync reads an ApprovalState for a document and
 * approver, and that same state goes back into TryApplyAsync as expectedState, together with the
 * action and any decline reason.
 */
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;

namespace MELRONIX.Domain.Repositories.AccountsPayable.Processing;

public interface IDocumentApprovalRepository
{
    Task<ApprovalState> GetStateAsync(
        string documentId,
        string approver,
        CancellationToken cancellationToken
    );

    Task<ApprovalResult> TryApplyAsync(
        ApprovalState expectedState,
        ApprovalAction action,
        string declineReason,
        CancellationToken cancellationToken
    );
}
