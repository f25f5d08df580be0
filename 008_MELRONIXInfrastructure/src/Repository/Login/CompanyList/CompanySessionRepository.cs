/*
 * Tracks per-user login sessions in a company database through stored procedures, and reads
 * licence details from a product-settings type loaded by reflection. Each session method opens its
 * own SqlConnection from the caller's connection string and builds its command through
 * CreateStoredProcedure. A null install key is sent to the database as an empty string.
 * GetProductInfoAsync uses no database connection. It reads the install key and licensed user
 * count from the settings object, and its InstallKey and IsOfflinePosOnly values have the same
 * shape as the parameters that GetActiveSessionCountAsync and CreateSessionAsync take.
 */
namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    public sealed class CompanySessionRepository : MELRONIX.Domain.Repositories.Login.CompanyList.ICompanySessionRepository
    {
        public System.Threading.Tasks.Task<bool> HasActiveSessionAsync(string connectionString, string userName, string installKey, System.Threading.CancellationToken cancellationToken = default)
        {
            // Cancellation is checked only before work starts. The open and read below run
            // synchronously, and the finished answer is wrapped in a completed task.
            cancellationToken.ThrowIfCancellationRequested();
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            using var command = CreateStoredProcedure(connection, "GetUserSessionListByUserName");
            command.Parameters.AddWithValue("@UserName", userName);
            command.Parameters.AddWithValue("@InstallKey", installKey ?? string.Empty);
            connection.Open();
            // SingleRow limits the read to at most one row. The result is true when the procedure
            // returns any row for this user and install key, and false when its result is empty.
            using var reader = command.ExecuteReader(System.Data.CommandBehavior.SingleRow);
            return System.Threading.Tasks.Task.FromResult(reader.Read());
        }

        public async System.Threading.Tasks.Task<int> GetActiveSessionCountAsync(string connectionString, bool isOfflinePosOnly, string installKey, System.Threading.CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            using var command = CreateStoredProcedure(connection, "GetUserSessionCount");
            command.Parameters.AddWithValue("@IsOfflinePOSOnly", isOfflinePosOnly);
            command.Parameters.AddWithValue("@InstallKey", installKey ?? string.Empty);
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            // If the procedure returns no rows, ExecuteScalarAsync yields null and Convert.ToInt32
            // turns that into 0.
            return System.Convert.ToInt32(await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false));
        }

        public System.Threading.Tasks.Task<MELRONIX.Domain.Persistence.Login.CompanyList.CompanySessionProductInfo> GetProductInfoAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var product = CreateLegacyProduct();
            // Convert.ToString of a null result gives null, so the ?? turns a missing key into an
            // empty string; the length check further down relies on a non-null string.
            var installKey = System.Convert.ToString(Invoke(product, "GetInstallKey")) ?? string.Empty;
            int? count = null;
            // With an empty install key the user-count lookup is skipped and LicensedUserCount
            // stays null, which is distinct from a licensed count of zero.
            if (!string.IsNullOrEmpty(installKey))
            {
                var table = (System.Data.DataTable)Invoke(product, "GetUserCount", installKey);
                // Only the first row's LicensedUserCount column is read. An empty table, or a
                // table without that column, also leaves the count null.
                if (table.Rows.Count > 0 && table.Columns.Contains("LicensedUserCount"))
                {
                    count = System.Convert.ToInt32(table.Rows[0]["LicensedUserCount"]);
                }
            }

            // The second character decides the offline flag. For a key such as "XO12",
            // Substring(1, 1) is "O", so the flag is true. Keys shorter than two characters give
            // false.
            var offline = installKey.Length > 1 && string.Equals(installKey.Substring(1, 1), "O", System.StringComparison.OrdinalIgnoreCase);
            return System.Threading.Tasks.Task.FromResult(new MELRONIX.Domain.Persistence.Login.CompanyList.CompanySessionProductInfo
            {
                InstallKey = installKey,
                IsOfflinePosOnly = offline,
                LicensedUserCount = count
            });
        }

        public async System.Threading.Tasks.Task CreateSessionAsync(string connectionString, string userName, System.Guid sessionId, bool isOfflinePosOnly, string installKey, System.Threading.CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            // Adds one session row holding the user name, the given session id, the offline flag
            // and the install key. Nothing is read back.
            using var command = CreateStoredProcedure(connection, "InsertNewUserSession");
            command.Parameters.AddWithValue("@UserName", userName);
            command.Parameters.AddWithValue("@SessionID", sessionId);
            command.Parameters.AddWithValue("@IsOfflinePOSOnly", isOfflinePosOnly);
            command.Parameters.AddWithValue("@InstallKey", installKey ?? string.Empty);
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// All deletions share one open connection and run one after another, one procedure call
        /// per user name. An empty collection opens the connection and deletes nothing.
        /// Cancellation is checked before each name, so rows already deleted stay deleted if it
        /// stops partway.
        /// </summary>
        public async System.Threading.Tasks.Task DeleteSessionsAsync(string connectionString, System.Collections.Generic.IReadOnlyCollection<string> userNames, System.Threading.CancellationToken cancellationToken = default)
        {
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            foreach (var userName in userNames)
            {
                cancellationToken.ThrowIfCancellationRequested();
                using var command = CreateStoredProcedure(connection, "DeleteExistingUserSession");
                command.Parameters.AddWithValue("@UserName", userName);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Every command built here is a stored-procedure call with a 30-second timeout, bound to
        /// the given connection. The caller disposes both the command and the connection.
        /// </summary>
        private static System.Data.SqlClient.SqlCommand CreateStoredProcedure(System.Data.SqlClient.SqlConnection connection, string name)
            => new(name, connection) { CommandType = System.Data.CommandType.StoredProcedure, CommandTimeout = 30 };

        private static object CreateLegacyProduct()
        {
            // The settings type is resolved by assembly-qualified name at run time. With
            // throwOnError, a missing assembly or type throws here instead of returning null.
            var productType = System.Type.GetType("NorreLio.Obberen.Common.Settings.clProdSet, NorreLio.Obberen.Common.Settings", throwOnError: true)!;
            var applicationType = productType.GetNestedType("PalladiumApplication", System.Reflection.BindingFlags.Public)!;
            // The constructor takes a value of the nested PalladiumApplication enum, parsed from a
            // fixed member name. Enum.Parse throws if no member has that name.
            var application = System.Enum.Parse(applicationType, "Premium2024");
            return System.Activator.CreateInstance(productType, application)!;
        }

        private static object? Invoke(object target, string methodName, params object?[] arguments)
        {
            // Looks up a public instance method by name alone. GetMethod throws
            // AmbiguousMatchException if the type has several overloads with that name.
            var method = target.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            if (method is null) throw new System.MissingMethodException(target.GetType().FullName, methodName);
            return method.Invoke(target, arguments);
        }

        private static System.PlatformNotSupportedException Unsupported()
            => new("Legacy company-session integration is available only in the .NET Framework application.");
    }
}
