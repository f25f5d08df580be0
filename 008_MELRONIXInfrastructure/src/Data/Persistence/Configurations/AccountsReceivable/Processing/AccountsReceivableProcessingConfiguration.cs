using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsReceivable.Processing
{
    public class AccountsReceivableProcessingConfiguration
    {
        /// <summary>
        /// Only delegates; receivables mappings live in PalladiumModelMappings.
        /// </summary>
        public static void Configure(ModelBuilder modelBuilder)
        {
            // All configurations consolidated into PalladiumModelMappings to eliminate duplicate registration
            PalladiumModelMappings.ConfigureAccountsReceivable(modelBuilder);
        }
    }
}
