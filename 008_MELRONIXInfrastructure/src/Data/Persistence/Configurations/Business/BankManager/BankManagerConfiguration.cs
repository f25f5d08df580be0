using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Business.BankManager;

internal static class BankManagerConfiguration
{
    /// <summary>
    /// Only delegates, so the bank manager tables are mapped in one place and not registered twice.
    /// </summary>
    public static void Configure(ModelBuilder modelBuilder)
    {
        // All configurations consolidated into PalladiumModelMappings to eliminate duplicate registration
        PalladiumModelMappings.ConfigureBankManager(modelBuilder);
    }
}
