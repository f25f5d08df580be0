/*
 * Removes duplicate entries from a set of project allocations synchronously. Saves a document's
 * work-in-progress allocations asynchronously.
 */
using MELRONIX.Domain.Models.Common.ProjectsAllocations;

namespace MELRONIX.Application.IServices.Common.ProjectsAllocations;

public interface IProjectAllocationService
{
    /// <summary>
    /// Returns a read-only list even though it accepts any enumerable.
    /// </summary>
    IReadOnlyList<ProjectAllocation> RemoveDuplicateAllocations(
        IEnumerable<ProjectAllocation> allocations);

    Task SaveWorkInProgressProjectAllocationsAsync(
        string documentId,
        IEnumerable<ProjectAllocation> allocations,
        CancellationToken cancellationToken = default);
}
