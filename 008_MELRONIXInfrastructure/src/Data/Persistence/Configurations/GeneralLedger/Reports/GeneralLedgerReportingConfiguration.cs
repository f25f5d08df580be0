using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports
{
    /// <summary>
    /// Configures General Ledger entities - delegates to centralized mappings
    /// </summary>
    internal static class GeneralLedgerReportingConfiguration
    {
        /// <summary>
        /// Adds the general ledger reporting mappings to the model by handing the builder to the
        /// shared mapping class, which owns every rule.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            PalladiumModelMappings.ConfigureGeneralLedger(modelBuilder);
        }
    }
}
