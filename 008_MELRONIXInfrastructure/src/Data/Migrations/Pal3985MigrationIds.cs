/*
 * Groups constants for one migration step: its two migration id strings, the database version it
 * moves from and to, and its target product year and software version.
 */
namespace MELRONIX.Infrastructure.Data.Migrations;

internal static class Pal3985MigrationIds
{
    public const string LegacyBaseline = "20260806090000_PremiumPlusLegacyBaseline";
    public const string ApplyPremiumSchemaChanges = "20260806090100_PAL3985_ApplyPremiumSchemaChanges";
    public const int TargetDatabaseVersion = 1545;
    public const int PreviousDatabaseVersion = 1544;
    public const int TargetProductYear = 2024;
    public const string TargetSoftwareVersion = "26.7.1.1";
}
