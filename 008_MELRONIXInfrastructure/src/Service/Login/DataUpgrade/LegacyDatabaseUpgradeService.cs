/*
 * Hands a legacy database upgrade request to ILegacyDatabaseUpgradeRepository after mapping it to
 * the persistence LegacyDatabaseUpgradeRequest with ServiceBoundaryMap.ToPersist.
 */
using MELRONIX.Application.DTOs.Requests.Login.DataUpgrade;
using MELRONIX.Application.IServices.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;
using Persist = MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Infrastructure.Service.Login.DataUpgrade
{
    public sealed class LegacyDatabaseUpgradeService
        : ILegacyDatabaseUpgradeService
    {
        private readonly ILegacyDatabaseUpgradeRepository _repository;

        public LegacyDatabaseUpgradeService(
            ILegacyDatabaseUpgradeRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public Task UpgradeAsync(
            LegacyDatabaseUpgradeRequest request,
            Action<string> reportProgress,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // No argument checks happen in this class. The request goes straight to ToPersist,
            // reportProgress and the token are forwarded unchanged, and the repository task is
            // returned unawaited.
            return _repository.UpgradeAsync(
                ServiceBoundaryMap.ToPersist<Persist.LegacyDatabaseUpgradeRequest>(request),
                reportProgress,
                cancellationToken);
        }
    }
}
