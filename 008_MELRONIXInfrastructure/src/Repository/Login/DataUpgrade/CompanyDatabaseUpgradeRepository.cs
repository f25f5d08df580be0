/*
 * Checks a company's SQL Server database against one expected EF Core schema state and upgrades it
 * when needed, then adds inventory reporting indexes. GetStatusAsync first checks the target's
 * connection string without connecting. It then confirms the live connection reports the expected
 * database and has dbo.tblVersion, reads one row of schema counts and classifies them. ApplyAsync
 * uses that status in one of three ways: it refuses an invalid database, runs only the index
 * script when the database is already applied, or either runs EF migrations or records an existing
 * schema as migrated. It then re-reads the status and fails unless the result is Applied. Each
 * step opens its own context from the connection string, and failures are wrapped in
 * DatabaseUpgradeStageException naming the stage that failed.
 */
using MELRONIX.Domain.Models.Login.DataUpgrade;
using MELRONIX.Domain.Persistence.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Repository.Login.DataUpgrade
{
    public sealed class CompanyDatabaseUpgradeRepository : ICompanyDatabaseUpgradeRepository
    {
        /// <summary>
        /// Thirty minutes. Used as the command timeout for migration, adoption and index work, and
        /// reported in timeout messages for migration and adoption.
        /// </summary>
        internal const int DefaultMigrationCommandTimeoutSeconds = 1800;

        /// <summary>
        /// Each block creates its index only if the table exists, any column it checks exists, and
        /// no index of that name exists yet, so the script can run on every ApplyAsync. A missing
        /// table skips its block instead of failing. The tblInvLocBin and tblInvTracking blocks
        /// check only the table and the index name.
        /// </summary>
        internal const string InventoryBinReportIndexSql = @"
IF OBJECT_ID(N'[dbo].[tblInvExtBin]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvExtBin]', N'decOpenQty') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvExtBin]')
          AND name = N'IX_tblInvExtBin_Location_Bin_Part'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvExtBin_Location_Bin_Part]
        ON [dbo].[tblInvExtBin] ([strLocName], [lngBinID], [strPartNumber])
        INCLUDE ([decOnHand], [decOpenQty]);
END;

IF OBJECT_ID(N'[dbo].[tblInvTrackingDTBin]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvTrackingDTBin]', N'intMainLineNo') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvTrackingDTBin]')
          AND name = N'IX_tblInvTrackingDTBin_Tracking_Line_Main_Bin'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvTrackingDTBin_Tracking_Line_Main_Bin]
        ON [dbo].[tblInvTrackingDTBin] ([lngInvTrackID], [intLineNo], [intMainLineNo], [lngBinID])
        INCLUDE ([decQty]);
END;

IF OBJECT_ID(N'[dbo].[tblInvLocBin]', N'U') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvLocBin]')
          AND name = N'IX_tblInvLocBin_Location_Code_Id'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvLocBin_Location_Code_Id]
        ON [dbo].[tblInvLocBin] ([strLocName], [strBinCode], [lngID])
        INCLUDE ([strDescription]);
END;

IF OBJECT_ID(N'[dbo].[tblInvExtBin]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvExtBin]', N'decOpenQty') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvExtBin]')
          AND name = N'IX_tblInvExtBin_Location_Part_Bin'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvExtBin_Location_Part_Bin]
        ON [dbo].[tblInvExtBin] ([strLocName], [strPartNumber], [lngBinID])
        INCLUDE ([decOnHand], [decOpenQty]);
END;

IF OBJECT_ID(N'[dbo].[tblInvTrackingDT]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvTrackingDT]', N'intMainLineNo') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvTrackingDT]')
          AND name = N'IX_tblInvTrackingDT_Location_Part_Tracking_Line_Main'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvTrackingDT_Location_Part_Tracking_Line_Main]
        ON [dbo].[tblInvTrackingDT] ([strLocName], [strPartNumber], [lngInvTrackID], [intLineNo], [intMainLineNo])
        INCLUDE ([decQty]);
END;

IF OBJECT_ID(N'[dbo].[tblInvTracking]', N'U') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvTracking]')
          AND name = N'IX_tblInvTracking_Date_Tracking'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvTracking_Date_Tracking]
        ON [dbo].[tblInvTracking] ([dteJournalDate], [lngInvTrackID]);
