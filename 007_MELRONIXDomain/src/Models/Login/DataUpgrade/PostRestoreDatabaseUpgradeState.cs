/*
 * States after a restore: already current, upgraded, or legacy upgrade deferred.
 */
namespace MELRONIX.Domain.Models.Login.DataUpgrade;

public enum PostRestoreDatabaseUpgradeState
{
    Current,
    Upgraded,
    DeferredLegacyUpgrade
}
