using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Maintenance
{
    /// <summary>
    /// Configures inventory maintenance entities - delegates to centralized mappings
    /// </summary>
    internal static class InventoryMaintenanceConfiguration
    {
        /// <summary>
        /// Adds the inventory maintenance mappings to the model; all column and key rules for them
        /// are set by the shared mapping class.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            PalladiumModelMappings.ConfigureInventoryMaintenance(modelBuilder);
        }
    }
}