END;

IF OBJECT_ID(N'[dbo].[tblInvSerialExt]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvSerialExt]', N'bitDimensionExist') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvSerialExt]')
          AND name = N'IX_tblInvSerialExt_Location_Part_Bin'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvSerialExt_Location_Part_Bin]
        ON [dbo].[tblInvSerialExt] ([strLocName], [strPartNumber], [lngBinID])
        INCLUDE ([strSerialNumber], [decQty], [bitDimensionExist], [strDimension]);
END;

IF OBJECT_ID(N'[dbo].[tblInvLotExt]', N'U') IS NOT NULL
   AND COL_LENGTH(N'[dbo].[tblInvLotExt]', N'bitExpiryDate') IS NOT NULL
   AND NOT EXISTS
   (
       SELECT 1 FROM sys.indexes
        WHERE object_id = OBJECT_ID(N'[dbo].[tblInvLotExt]')
          AND name = N'IX_tblInvLotExt_Location_Part_Bin'
   )
BEGIN
    CREATE NONCLUSTERED INDEX [IX_tblInvLotExt_Location_Part_Bin]
        ON [dbo].[tblInvLotExt] ([strLocName], [strPartNumber], [lngBinID])
        INCLUDE ([strLotNumber], [decQty], [bitExpiryDate], [dteExpiryDate]);
