/*
 * Looks up company users through two stored procedures, each call on its own SqlConnection. One
 * procedure returns a user count; the other returns a single user row that is mapped into a
 * CompanyUserAccount. Fields in that row are found by name, accepting either of two spellings
 * each, so a missing or NULL column gives an empty string or false instead of an error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Models.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;

namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    public sealed class CompanyAuthenticationRepository : ICompanyAuthenticationRepository
    {
        public async Task<int> GetUserCountAsync(
            string connectionString,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = StoredProcedure(connection, "GetUserCountData"))
            {
                // Opening after the command is built is fine, because constructing the command
                // only binds it to the connection. A null scalar, such as from an empty result,
                // converts to 0.
                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                return Convert.ToInt32(
                    await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false));
            }
        }

        /// <summary>
        /// Returns null when the procedure yields no row. SingleRow asks the provider for only the
        /// first row, so any further rows are ignored.
        /// </summary>
        public async Task<CompanyUserAccount> GetUserAsync(
            string connectionString,
            string userName,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = StoredProcedure(connection, "UserDataByUserName"))
            {
                command.Parameters.AddWithValue("@UserName", userName);
                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                using (var reader = await command.ExecuteReaderAsync(
                    CommandBehavior.SingleRow,
                    cancellationToken).ConfigureAwait(false))
                {
                    if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
                    {
                        return null;
                    }

                    // Each field accepts the short column name or the prefixed one. PasswordHash
                    // is copied as stored, with no checking here.
                    return new CompanyUserAccount
                    {
                        UserName = ReadString(reader, "UserName", "strUserName"),
                        PasswordHash = ReadString(reader, "Password", "strPassword"),
                        DefaultLanguage = ReadString(reader, "DefaultLanguage", "strDefaultLanguage"),
                        IsLockedOut = ReadBoolean(reader, "IsLockedOut", "bitIsLockedOut"),
                        MustChangePassword = ReadBoolean(reader, "IsMustChange", "bitMustChange")
                    };
                }
            }
        }

        /// <summary>
        /// Gives both lookups the stored-procedure command type and a 30-second timeout.
        /// </summary>
        private static SqlCommand StoredProcedure(SqlConnection connection, string name)
        {
            return new SqlCommand(name, connection)
            {
                CommandType = CommandType.StoredProcedure,
                CommandTimeout = 30
            };
        }

        /// <summary>
        /// A missing column and a NULL value both become an empty string, so callers cannot tell
        /// them apart.
        /// </summary>
        private static string ReadString(IDataRecord record, params string[] names)
        {
            int ordinal = FindOrdinal(record, names);
            if (ordinal < 0 || record.IsDBNull(ordinal))
            {
                return string.Empty;
            }

            return Convert.ToString(record.GetValue(ordinal));
        }

        /// <summary>
        /// Returns true only for a present, non-NULL value that converts to true, such as bit 1. A
        /// missing column counts as false.
        /// </summary>
        private static bool ReadBoolean(IDataRecord record, params string[] names)
        {
            int ordinal = FindOrdinal(record, names);
            return ordinal >= 0 && !record.IsDBNull(ordinal) && Convert.ToBoolean(record.GetValue(ordinal));
        }

        /// <summary>
        /// Scans the columns in result order and tries every candidate name against each one,
        /// ignoring case. The earliest matching column wins, even when a later column matches a
        /// name listed first. Returns -1 when nothing matches.
        /// </summary>
        private static int FindOrdinal(IDataRecord record, params string[] names)
        {
            for (int i = 0; i < record.FieldCount; i++)
            {
                foreach (string name in names)
                {
                    if (string.Equals(record.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        private static PlatformNotSupportedException Unsupported()
        {
            return new PlatformNotSupportedException(
                "Legacy company authentication is available only in the .NET Framework application.");
        }
    }
}
