/*
 * Defines the approval contract: a caller reads a document's approval state for one approver, then
 * passes that state back with an action so the change is applied against the state it read.
 */
using MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Application.IServices.AccountsPayable.Processing
{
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
}
