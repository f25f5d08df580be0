/*
 * Given a server connection string, lists the company databases found there and returns an
 * assessment of that server.
 */
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface ICompanyDiscoveryRepository
{
    Task<IReadOnlyList<DiscoveredCompanyDatabase>> DiscoverCompanyDatabasesAsync(
        string connectionString,
        CancellationToken cancellationToken = default);

    Task<CompanyServerAssessment> AssessServerAsync(
        string connectionString,
        CancellationToken cancellationToken = default);
}
