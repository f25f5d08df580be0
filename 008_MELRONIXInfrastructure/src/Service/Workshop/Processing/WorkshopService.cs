/*
 * Checks that a workshop job's part requirements can be met from available bin stock at one
 * location, and throws instead of returning a result when they cannot. Requirements come from the
 * request's explicit list or, if that list is empty, from its bare part numbers. They are merged
 * per part, all combined part numbers are fetched from the repository in one call, and each total
 * is compared with the quantity returned.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Requests.Workshop.Processing;
using MELRONIX.Application.IServices.Workshop.Processing;
using MELRONIX.Domain.Repositories.Workshop.Processing;

namespace MELRONIX.Infrastructure.Service.Workshop.Processing
{
    public sealed class WorkshopService : IWorkshopService
    {
        private readonly IWorkshopRepository _inventoryRepository;

        public WorkshopService(IWorkshopRepository inventoryRepository)
        {
            _inventoryRepository =
                inventoryRepository ?? throw new ArgumentNullException(nameof(inventoryRepository));
        }

        public async Task ValidateInventoryAvailabilityAsync(
            WorkshopProcessRequest request,
            CancellationToken cancellationToken = default)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }

            if (string.IsNullOrWhiteSpace(request.JobNumber))
            {
                throw new ArgumentException("Job number is required.", nameof(request));
            }

            // Requirements built from bare part numbers keep the default RequiredQuantity (0m for
            // a decimal), so for those parts the check only asks that some stock exists.
            var requirements = request.Requirements.Count > 0
                ? request.Requirements
                : request.PartNumbers.Select(x => new MELRONIX.Application.DTOs.Responses.Workshop.Processing.WorkshopPartRequirement { PartNumber = x })
                .ToArray();

            // Negatives are rejected before merging, so one entry cannot cancel another within the
            // same part's sum.
            if (requirements.Any(x => x.RequiredQuantity < 0m))
            {
                throw new ArgumentOutOfRangeException(nameof(request), "Workshop required quantities cannot be negative.");
            }

            // Blank part numbers are dropped and the rest are grouped after trimming, ignoring
            // case: " ab1 " with 2 and "AB1" with 3 become one row needing 5, keyed by the first
            // trimmed spelling seen.
            var combined = requirements
                .Where(x => !string.IsNullOrWhiteSpace(x.PartNumber))
                .GroupBy(x => x.PartNumber.Trim(), StringComparer.OrdinalIgnoreCase)
                .Select(x => new MELRONIX.Application.DTOs.Responses.Workshop.Processing.WorkshopPartRequirement
                {
                    PartNumber = x.Key,
                    RequiredQuantity = x.Sum(y => y.RequiredQuantity)
                })
                .ToArray();
            var availableQuantities = await _inventoryRepository.GetAvailableBinQuantitiesAsync(
                combined.Select(x => x.PartNumber).ToArray(),
                request.Location,
                cancellationToken).ConfigureAwait(false);

            foreach (var row in combined)
            {
                // A part missing from the returned dictionary leaves available at 0m and so fails
                // below; whether lookup ignores case depends on the dictionary the repository
                // builds.
                availableQuantities.TryGetValue(row.PartNumber, out decimal available);
                decimal requiredQuantity = Math.Max(0m, row.RequiredQuantity);

                // Zero stock fails even for a zero requirement. For example, required 5 with
                // available 4 throws, while available 5 passes; the first failing part stops the
                // loop.
                if (available <= 0m || available < requiredQuantity)
                {
                    throw new InvalidOperationException($"Insufficient available inventory exists for part {row.PartNumber} at {request.Location}.");
                }
            }
        }
    }
}
