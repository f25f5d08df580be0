using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Maintenance
{
    /// <summary>
    /// Configures Department entity - delegates to centralized mappings
    /// </summary>
    internal static class DepartmentConfiguration
    {
        /// <summary>
        /// Adds the department mappings to the model; keys and column names for departments are set
        /// by the shared mapping class.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            PalladiumModelMappings.ConfigureDepartments(modelBuilder);
        }
    }
}
