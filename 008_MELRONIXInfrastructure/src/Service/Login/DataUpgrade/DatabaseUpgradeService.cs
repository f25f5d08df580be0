/*
 * Checks and applies schema upgrades to a company database through
 * ICompanyDatabaseUpgradeRepository. GetStatusAsync and ApplyAsync map the target to its
 * persistence form, call the repository and map the result back to DTOs.
 * PrepareRestoredDatabaseAsync combines both for a freshly restored database. It reads the status
 * once, then fails, defers to the legacy upgrade path, reports the database current, or applies
 * the upgrade. The same persistence target is reused for both repository calls.
 */
using MELRONIX.Application.DTOs.Responses.Login.DataUpgrade;
using MELRONIX.Application.IServices.Login.DataUpgrade;
using MELRONIX.Domain.Models.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;
using Persist = MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Infrastructure.Service.Login.DataUpgrade
{
    public sealed class DatabaseUpgradeService : IDatabaseUpgradeService
    {
        private readonly ICompanyDatabaseUpgradeRepository _repository;

        public DatabaseUpgradeService(
            ICompanyDatabaseUpgradeRepository repository)
        {
            _repository = repository ??
                          throw new ArgumentNullException(nameof(repository));
        }

        public async Task<DatabaseUpgradeStatus> GetStatusAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var databaseStatus = await _repository
                .GetStatusAsync(
                    ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                    cancellationToken)
                .ConfigureAwait(false);

            return ServiceBoundaryMap
                .ToDto<DatabaseUpgradeStatus>(databaseStatus);
        }

        public async Task<DatabaseUpgradeResult> ApplyAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var databaseResult = await _repository
                .ApplyAsync(
                    ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                    cancellationToken)
                .ConfigureAwait(false);

            return ServiceBoundaryMap
                .ToDto<DatabaseUpgradeResult>(databaseResult);
        }

        public async Task<PostRestoreDatabaseUpgradeResult>
            PrepareRestoredDatabaseAsync(
                CompanyDatabaseTarget target,
                CancellationToken cancellationToken = default(
                    CancellationToken))
        {
            var persistTarget = ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target);
            var status = await _repository
                .GetStatusAsync(persistTarget, cancellationToken)
                .ConfigureAwait(false);
            // The checks run in a fixed order. Invalid throws first, listing the problems joined
            // by spaces. Legacy or old versions are deferred next. An Applied state then wins even
            // over a version above CurrentDatabaseVersion, because the newer-version check comes
            // after it.
            if (status.State == DatabaseUpgradeState.Invalid)
            {
                throw new InvalidOperationException(
                    "The restored company database is invalid. " +
                    string.Join(" ", status.Problems));
            }
            // Example: CurrentVersion 1543 is below MinimumPostRestoreUpgradeVersion (1544), so
            // the result is DeferredLegacyUpgrade and nothing is applied; RequiresLegacyUpgrade
            // alone also defers, whatever the version.
            if (status.RequiresLegacyUpgrade ||
                status.CurrentVersion < MinimumPostRestoreUpgradeVersion)
            {
                return new PostRestoreDatabaseUpgradeResult
                {
                    State = PostRestoreDatabaseUpgradeState.DeferredLegacyUpgrade,
                    DatabaseVersion = status.CurrentVersion
                };
            }
            if (status.State == DatabaseUpgradeState.Applied)
            {
                return new PostRestoreDatabaseUpgradeResult
                {
                    State = PostRestoreDatabaseUpgradeState.Current,
                    DatabaseVersion = status.CurrentVersion
                };
            }

            // With CurrentDatabaseVersion at 1546, a database at 1547 that is not Applied throws,
            // while one at 1544, 1545 or 1546 falls through to ApplyAsync.
            if (status.CurrentVersion > CurrentDatabaseVersion)
            {
                throw new InvalidOperationException(
                    "The restored company database is newer than this version of Palladium.");
            }

            var result = await _repository
                .ApplyAsync(persistTarget, cancellationToken)
                .ConfigureAwait(false);

            // Version and flags come from the apply result rather than the earlier status, so
            // DatabaseVersion reflects the database after migration.
            return new PostRestoreDatabaseUpgradeResult
            {
                State = PostRestoreDatabaseUpgradeState.Upgraded,
                DatabaseVersion = result.DatabaseVersion,
                MigrationApplied = result.MigrationApplied,
                ExistingSchemaAdopted = result.ExistingSchemaAdopted
            };
        }

        /// <summary>
        /// Bounds used only by PrepareRestoredDatabaseAsync: versions below the minimum go to the
        /// legacy path, and versions above the current value are rejected unless already Applied.
        /// </summary>
        private const int MinimumPostRestoreUpgradeVersion = 1544;
        private const int CurrentDatabaseVersion = 1546;
    }
}
