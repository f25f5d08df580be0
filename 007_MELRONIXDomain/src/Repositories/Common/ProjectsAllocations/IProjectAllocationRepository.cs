/*
 * Saves a read-only list of project allocations as work in progress against one document.
 */
using MELRONIX.Domain.Models.Common.ProjectsAllocations;

namespace MELRONIX.Domain.Repositories.Common.ProjectsAllocations;

public interface IProjectAllocationRepository
{
    Task SaveWorkInProgressProjectAllocationsAsync(
        string documentId,
        IReadOnlyList<ProjectAllocation> allocations,
        CancellationToken cancellationToken
    );
}
