using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup
{
    /// <summary>
    /// Configures Company Setup entity - delegates to centralized mappings
    /// </summary>
    internal sealed class CompanySetupConfiguration
    {
        /// <summary>
        /// Adds the company setup mappings to the model; the shared mapping class sets every rule
        /// for that record.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            PalladiumModelMappings.ConfigureCompanySetup(modelBuilder);
        }
    }
}
