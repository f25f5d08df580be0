/*
 * Reads and writes general-ledger maintenance data, opening a fresh context from the injected
 * provider for each call and disposing it before returning. Departments are loaded together with
 * their account links, which are matched to each department in memory. Saving a department inserts
 * or updates its row and reconciles its account links inside one transaction, and refuses to drop
 * links that still hold balances or usage flags. Project allocations for a work-in-progress
 * document are added under a serializable transaction, skipping any whose business key is already
 * stored or already seen in the batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Models.Common.ProjectsAllocations;
using MELRONIX.Domain.Models.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.Common.ProjectsAllocations;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal sealed class MaintenanceDataAccess
    {
        /// <summary>
        /// The provider is the only state held; every method creates and disposes its own context,
        /// so no tracked entities carry over between calls.
        /// </summary>
        private readonly IDbConnectionProvider _connectionProvider;

        public MaintenanceDataAccess(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        /// <summary>
        /// Runs two untracked queries and then assigns links to departments in memory, so each
        /// department's links stay ordered by account number. A department with no links gets an
        /// empty array rather than null.
        /// </summary>
        public async Task<IReadOnlyList<DepartmentModel>> GetDepartmentsAsync(CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                var departments = await context.Departments.AsNoTracking().OrderBy(x => x.DepartmentNumber)
                    .ToListAsync(cancellationToken).ConfigureAwait(false);
                var links = await context.AccountDepartments.AsNoTracking().OrderBy(x => x.AccountNumber)
                    .ToListAsync(cancellationToken).ConfigureAwait(false);
                return departments.Select(x => new DepartmentModel
                {
                    DepartmentNumber = x.DepartmentNumber,
                    Description = x.Description,
                    IsInactive = x.IsInactive,
                    AccountLinks = links.Where(y => y.DepartmentNumber == x.DepartmentNumber)
                        .Select(y => new DepartmentAccountLink
                        {
                            AccountNumber = y.AccountNumber,
                            AccountDepartmentNumber = y.AccountDepartmentNumber
                        })
                        .ToArray()
                }).ToArray();
            }
        }

        /// <summary>
        /// Nothing reaches the database until SaveChangesAsync runs near the end. Any exception
        /// thrown before the commit leaves the transaction uncommitted, and disposing it rolls the
        /// work back.
        /// </summary>
        public async Task SaveDepartmentAsync(
            DepartmentModel department,
            IProgress<MaintenanceProgress> progress,
            CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            using (var transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false))
            {
                // This query is tracked, so the field assignments below are written by the later
                // SaveChangesAsync call without an explicit update.
                var entity = await context.Departments.FirstOrDefaultAsync(x => x.DepartmentNumber == department.DepartmentNumber, cancellationToken)
                    .ConfigureAwait(false);
                if (entity == null)
                {
                    entity = new DepartmentRecord { DepartmentNumber = department.DepartmentNumber };
                    context.Departments.Add(entity);
                }

                entity.Description = department.Description.Trim();
                entity.IsInactive = department.IsInactive;
                var existingLinks = await context.AccountDepartments.Where(x => x.DepartmentNumber == department.DepartmentNumber)
                    .ToListAsync(cancellationToken).ConfigureAwait(false);
                // Duplicate account numbers are collapsed ignoring case, and the first entry wins.
                // For example, "A100"→5 followed by "a100"→7 keeps only 5.
                var requestedLinks = department.AccountLinks
                    .GroupBy(x => x.AccountNumber, StringComparer.OrdinalIgnoreCase)
                    .Select(x => x.First())
                    .ToArray();
                var requestedAccounts = new HashSet<string>(requestedLinks.Select(x => x.AccountNumber), StringComparer.OrdinalIgnoreCase);
                // Existing links whose account is no longer requested are the removal candidates.
                var removedLinks = existingLinks.Where(x => !requestedAccounts.Contains(x.AccountNumber)).ToArray();
                // A candidate blocks the whole save if any of its eight balance fields is nonzero
                // or either usage flag is set. The error message lists the blocked
                // AccountDepartmentNumber values.
                var occupiedLinks = removedLinks.Where(x =>
                        x.Balance != 0m ||
                        x.OpeningBalance != 0m ||
                        x.LastYearOpeningBalance != 0m ||
                        x.LastYearEndingBalance != 0m ||
                        x.ForeignBalance != 0m ||
                        x.ForeignOpeningBalance != 0m ||
                        x.ForeignLastYearOpeningBalance != 0m ||
                        x.ForeignLastYearEndingBalance != 0m ||
                        x.IsUsed ||
                        x.IsUsedLastYear)
                    .Select(x => x.AccountDepartmentNumber)
                    .ToArray();
                if (occupiedLinks.Length > 0)
                {
                    throw new InvalidOperationException("The following department accounts contain balances or history and cannot be removed: " + string.Join(", ", occupiedLinks));
                }

                // The removal is only staged here; it is applied by the single SaveChangesAsync
                // call together with the inserts and updates.
                context.AccountDepartments.RemoveRange(removedLinks);
                var completed = 0;
                foreach (var link in requestedLinks)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                    // Matching ignores case, like the grouping above. An existing row keeps its
                    // account and department and only has its AccountDepartmentNumber replaced.
                    var existing = existingLinks.FirstOrDefault(x => string.Equals(x.AccountNumber, link.AccountNumber, StringComparison.OrdinalIgnoreCase));
                    if (existing == null)
                    {
                        context.AccountDepartments.Add(new AccountDepartmentRecord
                        {
                            AccountNumber = link.AccountNumber,
                            DepartmentNumber = department.DepartmentNumber,
                            AccountDepartmentNumber = link.AccountDepartmentNumber
                        });
                    }
                    else
                    {
                        existing.AccountDepartmentNumber = link.AccountDepartmentNumber;
                    }

                    // Progress is reported once per deduplicated link, so three requested links
                    // report 1/3, 2/3 and 3/3. An empty link list reports nothing.
                    progress?.Report(new MaintenanceProgress
                    {
                        Completed = ++completed,
                        Total = requestedLinks.Length,
                        Operation = "Saving department account links"
                    });
                }

                await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
                transaction.Commit();
            }
        }

        /// <summary>
        /// The serializable level keeps the document's existing rows stable while they are read and
        /// compared, so the duplicate check reflects what will actually be inserted.
        /// </summary>
        public async Task SaveWorkInProgressProjectAllocationsAsync(
            string documentId,
            IReadOnlyList<ProjectAllocation> allocations,
            CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            using (var transaction = await context.Database.BeginTransactionAsync(
                System.Data.IsolationLevel.Serializable,
                cancellationToken).ConfigureAwait(false))
            {
                // Existing rows are reduced to business keys compared ignoring case. Nothing is
                // updated or removed; the method only adds missing allocations.
                var existingKeys = new HashSet<string>(
                    (await context.WorkInProgressProjectAllocations
                        .Where(x => x.DocumentId == documentId)
                        .ToListAsync(cancellationToken)
                        .ConfigureAwait(false)).Select(CreateProjectBusinessKey),
                    StringComparer.OrdinalIgnoreCase);

                foreach (var allocation in allocations)
                {
                    // Text fields are trimmed and null becomes empty before the key is built, so "
                    // P1 " and "P1" produce the same key.
                    var record = new WorkInProgressProjectAllocationRecord
                    {
                        DocumentId = documentId,
                        Type = allocation.Type,
                        PartNumber = allocation.PartNumber?.Trim() ?? string.Empty,
                        LineNumber = allocation.LineNumber,
                        ProjectNumber = allocation.ProjectNumber?.Trim() ?? string.Empty,
                        Stage = allocation.Stage?.Trim() ?? string.Empty
                    };
                    // HashSet.Add returns false for a key already present, which skips rows
                    // already stored and also repeats within the same batch.
                    if (existingKeys.Add(CreateProjectBusinessKey(record)))
                    {
                        context.WorkInProgressProjectAllocations.Add(record);
                    }
                }

                await context.SaveChangesAsync(cancellationToken).ConfigureAwait(false);
                transaction.Commit();
            }
        }

        private static string CreateProjectBusinessKey(WorkInProgressProjectAllocationRecord record)
        {
            return string.Join("|", record.DocumentId, record.Type, record.PartNumber, record.LineNumber, record.ProjectNumber, record.Stage);
        }
    }
}
