/*
 * Runs a legacy upgrade for one request, reporting progress as text messages.
 */
using MELRONIX.Domain.Persistence.Login.DataUpgrade;

namespace MELRONIX.Domain.Repositories.Login.DataUpgrade;

public interface ILegacyDatabaseUpgradeRepository
{
    Task UpgradeAsync(
        LegacyDatabaseUpgradeRequest request,
        Action<string> reportProgress,
        CancellationToken cancellationToken = default);
}
