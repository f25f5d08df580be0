/*
 * Holds a connection string, a target version number and an Azure SQL flag for upgrading an older
 * database.
 */
namespace MELRONIX.Application.DTOs.Requests.Login.DataUpgrade;

public sealed class LegacyDatabaseUpgradeRequest
{
    public string ConnectionString { get; set; } = string.Empty;

    public int TargetVersion { get; set; }

    public bool IsSqlAzure { get; set; }
}
