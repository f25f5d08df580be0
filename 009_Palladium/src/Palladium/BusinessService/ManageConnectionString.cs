/*
 * Builds the SQL Server connection string the services use. It tries the given database name, then
 * the web session, then app settings, then a process-wide current string. ConnectionString builds
 * a string from the encrypted DBServer, DBUserID and DBPassword app settings, decrypted with the
 * shared ownership key. GetDBName and GetOfflinePOSServerConnectionInfo parse whatever
 * GetConnection returns. SetConnectionString copies the current string from mSysVariables into
 * SystemVariables, the shared value GetConnection falls back on when no database name resolves.
 */
using System;
using System.Configuration;
using System.Text;
using System.Web;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Settings;
using System.Data.SqlClient;
using Palladium.Entities;
using System.Security.Cryptography;

namespace Palladium.BusinessService
{
    public class ManageConnectionString
    {
        /// <summary>
        /// Per-user application data path ending in a Palladium subfolder with a trailing
        /// backslash. Set only in the constructor.
        /// </summary>
        private string directory { get; set; }

        public ManageConnectionString()
        {
            directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + @"\Palladium\";
        }

        public void SetConnectionString()
        {
            // A null or empty value in mSysVariables leaves the SystemVariables string unchanged
            // instead of clearing it.
            if (!String.IsNullOrEmpty(mSysVariables.PL_CurrentConnectionString))
            {
                SystemVariables.PL_CurrentConnectionString = mSysVariables.PL_CurrentConnectionString;
            }
        }

        /// <summary>
        /// Resolution order: the explicit databaseName, then Session["dbName"], then the DBName app
        /// setting, then SystemVariables.PL_CurrentConnectionString. Any exception in the first
        /// three steps is swallowed and falls through to the next block, except when databaseName
        /// was given, in which case it is rethrown. When no current string is
        /// set, a hybrid application throws, and the catch below turns that into the fallback string
        /// (FallbackDB* app settings) with MultipleActiveResultSets.
        /// </summary>
        public string GetConnection(string databaseName = "")
        {
            try
            {
                if (!string.IsNullOrEmpty(databaseName))
                {
                    return ConnectionString(databaseName);
                }
                else
                {
                    string localDbName = string.Empty;
                    HttpContext context = HttpContext.Current;
                    // The session must hold at least one key, so an empty session is skipped and
                    // the app setting is tried instead. Convert.ToString turns a missing key into
                    // an empty string rather than throwing.
                    if (context != null && context.ApplicationInstance.Session != null && context.ApplicationInstance.Session.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(Convert.ToString(context.ApplicationInstance.Session["dbName"])))
                        {
                            localDbName = context.ApplicationInstance.Session["dbName"].ToString();
                        }
                    }

                    if (string.IsNullOrEmpty(localDbName))
                    {
                        localDbName = ConfigurationManager.AppSettings["DBName"];
                    }

                    if (!string.IsNullOrEmpty(localDbName))
                    {
                        return ConnectionString(localDbName);
                    }
                }
                
            }
            catch
            {
                if (!string.IsNullOrEmpty(databaseName))
                {
                    throw;
                }
            }

            try
            {
                if (!string.IsNullOrEmpty(SystemVariables.PL_CurrentConnectionString))
                {
                    // MultipleActiveResultSets is appended only when the text lacks that key. For
                    // example, "data source=S;initial catalog=D" becomes "data source=S;initial
                    // catalog=D;MultipleActiveResultSets=True;". The check is a case-sensitive
                    // substring test.
                    if (!SystemVariables.PL_CurrentConnectionString.Contains("MultipleActiveResultSets"))
                    {
                        return SystemVariables.PL_CurrentConnectionString + @";MultipleActiveResultSets=True;";
                    }
                    else
                    {
                        return SystemVariables.PL_CurrentConnectionString;
                    }
                }
                else
                {
                    // A non-hybrid application with no current string gets the fallback string
                    // without MultipleActiveResultSets, and with a different App value from the
                    // string built in the catch block.
                    if (!SystemVariables.IsHybridApplication)
                    {
                        return @"data source=" + ConfigurationManager.AppSettings["FallbackDBServer"] + @";initial catalog=mivezaSampleEnterprise;persist security info=True;user id=" + ConfigurationManager.AppSettings["FallbackDBUserID"] + @";password=" + ConfigurationManager.AppSettings["FallbackDBPassword"] + @";App=Obberen";
                    }
                    else
                    {
                        throw new Exception("Connection string not established"); 
                    }
                   
                }

            }
            catch (Exception)
            {
                return @"data source=" + ConfigurationManager.AppSettings["FallbackDBServer"] + @";initial catalog=mivezaSampleEnterprise;persist security info=True;user id=" + ConfigurationManager.AppSettings["FallbackDBUserID"] + @";password=" + ConfigurationManager.AppSettings["FallbackDBPassword"] + @";MultipleActiveResultSets=True;App=EntityFramework";
            }
        }

        public string GetDBName()
        {
            // SqlConnectionStringBuilder throws ArgumentException on a malformed string. The
            // catalog is taken from whichever source GetConnection resolved.
            var sb = new SqlConnectionStringBuilder(GetConnection());
            return sb.InitialCatalog;
        }

        public SqlConnectionStringBuilder GetOfflinePOSServerConnectionInfo()
        {
            return new SqlConnectionStringBuilder(GetConnection());
        }

        /// <summary>
        /// Emits these keys in order: data source, initial catalog, persist security info, user id,
        /// password, MultipleActiveResultSets=True, Timeout=100 and App. dbName is inserted exactly
        /// as given. Server, user and password are decrypted with
        /// SystemVariables.PL_EncryptKeyOwnership, so that key must be set before this is called.
        /// </summary>
        public static string ConnectionString(string dbName)
        {
            var sb = new StringBuilder();
            // Data Source
            sb.Append(@"data source=" + EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBServer"],
                SystemVariables.PL_EncryptKeyOwnership) + ";");
            // Initial CataLog
            sb.Append(@"initial catalog=" + dbName + ";");
            // Persist Security Info:
            sb.Append(@"persist security info=True;");
            // User ID
            sb.Append(@"user id=" + EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBUserID"],
                SystemVariables.PL_EncryptKeyOwnership) + ";password=" + EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBPassword"],
                SystemVariables.PL_EncryptKeyOwnership) + ";");

            // MultipleActiveResultSets
            sb.Append(@"MultipleActiveResultSets=True;");

            // Timeout
            sb.Append(@"Timeout=100;");

            // App
            sb.Append(@"App=ObberenEnterprise");

            return sb.ToString();
        }
    }
}