END;";

        /// <summary>
        /// Always positive, because the constructor rejects zero and negatives.
        /// </summary>
        private readonly int _migrationCommandTimeoutSeconds;

        public CompanyDatabaseUpgradeRepository() : this(DefaultMigrationCommandTimeoutSeconds)
        {
        }

        /// <summary>
        /// Lets a caller choose a timeout other than the default. Zero or a negative value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal CompanyDatabaseUpgradeRepository(int migrationCommandTimeoutSeconds)
        {
            if (migrationCommandTimeoutSeconds <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(migrationCommandTimeoutSeconds));
            }

            _migrationCommandTimeoutSeconds = migrationCommandTimeoutSeconds;
        }

        /// <summary>
        /// Bad input or a wrong database yields an Invalid status instead of an exception. Only
        /// unexpected failures, such as connection or SQL errors, are wrapped under the "target and
        /// status validation" stage. A DatabaseUpgradeStageException is rethrown as is, so its
        /// stage name is kept.
        /// </summary>
        public async Task<DatabaseUpgradeStatus> GetStatusAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default)
        {
            try
            {
                // Pure string checks that run before any connection is opened.
                var validationProblem = ValidateTarget(target);
                if (validationProblem != null)
                {
                    return InvalidStatus(validationProblem);
                }

                // Disposing the context at the end also releases the connection that the
                // validation helpers opened.
                using (var context = CreateContext(target))
                {
                    // The connection string has already been checked. This checks what the open
                    // connection actually reports through DB_NAME().
                    var connectionProblem = await ValidateConnectedDatabaseAsync(
                            context,
                            target.ExpectedDatabaseName,
                            cancellationToken)
                        .ConfigureAwait(false);
                    if (connectionProblem != null)
                    {
                        return InvalidStatus(connectionProblem);
                    }

                    // Reuses the connection that ValidateConnectedDatabaseAsync left open.
                    return await ReadStatusAsync(context, cancellationToken).ConfigureAwait(false);
                }
            }
            catch (DatabaseUpgradeStageException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DatabaseUpgradeStageException("target and status validation", ex);
            }
        }

        /// <summary>
        /// Changes the database only when the starting status is MigrationRequired or
        /// SchemaPresentMigrationRequired. Every path that returns normally has run the index
        /// script.
        /// </summary>
        public async Task<DatabaseUpgradeResult> ApplyAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default)
        {
            var initialStatus = await GetStatusAsync(target, cancellationToken).ConfigureAwait(false);
            // Invalid covers a bad target, the wrong database, a missing version row, a partial
            // schema, and history without schema. All of these are refused before anything is
            // written.
            if (initialStatus.State == DatabaseUpgradeState.Invalid)
            {
                throw new DatabaseUpgradeStageException(
                    "pre-migration validation",
                    new InvalidOperationException(
                        "The PAL-3985 database schema is partially applied or differs from the expected EF model. " +
                        string.Join(" ", initialStatus.Problems)));
            }

            // The index script still runs here because it only adds missing indexes, so databases
            // upgraded earlier still gain them. MigrationApplied and ExistingSchemaAdopted keep
            // their defaults.
            if (initialStatus.State == DatabaseUpgradeState.Applied)
            {
                await EnsureInventoryBinReportIndexesAsync(target, cancellationToken).ConfigureAwait(false);
                return new DatabaseUpgradeResult
                {
                    PreviousState = DatabaseUpgradeState.Applied,
                    DatabaseVersion = initialStatus.CurrentVersion
                };
            }

            // SchemaPresentMigrationRequired means every counted schema object already validates,
            // so only history rows and version values are written. MigrationRequired goes to
            // MigrateAsync instead.
            var adopted = initialStatus.State == DatabaseUpgradeState.SchemaPresentMigrationRequired;
            try
            {
                using (var context = CreateContext(target))
                {
                    // The long timeout must be set before any migration or adoption command runs
                    // through this context.
                    ConfigureMigrationContext(context);

                    if (adopted)
                    {
                        await AdoptExistingSchemaAsync(context, cancellationToken).ConfigureAwait(false);
                    }
                    else
                    {
                        // Applies every migration of the context's model that is not yet recorded
                        // in the history table.
                        await context.Database.MigrateAsync(cancellationToken).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only this stage passes the timeout, so only a timeout here produces the "timed
                // out after N seconds" message.
                throw new DatabaseUpgradeStageException(
                    adopted ? "existing-schema adoption" : "EF schema migration",
                    ex,
                    _migrationCommandTimeoutSeconds);
            }

            // Runs after the schema change and before the final check. If it fails, the error
            // names the index stage and the final validation never runs. These indexes are not
            // counted by ClassifyStatus.
            await EnsureInventoryBinReportIndexesAsync(target, cancellationToken).ConfigureAwait(false);

            DatabaseUpgradeStatus finalStatus;
            try
            {
                // A stage exception from GetStatusAsync is wrapped again under "post-migration
                // validation". Its text still shows the root cause, because CreateMessage uses
                // GetBaseException.
                finalStatus = await GetStatusAsync(target, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                throw new DatabaseUpgradeStageException("post-migration validation", ex);
            }

            // Applied needs a valid schema, the recorded migration and version 1546. For example,
            // if MigrateAsync succeeded but tblVersion was not updated, the status classifies as
            // SchemaPresentMigrationRequired and this throws.
            if (finalStatus.State != DatabaseUpgradeState.Applied)
            {
                throw new DatabaseUpgradeStageException(
                    "post-migration validation",
                    new InvalidOperationException(
                        "The PAL-3985 EF migration completed but the resulting database schema did not validate."));
            }

            // On this path PreviousState can only be MigrationRequired or
            // SchemaPresentMigrationRequired.
            return new DatabaseUpgradeResult
            {
                PreviousState = initialStatus.State,
                DatabaseVersion = finalStatus.CurrentVersion,
                MigrationApplied = !adopted,
                ExistingSchemaAdopted = adopted
            };
        }

        /// <summary>
        /// Opens its own context with the long timeout. Any failure, a timeout included, is wrapped
        /// without the seconds value, so the message uses the generic "failed during" wording.
        /// </summary>
        private async Task EnsureInventoryBinReportIndexesAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken)
        {
            try
            {
                using (var context = CreateContext(target))
                {
                    ConfigureMigrationContext(context);
                    await context.Database
                        .ExecuteSqlRawAsync(InventoryBinReportIndexSql, cancellationToken)
                        .ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                throw new DatabaseUpgradeStageException("inventory bin report index upgrade", ex);
            }
        }

        /// <summary>
        /// Returns a new context on each call, and the caller must dispose it.
        /// </summary>
        private static GalsaVikContext CreateContext(CompanyDatabaseTarget target)
        {
            var provider = ConnectionProviderFactory.Create(target.ConnectionString);
            return provider.CreateContext();
        }

        /// <summary>
        /// Throws on null. The timeout applies to commands sent through context.Database, such as
        /// MigrateAsync and ExecuteSqlRawAsync.
        /// </summary>
        internal void ConfigureMigrationContext(GalsaVikContext context)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            context.Database.SetCommandTimeout(_migrationCommandTimeoutSeconds);
        }

        /// <summary>
        /// Returns the first problem found, as a message, or null when the target passes. The
        /// checks run in order, so for example a null target never reaches the connection-string
        /// checks.
        /// </summary>
        private static string ValidateTarget(CompanyDatabaseTarget target)
        {
            if (target == null)
            {
                return "A company database target is required.";
            }

            if (string.IsNullOrWhiteSpace(target.ConnectionString))
            {
                return "A company database connection string is required.";
            }

            if (string.IsNullOrWhiteSpace(target.ExpectedDatabaseName))
            {
                return "The expected company database name is required.";
            }

            DbConnectionStringBuilder builder;
            try
            {
                // A malformed connection string makes the builder throw ArgumentException, which
                // is reported as an invalid string instead of escaping.
                builder = new DbConnectionStringBuilder { ConnectionString = target.ConnectionString };
            }
            catch (ArgumentException)
            {
                return "The company database connection string is invalid.";
            }

            // "Initial Catalog" is tried first and "Database" second. For example,
            // "Server=s;Database=Acme" yields Acme.
            if (!builder.TryGetValue("Initial Catalog", out var value) &&
                !builder.TryGetValue("Database", out value))
            {
                return "The company database connection does not specify a database.";
            }

            var initialCatalog = Convert.ToString(value);
            if (string.IsNullOrWhiteSpace(initialCatalog))
            {
                return "The company database connection does not specify a database.";
            }

            // Refuses SQL Server's system databases under any casing, such as "MASTER".
            var systemDatabases = new[] { "master", "model", "msdb", "tempdb" };
            if (Array.Exists(
                    systemDatabases,
                    name => string.Equals(name, initialCatalog, StringComparison.OrdinalIgnoreCase)))
            {
                return "A system database cannot be used for a company upgrade.";
            }

            // Compared case-insensitively, so catalog "acme" matches expected "ACME".
            if (!string.Equals(initialCatalog, target.ExpectedDatabaseName, StringComparison.OrdinalIgnoreCase))
            {
                return "The company database connection does not match the selected company.";
            }

            return null;
        }

        /// <summary>
        /// Returns null on success, or a problem message otherwise. The connection is opened here
        /// when needed and left open for ReadStatusAsync.
        /// </summary>
        private static async Task<string> ValidateConnectedDatabaseAsync(
            GalsaVikContext context,
            string expectedDatabaseName,
            CancellationToken cancellationToken)
        {
            var connection = context.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open)
            {
                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            }

            using (var command = connection.CreateCommand())
            {
                command.CommandText = @"
SELECT DB_NAME() AS [DatabaseName],
       CASE WHEN OBJECT_ID(N'[dbo].[tblVersion]', N'U') IS NULL THEN 0 ELSE 1 END AS [HasVersionTable];";
                // Thirty seconds for this one-row metadata query, separate from the migration
                // timeout.
                command.CommandTimeout = 30;

                using (var reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false))
                {
                    if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                    {
                        return "Unable to validate the selected company database.";
                    }

                    // A null DB_NAME becomes empty, which can never match the expected name
                    // because ValidateTarget has already rejected a blank one.
                    var connectedDatabase = reader.IsDBNull(0) ? string.Empty : reader.GetString(0);
                    if (!string.Equals(connectedDatabase, expectedDatabaseName, StringComparison.OrdinalIgnoreCase))
                    {
                        return "The open SQL connection does not target the selected company database.";
                    }

                    // Column 1 is 1 only when dbo.tblVersion exists as a user table.
                    if (reader.GetInt32(1) != 1)
                    {
                        return "The selected company database does not contain dbo.tblVersion.";
                    }
                }
            }

            return null;
        }

        private static DatabaseUpgradeStatus InvalidStatus(string problem)
        {
            return new DatabaseUpgradeStatus
            {
                State = DatabaseUpgradeState.Invalid,
                Problems = new[] { problem }
            };
        }

        /// <summary>
        /// Throws InvalidOperationException if the query returns no row, which GetStatusAsync wraps
        /// as a validation failure.
        /// </summary>
        private static async Task<DatabaseUpgradeStatus> ReadStatusAsync(
            GalsaVikContext context,
            CancellationToken cancellationToken)
        {
            var connection = context.Database.GetDbConnection();
            if (connection.State != ConnectionState.Open)
            {
                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            }

            using (var command = connection.CreateCommand())
            {
                // The migration flag is looked up only when the history table exists and otherwise
                // stays 0. DatabaseVersion is -1 when tblVersion has no row. ValidColumnCount
                // requires exact type and nullability, while ExistingColumnCount matches names
                // only. DefaultCount covers the five non-nullable columns. An index counts only if
                // it is enabled and has strSalesName as its first key column. The foreign key
                // counts only if it cascades on both update and delete and is trusted.
                command.CommandText = @"
DECLARE @MigrationRecorded int = 0;
IF OBJECT_ID(N'[dbo].[__EFMigrationsHistory]', N'U') IS NOT NULL
BEGIN
    EXEC sys.sp_executesql
        N'IF EXISTS (SELECT 1 FROM [dbo].[__EFMigrationsHistory] WHERE [MigrationId] = @MigrationId) SET @Recorded = 1;',
        N'@MigrationId nvarchar(150), @Recorded int OUTPUT',
        @MigrationId = N'20260806090100_PAL3985_ApplyPremiumSchemaChanges',
        @Recorded = @MigrationRecorded OUTPUT;
END;

SELECT
    COALESCE((SELECT TOP (1) [intVersion] FROM [dbo].[tblVersion]), -1) AS [DatabaseVersion],
    (SELECT COUNT(*)
       FROM sys.columns c
       INNER JOIN sys.types t ON c.user_type_id = t.user_type_id
      WHERE c.object_id = OBJECT_ID(N'[dbo].[tblBankManagerBatchDT]')
        AND (
             (c.name = N'bitIsWHT' AND t.name = N'bit' AND c.is_nullable = 0)
          OR (c.name = N'decLineWHTTaxCode' AND t.name = N'nvarchar' AND c.max_length = 4 AND c.is_nullable = 1)
          OR (c.name = N'decLineWHTPerc' AND t.name = N'money' AND c.is_nullable = 0)
          OR (c.name = N'decLineWHTAmt' AND t.name = N'money' AND c.is_nullable = 0)
          OR (c.name = N'decLineWHTAmtF' AND t.name = N'money' AND c.is_nullable = 0)
          OR (c.name = N'bitIsWHTManualAmt' AND t.name = N'bit' AND c.is_nullable = 0)
        )) AS [ValidColumnCount],
    (SELECT COUNT(*)
       FROM sys.columns c
       INNER JOIN sys.default_constraints d
         ON d.parent_object_id = c.object_id
        AND d.parent_column_id = c.column_id
      WHERE c.object_id = OBJECT_ID(N'[dbo].[tblBankManagerBatchDT]')
        AND c.name IN (N'bitIsWHT', N'decLineWHTPerc', N'decLineWHTAmt', N'decLineWHTAmtF', N'bitIsWHTManualAmt')) AS [DefaultCount],
    (SELECT COUNT(*)
       FROM sys.columns c
      WHERE c.object_id = OBJECT_ID(N'[dbo].[tblBankManagerBatchDT]')
        AND c.name IN (N'bitIsWHT', N'decLineWHTTaxCode', N'decLineWHTPerc', N'decLineWHTAmt', N'decLineWHTAmtF', N'bitIsWHTManualAmt')) AS [ExistingColumnCount],
    (SELECT COUNT(*)
       FROM sys.indexes i
      WHERE i.is_disabled = 0
        AND (
             (i.object_id = OBJECT_ID(N'[dbo].[tblInvoiceDocDT]') AND i.name = N'IX_tblInvoiceDocDT_strSalesName')
          OR (i.object_id = OBJECT_ID(N'[dbo].[tblInvoiceDocREVDT]') AND i.name = N'IX_tblInvoiceDocREVDT_strSalesName')
          OR (i.object_id = OBJECT_ID(N'[dbo].[tblOrderDocDT]') AND i.name = N'IX_tblOrderDocDT_strSalesName')
          OR (i.object_id = OBJECT_ID(N'[dbo].[tblOrderDocQDT]') AND i.name = N'IX_tblOrderDocQDT_strSalesName')
        )
        AND EXISTS
        (
            SELECT 1
              FROM sys.index_columns ic
              INNER JOIN sys.columns c
                ON c.object_id = ic.object_id
               AND c.column_id = ic.column_id
             WHERE ic.object_id = i.object_id
               AND ic.index_id = i.index_id
               AND ic.key_ordinal = 1
               AND c.name = N'strSalesName'
        )) AS [ValidIndexCount],
    (SELECT COUNT(*)
       FROM sys.foreign_keys fk
      WHERE fk.parent_object_id = OBJECT_ID(N'[dbo].[tblInvPriceTracking]')
        AND fk.name = N'FK_tblInvPriceTracking_tblInv'
        AND fk.update_referential_action_desc = N'CASCADE'
        AND fk.delete_referential_action_desc = N'CASCADE'
        AND fk.is_not_trusted = 0) AS [ValidForeignKeyCount],
    @MigrationRecorded AS [MigrationRecorded];";
                // Ninety seconds, because this query joins several catalog views.
                command.CommandTimeout = 90;

                using (var reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false))
                {
                    if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                    {
                        throw new InvalidOperationException(
                            "Unable to inspect the Palladium database schema.");
                    }

                    // These ordinals must match the order of the SELECT list above.
                    var version = reader.GetInt32(0);
                    var validColumns = reader.GetInt32(1);
                    var defaults = reader.GetInt32(2);
                    var existingColumns = reader.GetInt32(3);
                    var indexes = reader.GetInt32(4);
                    var foreignKeys = reader.GetInt32(5);
                    var migrationRecorded = reader.GetInt32(6) == 1;

                    return ClassifyStatus(
                        version,
                        validColumns,
                        defaults,
                        existingColumns,
                        indexes,
                        foreignKeys,
                        migrationRecorded);
                }
            }
        }

        /// <summary>
        /// Pure classification, with no database access. The checks below set the problems list,
        /// and the state follows from those problems and the counts.
        /// </summary>
        internal static DatabaseUpgradeStatus ClassifyStatus(
            int version,
            int validColumns,
            int defaults,
            int existingColumns,
            int indexes,
            int foreignKeys,
            bool migrationRecorded)
        {
            // The exact expected totals are 6 columns, 5 defaults, 4 indexes and 1 foreign key.
            // ExistingColumnCount does not take part in this check.
            var schemaValid = validColumns == 6
                              && defaults == 5
                              && indexes == 4
                              && foreignKeys == 1;
            // Any trace of the schema counts as present. For example, 2 existing columns with
            // every other count at 0 makes this true.
            var schemaPresent = existingColumns > 0 || indexes > 0 || foreignKeys > 0;
            var problems = new List<string>();

            // -1 comes from the COALESCE when tblVersion is empty.
            if (version < 0)
            {
                problems.Add("dbo.tblVersion does not contain a database version row.");
            }

            // Through the else-if, a recorded migration with a bad schema gives this message
            // instead of the partial-schema one. With a version of -1 that case falls through to
            // the partial-schema check.
            if (version >= 0 && migrationRecorded && !schemaValid)
            {
                problems.Add("EF history records PAL-3985 as applied, but its schema objects are missing or invalid.");
            }
            else if (!schemaValid && schemaPresent)
            {
                problems.Add("Only part of the PAL-3985 schema is present.");
            }

            // Worked cases. Counts 6/5/4/1 with the migration recorded and version 1546 give
            // Applied. The same counts unrecorded give SchemaPresentMigrationRequired. All zeros,
            // unrecorded and at version 1545 give MigrationRequired. Three valid columns with no
            // indexes give Invalid.
            var state = problems.Count > 0
                ? DatabaseUpgradeState.Invalid
                : schemaValid && migrationRecorded && version == 1546
                    ? DatabaseUpgradeState.Applied
                    : schemaValid
                        ? DatabaseUpgradeState.SchemaPresentMigrationRequired
                        : DatabaseUpgradeState.MigrationRequired;

            // RequiresLegacyUpgrade is true only for a known version below 1545. ApplyAsync does
            // not read it.
            return new DatabaseUpgradeStatus
            {
                State = state,
                CurrentVersion = version,
                RequiresLegacyUpgrade = version >= 0 && version < 1545,
                MigrationRecorded = migrationRecorded,
                Problems = problems
            };
        }

        /// <summary>
        /// Marks the existing schema as migrated by writing three history rows and the version
        /// values in one transaction. It changes no schema objects.
        /// </summary>
        private static async Task AdoptExistingSchemaAsync(
            GalsaVikContext context,
            CancellationToken cancellationToken)
        {
            // Each position matches a {n} placeholder below, and ExecuteSqlRawAsync sends the
            // values as parameters. Index 2 is the product version written into all three history
            // rows.
            var parameters = new object[]
            {
                "20260806090000_PremiumPlusLegacyBaseline",
                "20260806090100_PAL3985_ApplyPremiumSchemaChanges",
                "2.2.6",
                1546,
                2024,
                "26.9.1.0",
                "20260921120000_PAL4187_AuthorizeTrackingSchemaChanges"
            };

            using (var transaction = await context.Database.BeginTransactionAsync(cancellationToken).ConfigureAwait(false))
            {
                // Each insert is guarded by NOT EXISTS, so rerunning avoids primary-key clashes on
                // MigrationId. The UPDATE has no WHERE clause, so every tblVersion row receives
                // the new values.
                await context.Database.ExecuteSqlRawAsync(
                        @"
IF OBJECT_ID(N'[dbo].[__EFMigrationsHistory]', N'U') IS NULL
BEGIN
    CREATE TABLE [dbo].[__EFMigrationsHistory]
    (
        [MigrationId] nvarchar(150) NOT NULL,
        [ProductVersion] nvarchar(32) NOT NULL,
        CONSTRAINT [PK___EFMigrationsHistory] PRIMARY KEY ([MigrationId])
    );
END;

IF NOT EXISTS (SELECT 1 FROM [dbo].[__EFMigrationsHistory] WHERE [MigrationId] = {0})
    INSERT INTO [dbo].[__EFMigrationsHistory] ([MigrationId], [ProductVersion])
    VALUES ({0}, {2});

IF NOT EXISTS (SELECT 1 FROM [dbo].[__EFMigrationsHistory] WHERE [MigrationId] = {1})
    INSERT INTO [dbo].[__EFMigrationsHistory] ([MigrationId], [ProductVersion])
    VALUES ({1}, {2});

IF NOT EXISTS (SELECT 1 FROM [dbo].[__EFMigrationsHistory] WHERE [MigrationId] = {6})
    INSERT INTO [dbo].[__EFMigrationsHistory] ([MigrationId], [ProductVersion])
    VALUES ({6}, {2});

UPDATE [dbo].[tblVersion]
SET [intVersion] = {3},
    [intYear] = {4},
    [strSoftVersion] = {5};",
                        parameters,
                        cancellationToken)
                    .ConfigureAwait(false);
                // If an exception is thrown before this line, disposing the transaction rolls back
                // the history rows and the version update together.
                transaction.Commit();
            }
        }
    }

    /// <summary>
    /// Keeps the stage name for callers and builds a message from the stage and the root cause.
    /// </summary>
    internal sealed class DatabaseUpgradeStageException : InvalidOperationException
    {
        public DatabaseUpgradeStageException(
            string stage,
            Exception innerException,
            int? commandTimeoutSeconds = null)
            : base(CreateMessage(stage, innerException, commandTimeoutSeconds), innerException)
        {
            Stage = stage;
        }

        public string Stage { get; }

        private static string CreateMessage(string stage, Exception exception, int? commandTimeoutSeconds)
        {
            // Uses the innermost exception, so wrapped driver errors show their own text.
            var baseException = exception.GetBaseException();
            // A timeout is detected by exception type or by "timeout" or "timed out" in the
            // message. It is reported as such only when a seconds value was supplied.
            if ((baseException is TimeoutException
                    || baseException.Message.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) >= 0
                    || baseException.Message.IndexOf("timed out", StringComparison.OrdinalIgnoreCase) >= 0)
                && commandTimeoutSeconds.HasValue)
            {
                return $"The PAL-3985 database upgrade timed out after {commandTimeoutSeconds.Value} seconds during " +
                       $"{stage}. {baseException.Message}";
            }

            // For example, stage "existing-schema adoption" with no timeout gives "…failed during
            // existing-schema adoption." followed by the root message.
            return $"The PAL-3985 database upgrade failed during {stage}. {baseException.Message}";
        }
    }
}
