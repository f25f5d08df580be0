/*
 * Constants for the authorize-tracking migration: the id its Migration attribute uses, plus the
 * version values that its Up and Down write to tblVersion.
 */
namespace MELRONIX.Infrastructure.Data.Migrations;

internal static class Pal4187MigrationIds
{
    public const string ApplyAuthorizeTrackingSchemaChanges = "20260921120000_PAL4187_AuthorizeTrackingSchemaChanges";
    public const int TargetDatabaseVersion = 1546;
    public const int PreviousDatabaseVersion = 1545;
    public const int TargetProductYear = 2024;
    public const string TargetSoftwareVersion = "26.9.1.0";
}
