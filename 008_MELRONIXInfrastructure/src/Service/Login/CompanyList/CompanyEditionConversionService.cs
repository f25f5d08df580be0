/*
 * Routes the steps of converting a company database between editions to
 * ICompanyEditionConversionRepository. Each public method runs Validate on the request, maps it to
 * the persistence CompanyEditionConversionRequest with ServiceBoundaryMap.ToPersist and returns
 * the repository task unawaited. Validate runs synchronously inside the call, so a null request or
 * blank connection string throws straight from the method call rather than through a returned
 * task. Only PreparePremiumCrossAsync takes a progress callback, and it passes that callback
 * through unchanged.
 */
using MELRONIX.Application.DTOs.Requests.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;
using Persist = MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class CompanyEditionConversionService
        : ICompanyEditionConversionService
    {
        private readonly ICompanyEditionConversionRepository _repository;

        public CompanyEditionConversionService(
            ICompanyEditionConversionRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        /// <summary>
        /// reportProgress is forwarded as given, with no null check here; when and on which thread
        /// it is invoked is left to the repository.
        /// </summary>
        public Task PreparePremiumCrossAsync(
            CompanyEditionConversionRequest request,
            Action<string> reportProgress,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.PreparePremiumCrossAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyEditionConversionRequest>(Validate(request)),
                reportProgress,
                cancellationToken);
        }

        public Task CompletePremiumCrossRelationshipsAsync(
            CompanyEditionConversionRequest request,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.CompletePremiumCrossRelationshipsAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyEditionConversionRequest>(Validate(request)),
                cancellationToken);
        }

        public Task ApplyPremiumCrossDataAsync(
            CompanyEditionConversionRequest request,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.ApplyPremiumCrossDataAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyEditionConversionRequest>(Validate(request)),
                cancellationToken);
        }

        public Task NormalizeTradingPartyIdentifiersAsync(
            CompanyEditionConversionRequest request,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.NormalizeTradingPartyIdentifiersAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyEditionConversionRequest>(Validate(request)),
                cancellationToken);
        }

        public Task UpdateRelatedGlColumnsAsync(
            CompanyEditionConversionRequest request,
            CancellationToken cancellationToken = default(
                CancellationToken))
        {
            return _repository.UpdateRelatedGlColumnsAsync(
                ServiceBoundaryMap.ToPersist<Persist.CompanyEditionConversionRequest>(Validate(request)),
                cancellationToken);
        }

        /// <summary>
        /// Shared guard for every step. It throws ArgumentNullException for a null request and
        /// ArgumentException, naming request, when ConnectionString is null, empty or whitespace.
        /// It returns the same instance so it can sit inline inside the ToPersist call. No other
        /// field of the request is checked.
        /// </summary>
        private static CompanyEditionConversionRequest Validate(
            CompanyEditionConversionRequest request)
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
