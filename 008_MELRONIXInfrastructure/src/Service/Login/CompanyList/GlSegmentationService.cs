/*
 * Reads and updates GL segmentation for a company database through IGlSegmentationRepository. Both
 * methods reject a null, empty or whitespace connection string with ArgumentException before any
 * repository call. GetStatusAsync awaits the repository status and converts it to the application
 * GlSegmentationStatus with ServiceBoundaryMap.ToDto. UpdateRelatedAccountColumnsAsync returns the
 * repository task directly.
 */
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Mapping;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Login.CompanyList
{
    public sealed class GlSegmentationService : IGlSegmentationService
    {
        private readonly IGlSegmentationRepository _repository;

        public GlSegmentationService(IGlSegmentationRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(
                nameof(repository));
        }

        public async Task<GlSegmentationStatus> GetStatusAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // The check runs before the await, but because the method is async the exception is
            // stored in the returned task rather than thrown at the call.
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new ArgumentException(
                    "A company connection string is required.",
                    nameof(connectionString));
            return ServiceBoundaryMap.ToDto<GlSegmentationStatus>(
                await _repository.GetStatusAsync(
                        connectionString,
                        cancellationToken)
                    .ConfigureAwait(false));
        }

        public Task UpdateRelatedAccountColumnsAsync(
            string connectionString,
            bool useBusinessIndividualConversion,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // This method is not async, so the same check throws synchronously from the call
            // itself, unlike GetStatusAsync.
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new ArgumentException(
                    "A company connection string is required.",
                    nameof(connectionString));
            return _repository.UpdateRelatedAccountColumnsAsync(
                connectionString,
                useBusinessIndividualConversion,
                cancellationToken);
        }
    }
}
