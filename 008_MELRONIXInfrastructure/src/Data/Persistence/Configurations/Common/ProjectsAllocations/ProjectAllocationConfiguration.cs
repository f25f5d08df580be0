using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.ProjectsAllocations
{
    /// <summary>
    /// Configures Project Allocation entity - delegates to centralized mappings
    /// </summary>
    internal static class ProjectAllocationConfiguration
    {
        /// <summary>
        /// Adds the project allocation mappings to the model; the shared mapping class owns its
        /// column and key rules.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            PalladiumModelMappings.ConfigureProjectAllocations(modelBuilder);
        }
    }
}
