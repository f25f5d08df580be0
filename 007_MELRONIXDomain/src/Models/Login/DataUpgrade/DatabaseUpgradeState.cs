/*
 * Upgrade state of a company database, from Applied (0) to Invalid (3).
 */
namespace MELRONIX.Domain.Models.Login.DataUpgrade;

public enum DatabaseUpgradeState
{
    Applied,
    MigrationRequired,
    SchemaPresentMigrationRequired,
    Invalid
}
