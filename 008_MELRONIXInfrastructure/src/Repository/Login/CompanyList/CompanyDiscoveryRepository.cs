/*
 * Probes a SQL Server for company databases and reads details about each one. AssessServerAsync
 * runs one query through the connection of a context built by ConnectionProviderFactory, reporting
 * whether the login can create databases, plus the server edition and machine name.
 * DiscoverCompanyDatabasesAsync runs on a thread-pool task. It lists online, writable, non-standby
 * databases the login can open, filters them through a naming helper, and calls
 * ReadCompanyMetadata once per kept database over a separate connection. Each metadata query sits
 * in its own try block, so one failed query leaves the other values in place, and AppendProblem
 * collects every error message into ReadProblem.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Persistence.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    public sealed class CompanyDiscoveryRepository : ICompanyDiscoveryRepository
    {
        public async Task<CompanyServerAssessment> AssessServerAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new ArgumentException("A SQL Server connection string is required.", "connectionString");

            using (var context = ConnectionProviderFactory.Create(connectionString).CreateContext())
            {
                var database = context.Database;
                DbConnection connection = database.GetDbConnection();

                // The connection is opened only when it is not already open, so a connection the
                // context opened earlier is reused as is.
                if (connection.State != ConnectionState.Open)
                    await connection.OpenAsync(cancellationToken).ConfigureAwait(false);

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText =
                        @"
SELECT CONVERT(int, HAS_PERMS_BY_NAME(NULL, NULL, 'CREATE ANY DATABASE')),
       CONVERT(nvarchar(128), SERVERPROPERTY('Edition')),
       CONVERT(nvarchar(128), SERVERPROPERTY('MachineName'));";
                    command.CommandTimeout = 30;

                    using (DbDataReader reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false))
                    {
                        // If the query returns no row, the method throws instead of returning an
                        // assessment built from defaults.
                        if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                            throw new InvalidOperationException("Unable to assess the configured SQL Server.");

                        // A NULL permission result reads as false, and a NULL edition or machine
                        // name becomes an empty string, so callers never receive nulls from these
                        // three fields.
                        return new CompanyServerAssessment
                        {
                            CanCreateDatabase = !reader.IsDBNull(0) && reader.GetInt32(0) == 1,
                            Edition = reader.IsDBNull(1) ? string.Empty : reader.GetString(1),
                            MachineName = reader.IsDBNull(2) ? string.Empty : reader.GetString(2)
                        };
                    }
                }
            }
        }

        public Task<IReadOnlyList<DiscoveredCompanyDatabase>> DiscoverCompanyDatabasesAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new ArgumentException("A SQL Server connection string is required.", "connectionString");

            // The work is synchronous ADO.NET, so it runs inside Task.Run. The token cancels the
            // task only if it has not started yet. After that, cancellation is checked once per
            // candidate database in the loop below.
            return Task.Run<IReadOnlyList<DiscoveredCompanyDatabase>>(
                () =>
                {
                    // All names are read into this list first, so the reader is closed before the
                    // naming helper receives the connection and before any per-database
                    // connections are opened.
                    var databaseNames = new List<Tuple<string, int>>();
                    SqlConnection connection = null;
                    try
                    {
                        connection = new SqlConnection(connectionString);
                        connection.Open();
                        // In sys.databases, state 0 is ONLINE. HAS_DBACCESS returns 1 only for
                        // databases the current login can enter, so offline, read-only, standby
                        // and inaccessible databases never reach the naming check.
                        using (var command = new SqlCommand(
                            @"
SELECT [name], [user_access]
FROM sys.databases
WHERE [is_in_standby] = 0
  AND [state] = 0
  AND [is_read_only] = 0
  AND HAS_DBACCESS([name]) = 1;",
                            connection))
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                                databaseNames.Add(Tuple.Create(reader.GetString(0), ReadUserAccessStatus(reader, 1)));
                        }

                        // The connection is passed by ref, so the helper may reassign the
                        // variable. The finally block disposes whatever instance the variable
                        // holds when the task ends.
                        var naming = new NorreLio.Obberen.Common.Database.clDBOpts(
                            ref connection,
                            NorreLio.Obberen.Common.Database.clDBOpts.PalladiumApplication.Server);
                        var results = new List<DiscoveredCompanyDatabase>();
                        foreach (Tuple<string, int> databaseName in databaseNames)
                        {
                            cancellationToken.ThrowIfCancellationRequested();
                            // Names that fail the helper's check are skipped, and the helper's
                            // prefix-stripped form becomes the display name for the names that
                            // pass.
                            if (!naming.IsPalladiumCompanyDatabase(databaseName.Item1))
                                continue;

                            var item = new DiscoveredCompanyDatabase
                            {
                                DatabaseName = databaseName.Item1,
                                DisplayName = naming.ReturnCoNameWithoutPrefix(databaseName.Item1),
                                UserAccessStatus = databaseName.Item2
                            };

                            // ReadCompanyMetadata catches its own exceptions and records them on
                            // the item, so one unreadable database still appears in the results
                            // and does not stop discovery of the rest.
                            ReadCompanyMetadata(connectionString, item);
                            results.Add(item);
                        }

                        return (IReadOnlyList<DiscoveredCompanyDatabase>)results;
                    }
                    finally
                    {
                        if (connection != null)
                            connection.Dispose();
                    }
                },
                cancellationToken);
        }

        /// <summary>
        /// Fills the cloud-registration, company and version fields of the item from its own
        /// database. A failure to connect, or any exception escaping the blocks below, sets
        /// CloudRegistrationReadFailed and appends the message.
        /// </summary>
        private static void ReadCompanyMetadata(string masterConnectionString, DiscoveredCompanyDatabase item)
        {
            try
            {
                // Keeps the server and credentials of the master connection string and only swaps
                // the initial catalog to the discovered database.
                var builder = new SqlConnectionStringBuilder(masterConnectionString)
                {
                    InitialCatalog = item.DatabaseName
                };

                using (var connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();

                    try
                    {
                        // COL_LENGTH returns NULL when the table or the column does not exist, so
                        // this yields 0 instead of raising an error on databases without that
                        // column.
                        using (var command = new SqlCommand(
                            @"
SELECT CASE WHEN COL_LENGTH(N'dbo.tblCompany', N'strCoSerial') IS NULL THEN 0 ELSE 1 END;",
                            connection))
                        {
                            item.HasCloudRegistrationColumns = Convert.ToInt32(command.ExecuteScalar()) == 1;
                        }

                        // Only strCoSerial is probed. If either cloud credential column is absent,
                        // the select below throws, and the catch marks the read as failed.
                        if (item.HasCloudRegistrationColumns)
                        {
                            using (var command = new SqlCommand(
                                @"
SELECT TOP (1)
       ISNULL([strCoSerial], N''),
       ISNULL([strCloudUsername], N''),
       ISNULL([strCloudPassword], N'')
FROM [dbo].[tblCompany];",
                                connection))
                            using (var reader = command.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    item.EncryptedCompanySerial = reader.GetString(0);
                                    item.EncryptedCloudUsername = reader.GetString(1);
                                    item.EncryptedCloudPassword = reader.GetString(2);
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // Only a failure in this block sets CloudRegistrationReadFailed. The name,
                        // year and version blocks below still run on the same open connection.
                        item.CloudRegistrationReadFailed = true;
                        AppendProblem(item, exception);
                    }

                    try
                    {
                        using (var command = new SqlCommand(
                            @"
SELECT TOP (1) [strName], [dteYearStarts], [dteYearEnds]
FROM [dbo].[tblCompany];",
                            connection))
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                item.CompanyName = reader.IsDBNull(0) ? string.Empty : reader.GetString(0);
                                // A NULL year date becomes null rather than DateTime.MinValue, so
                                // callers can tell a missing date from a real one.
                                item.CurrentYearStart = reader.IsDBNull(1) ? (DateTime?)null : reader.GetDateTime(1);
                                item.CurrentYearEnd = reader.IsDBNull(2) ? (DateTime?)null : reader.GetDateTime(2);
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        AppendProblem(item, exception);
                    }

                    try
                    {
                        // SELECT * is read by position: column 0 is the version, column 2 the
                        // product year and column 4 the edition. The FieldCount checks keep
                        // narrower tables from throwing.
                        using (var command = new SqlCommand("SELECT TOP (1) * FROM [dbo].[tblVersion];", connection))
                        using (var reader = command.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                item.DatabaseVersion = reader.IsDBNull(0) ? (int?)null : Convert.ToInt32(reader.GetValue(0));
                                item.ProductYear = reader.FieldCount > 2 && !reader.IsDBNull(2)
                                    ? Convert.ToInt32(reader.GetValue(2))
                                    : (int?)null;
                                // The edition is read only when the version is at least 31. For
                                // example, a version of 30 gives a null edition even when column 4
                                // exists. A null version gives a null edition too, because the
                                // lifted comparison with 31 is false.
                                item.ProductEdition = item.DatabaseVersion >= 31 && reader.FieldCount > 4 && !reader.IsDBNull(4)
                                    ? Convert.ToInt32(reader.GetValue(4))
                                    : (int?)null;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        AppendProblem(item, exception);
                    }
                }
            }
            catch (Exception exception)
            {
                item.CloudRegistrationReadFailed = true;
                AppendProblem(item, exception);
            }
        }

        private static void AppendProblem(DiscoveredCompanyDatabase item, Exception exception)
        {
            // Messages are joined with a single space. A first failure "A" followed by "B" leaves
            // ReadProblem as "A B".
            if (string.IsNullOrEmpty(item.ReadProblem))
                item.ReadProblem = exception.Message;
            else
                item.ReadProblem += " " + exception.Message;
        }

        /// <summary>
        /// The user_access column in sys.databases is tinyint, so it is read as a byte and widened
        /// to int. A null record throws before any read.
        /// </summary>
        internal static int ReadUserAccessStatus(IDataRecord record, int ordinal)
        {
            if (record == null)
                throw new ArgumentNullException("record");

            return record.GetByte(ordinal);
        }
    }
}
