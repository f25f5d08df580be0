/*
 * Saves work-in-progress project allocations for a document by forwarding to a
 * MaintenanceDataAccess instance built once from the connection provider.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Common.ProjectsAllocations;
using MELRONIX.Domain.Repositories.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Common.ProjectsAllocations
{
    public sealed class ProjectAllocationRepository : IProjectAllocationRepository
    {
        private readonly MaintenanceDataAccess _data;

        public ProjectAllocationRepository(IDbConnectionProvider provider)
        {
            // A null provider throws here, before MaintenanceDataAccess is constructed.
            _data = new MaintenanceDataAccess(
                provider ?? throw new ArgumentNullException(nameof(provider)));
        }

        public Task SaveWorkInProgressProjectAllocationsAsync(
            string documentId,
            IReadOnlyList<ProjectAllocation> allocations,
            CancellationToken cancellationToken)
        {
            // Arguments pass through unchanged and its task is returned without awaiting, so this
            // class adds no checks or state of its own.
            return _data.SaveWorkInProgressProjectAllocationsAsync(
                documentId,
                allocations,
                cancellationToken);
        }
    }
}
