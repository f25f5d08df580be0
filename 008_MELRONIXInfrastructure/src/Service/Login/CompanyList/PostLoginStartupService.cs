/*
 * Runs the two post-login startup steps for a company through IPostLoginStartupRepository.
 * PrepareAsync and CompleteAsync each pass the request through Validate and
 * ServiceBoundaryMap.ToPersist. Only CompleteAsync returns data, mapping the repository result
 * back to PostLoginStartupResult with ToDto.
 */
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;
using Persist = MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class PostLoginStartupService : IPostLoginStartupService
    {
        private readonly IPostLoginStartupRepository _repository;

        public PostLoginStartupService(
            IPostLoginStartupRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public Task PrepareAsync(
            PostLoginStartupRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Validate runs synchronously here, so a bad request throws from the call itself; in
            // the async CompleteAsync the same exception arrives through the returned task.
            return _repository.PrepareAsync(
                ServiceBoundaryMap.ToPersist<Persist.PostLoginStartupRequest>(Validate(request)),
                cancellationToken);
        }

        public async Task<PostLoginStartupResult> CompleteAsync(
            PostLoginStartupRequest request,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            return ServiceBoundaryMap.ToDto<PostLoginStartupResult>(
                await _repository.CompleteAsync(
                        ServiceBoundaryMap.ToPersist<Persist.PostLoginStartupRequest>(Validate(request)),
                        cancellationToken)
                    .ConfigureAwait(false));
        }

        /// <summary>
        /// Throws ArgumentNullException for a null request and ArgumentException for a blank
        /// ConnectionString, then returns the request so it can be used inline.
        /// </summary>
        private static PostLoginStartupRequest Validate(
            PostLoginStartupRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request));
            if (string.IsNullOrWhiteSpace(request.ConnectionString))
                throw new ArgumentException(
                    "A company connection string is required.",
                    nameof(request));
            return request;
        }
    }
}
