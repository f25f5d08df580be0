/*
 * Pairs two asynchronous calls over the same PostLoginStartupRequest: PrepareAsync returns no
 * value, while CompleteAsync returns a PostLoginStartupResult. Both accept an optional
 * cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList
{
    public interface IPostLoginStartupService
    {
        Task PrepareAsync(PostLoginStartupRequest request, CancellationToken cancellationToken = default);
        Task<PostLoginStartupResult> CompleteAsync(PostLoginStartupRequest request, CancellationToken cancellationToken = default);
    }
}
