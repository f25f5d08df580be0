/*
 * Merges project allocation lines that match on type, line number and normalised part, project and
 * stage text into one line per match, summing their amounts. The save method runs that merge
 * first, stamps every merged line with the target document id, and passes the result to the
 * repository in a single call. The merge is public, so callers can also use it on its own without
 * saving anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.IServices.Common.ProjectsAllocations;
using MELRONIX.Domain.Models.Common.ProjectsAllocations;
using MELRONIX.Domain.Repositories.Common.ProjectsAllocations;

namespace MELRONIX.Infrastructure.Service.Common.ProjectsAllocations
{
    public sealed class ProjectAllocationService : IProjectAllocationService
    {
        private readonly IProjectAllocationRepository _repository;

        public ProjectAllocationService(IProjectAllocationRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public IReadOnlyList<ProjectAllocation> RemoveDuplicateAllocations(IEnumerable<ProjectAllocation> allocations)
        {
            if (allocations == null)
            {
                throw new ArgumentNullException(nameof(allocations));
            }

            // Part, project and stage are trimmed and uppercased, and null counts as empty text;
            // type and line number must match exactly. For example, " ab1 " with amount 5 and
            // "AB1" with amount 3 on the same line give one row with amount 8. Each merged row
            // keeps the first member's original text and document id. The rows are new objects,
            // and empty input gives an empty array.
            return allocations
                .GroupBy(x => new
                {
                    x.Type,
                    PartNumber = (x.PartNumber ?? string.Empty).Trim().ToUpperInvariant(),
                    x.LineNumber,
                    ProjectNumber = (x.ProjectNumber ?? string.Empty).Trim().ToUpperInvariant(),
                    Stage = (x.Stage ?? string.Empty).Trim().ToUpperInvariant()
                })
                .Select(g => new ProjectAllocation
                {
                    LineNumber = g.Key.LineNumber,
                    DocumentId = g.First().DocumentId,
                    Type = g.First().Type,
                    PartNumber = g.First().PartNumber,
                    ProjectNumber = g.First().ProjectNumber,
                    Stage = g.First().Stage,
                    Amount = g.Sum(x => x.Amount)
                })
                .ToArray();
        }

        public Task SaveWorkInProgressProjectAllocationsAsync(string documentId, IEnumerable<ProjectAllocation> allocations, CancellationToken cancellationToken = default)
        {
            // The id is checked before the allocations, so a blank id throws ArgumentException
            // even when the allocations are null.
            if (string.IsNullOrWhiteSpace(documentId))
            {
                throw new ArgumentException("Document ID is required.", nameof(documentId));
            }

            // The rows are the new objects built by the merge, so setting DocumentId here does not
            // touch the caller's allocations. It replaces whatever id the first member of each
            // group carried.
            var uniqueAllocations = RemoveDuplicateAllocations(allocations)
                .Select(x =>
                {
                    x.DocumentId = documentId;
                    return x;
                })
                .ToArray();
            return _repository.SaveWorkInProgressProjectAllocationsAsync(documentId, uniqueAllocations, cancellationToken);
        }
    }
}
