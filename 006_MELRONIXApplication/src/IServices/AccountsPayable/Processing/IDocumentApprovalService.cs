/*
 * Handles approval in two steps. RefreshAsync loads the ApprovalState for a document and approver.
 * ApplyAsync then receives a state, such as the one RefreshAsync returned, as the expected state,
 * together with an action and a decline reason.
 */
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;
using MELRONIX.Domain.Models.AccountsPayable.Processing;

namespace MELRONIX.Application.IServices.AccountsPayable.Processing;

public interface IDocumentApprovalService
{
    Task<ApprovalState> RefreshAsync(
        string documentId,
        string approver,
        CancellationToken cancellationToken = default);

    Task<ApprovalResult> ApplyAsync(
        ApprovalState expectedState,
        ApprovalAction action,
        string declineReason,
        CancellationToken cancellationToken = default);
}
