/*
 * Session bookkeeping against a connection string. It checks whether a user already has an active
 * session for an install key, counts active sessions with an offline-POS flag, and creates a
 * session under a Guid chosen by the caller. It also deletes the sessions for a set of user names.
 * GetProductInfoAsync alone takes no connection string and may return null.
 */
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface ICompanySessionRepository
{
    Task<bool> HasActiveSessionAsync(
        string connectionString,
        string userName,
        string installKey,
        CancellationToken cancellationToken = default);

    Task<int> GetActiveSessionCountAsync(
        string connectionString,
        bool isOfflinePosOnly,
        string installKey,
        CancellationToken cancellationToken = default);

    Task<CompanySessionProductInfo?> GetProductInfoAsync(
        CancellationToken cancellationToken = default);

    Task CreateSessionAsync(
        string connectionString,
        string userName,
        Guid sessionId,
        bool isOfflinePosOnly,
        string installKey,
        CancellationToken cancellationToken = default);

    Task DeleteSessionsAsync(
        string connectionString,
        IReadOnlyCollection<string> userNames,
        CancellationToken cancellationToken = default);
}
