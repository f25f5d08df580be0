using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Maintenance
{
    internal class AccountsPayableMaintenanceConfiguration
    {
        /// <summary>
        /// Only delegates; payables maintenance mappings live in PalladiumModelMappings.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            // All configurations consolidated into PalladiumModelMappings to eliminate duplicate registration
            PalladiumModelMappings.ConfigureAccountsPayableMaintenance(modelBuilder);
        }
    }
}
