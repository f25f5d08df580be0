/*
 * Validates approval requests, converts between application DTOs and persistence models through
 * ServiceBoundaryMap, and hands reads and writes to the approval repository. RefreshAsync loads
 * the current state for a document and approver. A caller is expected to pass that state back to
 * ApplyAsync as the expected state, together with an action. ApplyAsync holds a one-slot semaphore
 * per instance around the mapping and repository call, so concurrent applies on one instance run
 * one after another. Refreshes never wait on that semaphore.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;
using MELRONIX.Application.IServices.AccountsPayable.Processing;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Repositories.AccountsPayable.Processing;

using MELRONIX.Infrastructure.Mapping;

namespace MELRONIX.Infrastructure.Service.AccountsPayable.Processing
{
    public sealed class DocumentApprovalService : IDocumentApprovalService
    {
        private readonly IDocumentApprovalRepository _repository;
        /// <summary>
        /// An initial and maximum count of one lets exactly one ApplyAsync hold the gate at a time.
        /// </summary>
        private readonly SemaphoreSlim _operationGate =
            new SemaphoreSlim(1, 1);

        public DocumentApprovalService(
            IDocumentApprovalRepository repository)
        {
            _repository = repository
                ?? throw new ArgumentNullException(nameof(repository));
        }

        public async Task<ApprovalState> RefreshAsync(
            string documentId,
            string approver,
            CancellationToken cancellationToken = default)
        {
            Validate(documentId, approver);

            // The repository returns the persistence model, which is mapped to the DTO type of the
            // same name before it leaves the service.
            MELRONIX.Domain.Persistence.AccountsPayable.Processing.ApprovalState state =
                await _repository
                    .GetStateAsync(documentId, approver, cancellationToken)
                    .ConfigureAwait(false);

            return ServiceBoundaryMap.ToDto<ApprovalState>(state);
        }

        public async Task<ApprovalResult> ApplyAsync(
            ApprovalState expectedState,
            ApprovalAction action,
            string declineReason,
            CancellationToken cancellationToken = default)
        {
            if (expectedState == null)
                throw new ArgumentNullException(nameof(expectedState));

            Validate(
                expectedState.DocumentId,
                expectedState.Approver);

            // Only a decline needs a reason, and whitespace-only text counts as missing. The check
            // runs before the gate is taken, so invalid calls never block.
            if (action == ApprovalAction.Decline
                && string.IsNullOrWhiteSpace(declineReason))
            {
                throw new ArgumentException(
                    "A decline reason is required.",
                    nameof(declineReason));
            }

            // Allows one operation at a time per instance.
            await _operationGate.WaitAsync(cancellationToken)
                .ConfigureAwait(false);

            // WaitAsync sits outside the try. A wait cancelled by the token therefore throws
            // without reaching finally and never releases a slot it did not acquire.
            try
            {
                MELRONIX.Domain.Persistence.AccountsPayable.Processing.ApprovalState persistState =
                    ServiceBoundaryMap.ToPersist<MELRONIX.Domain.Persistence.AccountsPayable.Processing.ApprovalState>(expectedState);

                // A null decline reason, which is allowed for non-decline actions, is sent to the
                // repository as an empty string.
                MELRONIX.Domain.Persistence.AccountsPayable.Processing.ApprovalResult maybeResult =
                    await _repository
                        .TryApplyAsync(
                            persistState,
                            action,
                            declineReason ?? string.Empty,
                            cancellationToken)
                        .ConfigureAwait(false);

                return ServiceBoundaryMap.ToDto<ApprovalResult>(maybeResult);
            }
            finally
            {
                _operationGate.Release();
            }
        }

        private static void Validate(string documentId, string approver)
        {
            if (string.IsNullOrWhiteSpace(documentId))
            {
                throw new ArgumentException(
                    "Document ID is required.",
                    nameof(documentId));
            }

            if (string.IsNullOrWhiteSpace(approver))
            {
                throw new ArgumentException(
                    "Approver is required.",
                    nameof(approver));
            }
        }
    }
}
