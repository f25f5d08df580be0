/*
 * Builds the two data-upgrade services, current and legacy. Each sits over its own parameterless
 * repository, so no connection string or provider is involved at construction.
 */
using MELRONIX.Application.IServices.Login.DataUpgrade;
using MELRONIX.Infrastructure.Repository.Login.DataUpgrade;
using MELRONIX.Infrastructure.Service.Login.DataUpgrade;

namespace MELRONIX.Infrastructure.Factory.Login.DataUpgrade;

/// <summary>
/// Builds database data-upgrade services.
/// </summary>
public static class DatabaseUpgradeServiceFactory
{
    /// <summary>
    /// Returns a new service and repository on every call.
    /// </summary>
    public static IDatabaseUpgradeService Create()
    {
        var repository = new CompanyDatabaseUpgradeRepository();
        return new DatabaseUpgradeService(repository);
    }

    /// <summary>
    /// Uses a different repository type from Create, so the two services share nothing.
    /// </summary>
    public static ILegacyDatabaseUpgradeService CreateLegacy()
    {
        var repository = new LegacyDatabaseUpgradeRepository();
        return new LegacyDatabaseUpgradeService(repository);
    }
}
