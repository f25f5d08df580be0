/*
 * Fronts ICompanyDiscoveryRepository for finding company databases on a server. AssessServerAsync
 * awaits the repository's server assessment and converts it to the application
 * CompanyServerAssessment with ServiceBoundaryMap.ToDto. DiscoverCompanyDatabasesAsync hands back
 * the repository's list without conversion.
 */
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class CompanyDiscoveryService : ICompanyDiscoveryService
    {
        private readonly ICompanyDiscoveryRepository _repository;

        public CompanyDiscoveryService(
            ICompanyDiscoveryRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public async Task<CompanyServerAssessment> AssessServerAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            var assessment = await _repository.AssessServerAsync(
                    connectionString,
                    cancellationToken)
                .ConfigureAwait(false);
            return ServiceBoundaryMap
                .ToDto<CompanyServerAssessment>(assessment);
        }

        public Task<IReadOnlyList<DiscoveredCompanyDatabase>>
            DiscoverCompanyDatabasesAsync(
                string connectionString,
                CancellationToken cancellationToken = default(
                    CancellationToken))
        {
            // Unlike AssessServerAsync, this method neither checks nor maps anything, and it
            // returns the repository's task directly rather than awaiting it.
            return _repository.DiscoverCompanyDatabasesAsync(
                connectionString,
                cancellationToken);
        }
    }
}
