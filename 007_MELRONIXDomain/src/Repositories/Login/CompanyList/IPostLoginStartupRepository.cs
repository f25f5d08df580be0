/*
 * Both calls take the same PostLoginStartupRequest; PrepareAsync returns nothing, while
 * CompleteAsync returns a PostLoginStartupResult.
 */
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface IPostLoginStartupRepository
{
    Task PrepareAsync(
        PostLoginStartupRequest request,
        CancellationToken cancellationToken = default);

    Task<PostLoginStartupResult> CompleteAsync(
        PostLoginStartupRequest request,
        CancellationToken cancellationToken = default);
}
