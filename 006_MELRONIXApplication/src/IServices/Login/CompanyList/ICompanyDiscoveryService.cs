/*
 * For a connection string, assesses the server and discovers the company databases on it,
 * asynchronously.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList;

/// <summary>
/// Both methods take a raw connection string rather than a company target.
/// </summary>
public interface ICompanyDiscoveryService
{
    Task<CompanyServerAssessment> AssessServerAsync(
        string connectionString,
        CancellationToken cancellationToken = default);

    Task<IReadOnlyList<DiscoveredCompanyDatabase>> DiscoverCompanyDatabasesAsync(
        string connectionString,
        CancellationToken cancellationToken = default);
}
