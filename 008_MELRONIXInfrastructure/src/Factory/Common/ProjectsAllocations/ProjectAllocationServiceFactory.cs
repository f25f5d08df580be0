using MELRONIX.Application.IServices.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Repository.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.Common.ProjectsAllocations;

namespace MELRONIX.Infrastructure.Factory.Common.ProjectsAllocations;

/// <summary>
/// Builds a ready-to-use <see cref="IProjectAllocationService"/> for the Cost Center
/// Allocations command, pointed at the supplied company database. Mirrors
/// HistoryClearServiceFactory's composition pattern.
/// </summary>
public static class ProjectAllocationServiceFactory
{
    /// <summary>
    /// Each call yields an independent service over its own provider; blank connection strings
    /// throw.
    /// </summary>
    public static IProjectAllocationService Create(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new ProjectAllocationRepository(provider);
        return new ProjectAllocationService(repository);
    }
}
