/*
 * Reads and conditionally updates one approval assignment, identified by document id and approver.
 * GetStateAsync returns a snapshot whose concurrency token comes from Map. TryApplyAsync reloads
 * the row inside a transaction, compares that token and the stored status with the caller's
 * snapshot, and writes the decision only when nothing has changed. Each call opens and disposes
 * its own context.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Repositories.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.AccountsPayable.Processing
{
    public sealed class DocumentApprovalRepository : IDocumentApprovalRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public DocumentApprovalRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<ApprovalState> GetStateAsync(string documentId, string approver, CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            var record = await context.PurchaseApprovals.AsNoTracking()
                .FirstOrDefaultAsync(x => x.DocumentId == documentId && x.Approver == approver, cancellationToken)
                .ConfigureAwait(false);
            // A missing assignment raises an exception instead of returning null, so callers
            // always receive a state.
            if (record == null) throw new InvalidOperationException("Approval assignment was not found.");
            return Map(record);
        }

        public async Task<ApprovalResult> TryApplyAsync(
            ApprovalState expectedState,
            ApprovalAction action,
            string declineReason,
            CancellationToken cancellationToken)
        {
            using var context = _connectionProvider.CreateContext();
            using var transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false);

            var record = await context.PurchaseApprovals.FirstOrDefaultAsync(
                x => x.DocumentId == expectedState.DocumentId && x.Approver == expectedState.Approver,
                cancellationToken).ConfigureAwait(false);
            if (record == null) throw new InvalidOperationException("Approval assignment was not found.");

            var current = Map(record);
            // Id and approver already match through the query, so the token comparison in effect
            // compares status. For example, an expected token "D1|ann|0" against a stored status
            // of 1 gives "D1|ann|1", which is rejected. Any status other than 0 is also rejected.
            if (current.ConcurrencyToken != expectedState.ConcurrencyToken || record.Status.GetValueOrDefault() != 0)
            {
                return new ApprovalResult
                {
                    Applied = false,
                    CurrentState = current,
                    Message = "The approval was already changed. The refreshed state has been returned."
                };
            }

            // Approve stores 1, and every other action stores 2.
            record.Status = action == ApprovalAction.Approve ? 1 : 2;
            await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
            // The commit happens only on this path. An early return disposes the transaction
            // without committing it.
            transaction.Commit();
            return new ApprovalResult { Applied = true, CurrentState = Map(record) };
        }

        private static ApprovalState Map(PurchaseApprovalRecord record)
        {
            // A null status reads as 0, so a row with no status counts as undecided and can still
            // be applied.
            var status = record.Status.GetValueOrDefault();
            return new ApprovalState
            {
                DocumentId = record.DocumentId,
                Approver = record.Approver,
                Status = status,
                ConcurrencyToken = string.Concat(record.DocumentId, "|", record.Approver, "|", status.ToString(System.Globalization.CultureInfo.InvariantCulture))
            };
        }
    }
}
