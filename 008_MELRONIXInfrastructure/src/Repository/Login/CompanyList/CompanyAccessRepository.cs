/*
 * Reads and changes the state of one company SQL Server database for the login flow. Each public
 * method builds its own context from the target's connection string, opens the underlying
 * connection if it is closed, runs raw SQL through a DbCommand and disposes everything before
 * returning. Single-user mode is entered from a session on the company database itself, so that
 * session becomes the single user. Checking the mode and returning to MULTI_USER go through a
 * connection to master built by CreateSystemConnectionString, which also validates the target.
 * Connection pools are cleared before each mode change, and again after a failed single-user
 * switch, so pooled connections are discarded.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

using NorreLio.Obberen.Common.Database;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Persistence.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    /// <summary>
    /// Holds no fields; every call opens and disposes its own connection, so nothing carries over
    /// between calls.
    /// </summary>
    public sealed class CompanyAccessRepository : ICompanyAccessRepository
    {
        /// <summary>
        /// Reads only the first row returned from tblVersion and maps its columns by position, so
        /// the column order of that table decides which value goes where. An empty table throws
        /// instead of returning defaults.
        /// </summary>
        public async Task<CompanyDatabaseDetails> GetDatabaseDetailsAsync(
            CompanyDatabaseTarget target,
            int defaultProductEdition,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = ConnectionProviderFactory.Create(target.ConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();

                // GetDbConnection hands back the context's connection, which may already be open,
                // and opening an open SqlConnection throws. That is why every method here checks
                // the state first.
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT TOP (1) * FROM [dbo].[tblVersion]";

                    using (DbDataReader reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false))
                    {
                        if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                        {
                            throw new InvalidOperationException("The company version table is empty.");
                        }

                        // Column 0 is the schema version and decides which of the later columns
                        // are read.
                        int version = Convert.ToInt32(reader.GetValue(0));

                        // Each optional column falls back when the row is too narrow, the cell is
                        // NULL or the version is too low. For example, version 30 with six columns
                        // gives ProductEdition = defaultProductEdition and CompanyId = null.
                        // Version 1013 with a non-null column 5 parses that column as a Guid.
                        // SoftwareVersion has no version gate and falls back to an empty string.
                        var details = new CompanyDatabaseDetails
                        {
                            Version = version,
                            SoftwareVersion = reader.FieldCount > 3 && !reader.IsDBNull(3)
                                ? Convert.ToString(reader.GetValue(3))
                                : string.Empty,
                            ProductEdition = version >= 31 && reader.FieldCount > 4 && !reader.IsDBNull(4)
                                ? Convert.ToInt32(reader.GetValue(4))
                                : defaultProductEdition,
                            CompanyId = version >= 1013 && reader.FieldCount > 5 && !reader.IsDBNull(5)
                                ? new Guid(Convert.ToString(reader.GetValue(5)))
                                : (Guid?)null
                        };
                        return details;
                    }
                }
            }
        }

        /// <summary>
        /// Adds the row counts of the three journal tables in one round trip. COUNT_BIG returns
        /// bigint, so the total fits a long; for example, 100 + 20 + 5 gives 125.
        /// </summary>
        public async Task<long> GetTransactionCountAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = ConnectionProviderFactory.Create(target.ConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"SELECT
                        (SELECT COUNT_BIG(*) FROM [dbo].[tblJournal])
                      + (SELECT COUNT_BIG(*) FROM [dbo].[tblJournalLY])
                      + (SELECT COUNT_BIG(*) FROM [dbo].[tblJournalHist]);";

                    object result = await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
                    return Convert.ToInt64(result);
                }
            }
        }

        /// <summary>
        /// Returns true when no foreign key named FK_tblInvoiceDocPDT_tblInv exists in the company
        /// database, and false when it does. The query yields 1 or 0, and comparing to 1 turns that
        /// into a bool.
        /// </summary>
        public async Task<bool> RequiresInventoryNumberRemapAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = ConnectionProviderFactory.Create(target.ConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"
SELECT CASE WHEN EXISTS (
    SELECT 1 FROM sys.foreign_keys WHERE [name] = N'FK_tblInvoiceDocPDT_tblInv'
) THEN 0 ELSE 1 END;";

                    object result = await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
                    return Convert.ToInt32(result) == 1;
                }
            }
        }

        /// <summary>
        /// Queries sys.databases through master, so it does not need a session on the company
        /// database. In sys.databases, user_access 1 means SINGLE_USER; 0 (MULTI_USER) and 2
        /// (RESTRICTED_USER) both give false.
        /// </summary>
        public async Task<bool> IsExclusiveModeAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            // Throws before any connection opens if the target fails validation or names a system
            // database.
            string systemConnectionString = CreateSystemConnectionString(target);

            using (var context = ConnectionProviderFactory.Create(systemConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"
SELECT CONVERT(int, [user_access])
FROM sys.databases
WHERE [name] = @databaseName;";
                    DbParameter databaseName = command.CreateParameter();
                    databaseName.ParameterName = "@databaseName";
                    databaseName.DbType = DbType.String;
                    databaseName.Value = target.ExpectedDatabaseName;
                    command.Parameters.Add(databaseName);

                    object result = await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false);
                    // A missing row means no database on the server has that name, and this is
                    // raised as an error rather than reported as not exclusive.
                    if (result == null || result == DBNull.Value)
                    {
                        throw new InvalidOperationException(
                            "The active company database '" + target.ExpectedDatabaseName
                            + "' was not found.");
                    }

                    return Convert.ToInt32(result) == 1;
                }
            }
        }

        /// <summary>
        /// Entering exclusive mode delegates to SetExclusiveModeWithOwnerAsync, which keeps the
        /// switching session as the owner; leaving it runs from master. When
        /// terminateExistingConnections is set, entering uses ROLLBACK IMMEDIATE and leaving kills
        /// the other sessions first.
        /// </summary>
        public async Task SetExclusiveModeAsync(
            CompanyDatabaseTarget target,
            bool exclusive,
            bool terminateExistingConnections,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (exclusive)
            {
                // Clears every pool in the process, not just this database's, before the
                // single-user switch.
                ClearProcessConnectionPools();
                await SetExclusiveModeWithOwnerAsync(
                    target,
                    terminateExistingConnections,
                    cancellationToken).ConfigureAwait(false);
                return;
            }

            // Only the pool for the company connection string is cleared. The master connection
            // opened next uses a different string and so a different pool.
            ClearCompanyConnectionPool(target);

            string systemConnectionString = CreateSystemConnectionString(target);

            using (var context = ConnectionProviderFactory.Create(systemConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    if (terminateExistingConnections)
                    {
                        // Builds one batch with a KILL statement for each session on the database
                        // other than this one, runs it only if it is non-empty, then switches to
                        // MULTI_USER. The name goes through QUOTENAME because ALTER DATABASE
                        // cannot take a database name as a parameter.
                        command.CommandText = @"
DECLARE @killStatements nvarchar(max) = N'';
SELECT @killStatements = @killStatements + N'KILL '
    + CONVERT(nvarchar(11), [session_id]) + N';'
FROM sys.dm_exec_sessions
WHERE [database_id] = DB_ID(@databaseName)
  AND [session_id] <> @@SPID;
IF LEN(@killStatements) > 0
    EXEC sys.sp_executesql @killStatements;

DECLARE @statement nvarchar(max) = N'ALTER DATABASE '
    + QUOTENAME(@databaseName)
    + N' SET MULTI_USER';
EXEC sys.sp_executesql @statement;";
                    }
                    else
                    {
                        command.CommandText = @"
DECLARE @statement nvarchar(max) = N'ALTER DATABASE '
    + QUOTENAME(@databaseName) + N' SET MULTI_USER';
EXEC sys.sp_executesql @statement;";
                    }

                    DbParameter databaseName = command.CreateParameter();
                    databaseName.ParameterName = "@databaseName";
                    databaseName.DbType = DbType.String;
                    databaseName.Value = target.ExpectedDatabaseName;
                    command.Parameters.Add(databaseName);
                    // Caps the batch at 15 seconds instead of the provider's default of 30.
                    command.CommandTimeout = 15;

                    await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Does no database work. It validates the target through CreateSystemConnectionString,
        /// discards the returned string and clears all pools in the process. Cancellation is
        /// checked once, at the start.
        /// </summary>
        public Task PrepareDatabaseReplacementAsync(
            CompanyDatabaseTarget target,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            cancellationToken.ThrowIfCancellationRequested();
            CreateSystemConnectionString(target);
            ClearProcessConnectionPools();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Switches to single-user mode from a session on the company database, so that session
        /// becomes the single user once the switch succeeds.
        /// </summary>
        private async Task SetExclusiveModeWithOwnerAsync(
            CompanyDatabaseTarget target,
            bool terminateExistingConnections,
            CancellationToken cancellationToken)
        {
            // Called only for its validation; the returned master string is not used because the
            // switch has to run on the company database.
            CreateSystemConnectionString(target);

            using (var context = ConnectionProviderFactory.Create(target.ConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                // Null when the context's connection is not a SqlConnection, in which case no pool
                // is cleared on failure.
                SqlConnection sqlConnection = connection as SqlConnection;
                // Becomes true only after the switch succeeds or its failure is judged harmless;
                // while it is false, the finally block clears this connection's pool.
                bool preserveOwner = false;

                try
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                    }

                    using (DbCommand command = connection.CreateCommand())
                    {
                        // With termination requested, ROLLBACK IMMEDIATE rolls back and
                        // disconnects other sessions instead of waiting for them to leave.
                        string rollbackClause = terminateExistingConnections
                            ? " WITH ROLLBACK IMMEDIATE"
                            : string.Empty;

                        // The rollback clause is pasted into the SQL text while the database name
                        // still travels as a parameter. For example, terminate = true produces
                        // "SET SINGLE_USER WITH ROLLBACK IMMEDIATE" inside the dynamic statement.
                        command.CommandText = @"
DECLARE @statement nvarchar(max) = N'ALTER DATABASE '
    + QUOTENAME(@databaseName) + N' SET SINGLE_USER" + rollbackClause + @"';
EXEC sys.sp_executesql @statement;";
                        DbParameter databaseName = command.CreateParameter();
                        databaseName.ParameterName = "@databaseName";
                        databaseName.DbType = DbType.String;
                        databaseName.Value = target.ExpectedDatabaseName;
                        command.Parameters.Add(databaseName);
                        command.CommandTimeout = 15;

                        try
                        {
                            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                        }
                        catch
                        {
                            // The error is swallowed only if sys.databases reports single-user and
                            // this session still answers with the expected database name. If
                            // either check throws, that exception replaces the original one.
                            bool ownerLostAccess =
                                !await IsExclusiveModeAsync(target, cancellationToken).ConfigureAwait(false);

                            if (!ownerLostAccess)
                            {
                                ownerLostAccess =
                                    !await IsOwnerConnectionUsableAsync(
                                        connection,
                                        target.ExpectedDatabaseName,
                                        cancellationToken).ConfigureAwait(false);
                            }

                            if (ownerLostAccess)
                            {
                                // Rethrows the original exception with its stack trace intact.
                                throw;
                            }
                        }
                    }

                    preserveOwner = true;
                }
                finally
                {
                    // Runs on any exception, including the rethrow above, and discards the pooled
                    // connections for this connection string.
                    if (!preserveOwner && sqlConnection != null)
                    {
                        SqlConnection.ClearPool(sqlConnection);
                    }
                }
            }
        }

        /// <summary>
        /// Treats the owner session as usable only if its connection is still open and DB_NAME() on
        /// it matches the expected name, ignoring case. A 5-second timeout keeps the probe short,
        /// and an error from the query propagates to the caller.
        /// </summary>
        private static async Task<bool> IsOwnerConnectionUsableAsync(
            DbConnection connection,
            string expectedDatabaseName,
            CancellationToken cancellationToken)
        {
            if (connection == null || connection.State != ConnectionState.Open)
            {
                return false;
            }

            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT DB_NAME();";
                command.CommandTimeout = 5;

                string databaseName = Convert.ToString(
                    await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false));

                return string.Equals(
                    databaseName,
                    expectedDatabaseName,
                    StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// A null target or blank connection string is skipped silently, whereas
        /// CreateSystemConnectionString throws for the same input. The SqlConnection is never
        /// opened; it only identifies which pool to clear.
        /// </summary>
        private static void ClearCompanyConnectionPool(CompanyDatabaseTarget target)
        {
            if (target == null || string.IsNullOrWhiteSpace(target.ConnectionString))
            {
                return;
            }

            using (var connection = new SqlConnection(target.ConnectionString))
            {
                SqlConnection.ClearPool(connection);
            }
        }

        private static void ClearProcessConnectionPools()
        {
            SqlConnection.ClearAllPools();
        }

        /// <summary>
        /// Validates the target and returns a connection string to master with the other settings
        /// unchanged. For example, Initial Catalog=Sales01 with ExpectedDatabaseName "sales01"
        /// passes the case-insensitive match and comes back with Initial Catalog=master. Initial
        /// Catalog=Sales02 throws InvalidOperationException, and so does an expected name of
        /// "tempdb".
        /// </summary>
        internal static string CreateSystemConnectionString(CompanyDatabaseTarget target)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }

            if (string.IsNullOrWhiteSpace(target.ConnectionString))
            {
                throw new ArgumentException(
                    "A company connection string is required.",
                    "target");
            }

            if (string.IsNullOrWhiteSpace(target.ExpectedDatabaseName))
            {
                throw new ArgumentException(
                    "The selected company database name is required.",
                    "target");
            }

            // SqlConnectionStringBuilder throws on a malformed string, so a bad connection string
            // fails here rather than at connect time.
            var builder = new SqlConnectionStringBuilder(target.ConnectionString);
            if (!string.Equals(
                builder.InitialCatalog,
                target.ExpectedDatabaseName,
                StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException(
                    "The company database connection does not match the selected company.");
            }

            string[] systemDatabaseNames =
            {
                "master",
                "model",
                "msdb",
                "tempdb"
            };

            if (Array.Exists(
                systemDatabaseNames,
                database => string.Equals(
                    database,
                    target.ExpectedDatabaseName,
                    StringComparison.OrdinalIgnoreCase)))
            {
                throw new InvalidOperationException(
                    "A system database cannot be placed into exclusive mode.");
            }

            builder.InitialCatalog = "master";
            return builder.ConnectionString;
        }

        /// <summary>
        /// Overwrites strSoftVersion and intYear on every row of tblVersion, since the statement
        /// has no WHERE clause. A null softwareVersion is stored as an empty string, the same value
        /// GetDatabaseDetailsAsync returns for a NULL column.
        /// </summary>
        public async Task UpdateSoftwareVersionAsync(
            CompanyDatabaseTarget target,
            string softwareVersion,
            int productYear,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var context = ConnectionProviderFactory.Create(target.ConnectionString).CreateContext())
            {
                DbConnection connection = context.Database.GetDbConnection();
                if (connection.State != ConnectionState.Open)
                {
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                }

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"
UPDATE [dbo].[tblVersion]
SET [strSoftVersion] = @softwareVersion,
    [intYear] = @productYear;";

                    DbParameter version = command.CreateParameter();
                    version.ParameterName = "@softwareVersion";
                    version.DbType = DbType.String;
                    version.Value = softwareVersion ?? string.Empty;
                    command.Parameters.Add(version);

                    DbParameter year = command.CreateParameter();
                    year.ParameterName = "@productYear";
                    year.DbType = DbType.Int32;
                    year.Value = productYear;
                    command.Parameters.Add(year);

                    await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
                }
            }
        }
    }
}
