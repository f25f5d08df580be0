/*
 * Works against a connection string: counts users, and fetches one account by name as a nullable
 * result that callers must check for null.
 */
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface ICompanyAuthenticationRepository
{
    Task<int> GetUserCountAsync(
        string connectionString,
        CancellationToken cancellationToken = default);

    Task<CompanyUserAccount?> GetUserAsync(
        string connectionString,
        string userName,
        CancellationToken cancellationToken = default);
}
