/*
 * Counts the users of a company, decides the outcome of switching to a company for a user and
 * password hash, and validates a password synchronously.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Domain.Models.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList;

public interface ICompanyAuthenticationService
{
    Task<int> GetUserCountAsync(
        string connectionString,
        CancellationToken cancellationToken = default);

    Task<CompanyAuthenticationOutcome> AssessCompanySwitchAsync(
        string connectionString,
        string userName,
        string currentPasswordHash,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Receives the number of earlier attempts, so the outcome can depend on how many tries came
    /// before.
    /// </summary>
    CompanyAuthenticationOutcome ValidatePassword(
        CompanyUserAccount user,
        string password,
        int previousAttempts);
}
