/*
 * Exposes company-database administration operations through ICompanyAccessRepository: reading
 * database details and transaction counts, checking inventory-number remap and exclusive-mode
 * state, preparing a replacement, toggling exclusive mode and stamping the software version. Every
 * method converts the application-side CompanyDatabaseTarget into the persistence
 * CompanyDatabaseTarget with ServiceBoundaryMap.ToPersist. It then returns the repository's task
 * without awaiting it, so results and exceptions reach the caller unchanged. The only state is the
 * repository injected at construction.
 */
using MELRONIX.Application.DTOs.Responses.Login.DataUpgrade;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;
using Persist = MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class CompanyAccessService : ICompanyAccessService
    {
        /// <summary>
        /// Sole collaborator, set once in the constructor and never null afterwards, because the
        /// constructor throws ArgumentNullException for a null repository.
        /// </summary>
        private readonly ICompanyAccessRepository _repository;

        public CompanyAccessService(ICompanyAccessRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public Task<CompanyDatabaseDetails> GetDatabaseDetailsAsync(
            CompanyDatabaseTarget target,
            int defaultProductEdition,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Returns the repository task directly instead of awaiting it, so no async state
            // machine is added and a faulted or cancelled task reaches the caller as is.
            return _repository.GetDatabaseDetailsAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                defaultProductEdition,
                cancellationToken);
        }

        public Task<long> GetTransactionCountAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return _repository.GetTransactionCountAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                cancellationToken);
        }

        public Task<bool> RequiresInventoryNumberRemapAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.RequiresInventoryNumberRemapAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                cancellationToken);
        }

        public Task<bool> IsExclusiveModeAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return _repository.IsExclusiveModeAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                cancellationToken);
        }

        public Task PrepareDatabaseReplacementAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.PrepareDatabaseReplacementAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                cancellationToken);
        }

        public Task SetExclusiveModeAsync(
            CompanyDatabaseTarget target,
            bool exclusive,
            bool terminateExistingConnections,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            // exclusive and terminateExistingConnections are forwarded in that order; both are
            // bool, so swapping them at a call site would still compile.
            return _repository.SetExclusiveModeAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                exclusive,
                terminateExistingConnections,
                cancellationToken);
        }

        public Task UpdateSoftwareVersionAsync(
            CompanyDatabaseTarget target,
            string softwareVersion,
            int productYear,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            // softwareVersion and productYear are forwarded without validation, so a null or empty
            // version string reaches the repository unchanged.
            return _repository.UpdateSoftwareVersionAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyDatabaseTarget>(target),
                softwareVersion,
                productYear,
                cancellationToken);
        }
    }
}
