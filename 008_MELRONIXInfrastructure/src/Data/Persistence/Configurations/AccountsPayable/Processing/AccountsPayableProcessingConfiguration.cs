using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Processing;

internal static class AccountsPayableProcessingConfiguration
{
    /// <summary>
    /// Only delegates; payables processing mappings live in PalladiumModelMappings.
    /// </summary>
    public static void Configure(ModelBuilder modelBuilder)
    {
        // All configurations consolidated into PalladiumModelMappings to eliminate duplicate registration
        PalladiumModelMappings.ConfigureAccountsPayable(modelBuilder);
    }
}
