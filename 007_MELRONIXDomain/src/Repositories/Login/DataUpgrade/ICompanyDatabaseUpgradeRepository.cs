using MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Domain.Repositories.Login.DataUpgrade;

/// <summary>
/// Upgrade of a company database.
/// </summary>
public interface ICompanyDatabaseUpgradeRepository
{
    /// <summary>
    /// Returns the upgrade status of the targeted database.
    /// </summary>
    Task<DatabaseUpgradeStatus> GetStatusAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);

    /// <summary>
    /// Applies the database upgrade to the target.
    /// </summary>
    Task<DatabaseUpgradeResult> ApplyAsync(
        CompanyDatabaseTarget target,
        CancellationToken cancellationToken = default);
}
