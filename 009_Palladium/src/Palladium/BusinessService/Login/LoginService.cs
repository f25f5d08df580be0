/*
 * Handles sign-in, licence checks and database discovery. Passwords are hashed, then checked
 * through stored procedures run on a DbContext held by the base service. Each three-table result
 * set is merged into one user-and-company record per user, and web store logins also get an
 * encrypted token. Other methods open raw SQL connections built from app settings. They list
 * databases whose names start with "miveza", read each one's version table and user count, and
 * either pick the highest-versioned database or describe every database for display. Methods on
 * _dBContext set ProcedureName first and, when they send parameters, call CreateParameters before
 * AddParameters.
 */
#region USING DIRECTIVES

using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Login;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.Configuration;

#endregion

namespace Palladium.BusinessService.Login
{
    /// <summary>
    /// Gets _dBContext, manageConnectionString and ApiVersion from BaseService. Calls on one
    /// instance overwrite the same context's procedure name and parameter list, so two calls on a
    /// shared instance are not independent.
    /// </summary>
    public class LoginService : BaseService
    {
        /// <summary>
        /// Replaced with a new connection by each of the two scalar-query methods.
        /// GetHighestVersionDbName and GetPalladiumCompanyDbList declare their own local con, which
        /// hides this field.
        /// </summary>
        private SqlConnection con;
        /// <summary>
        /// Passes isFromAdoNet to the base constructor unchanged; the base class decides what it
        /// affects.
        /// </summary>
        public LoginService(bool isFromAdoNet = false) : base(isFromAdoNet)
        {
        }

        /// <summary>
        /// Computes nothing; returns the value set up by the base service.
        /// </summary>
        public int GetAPIVersion()
        {
            return ApiVersion;
        }

        /// <summary>
        /// To encode given password using SHA384 algorithm
        /// </summary>
        /// <param name="password">Password to be encoded</param>
        /// <returns>Encoded string</returns>
        public string EncodePassword(string password)
        {
            // A null or empty password yields an empty string instead of a hash, so PasswordMatch
            // treats an empty input as equal to a stored empty string.
            if (!string.IsNullOrEmpty(password))
            {
                //Encrypt using 384 Algorithm
                byte[] bytPassword = new UnicodeEncoding().GetBytes(password);
                // UnicodeEncoding is UTF-16 little-endian with two bytes per character, so "ab" is
                // hashed as four bytes. The same text encoded another way would give a different
                // hash and fail to match stored values.
                System.Security.Cryptography.SHA384Managed SHA384Hasher = new System.Security.Cryptography.SHA384Managed();
                // SHA-384 produces 48 bytes, which Base64 turns into exactly 64 characters with no
                // padding, so every non-empty password maps to a 64-character string.
                return Convert.ToBase64String(SHA384Hasher.ComputeHash(bytPassword));
            }
            return string.Empty;
        }

        /// <summary>
        /// To get user Details by passing the user name
        /// </summary>
        /// <param name="userName">user name of the user</param>
        /// <returns>List of column values of the user</returns>
        public UserEntity GetUserDataByUserName(string userName)
        {
            try
            {
                // The procedure name must be set before CreateParameters and AddParameters,
                // because the execute call reads both from the shared context.
                _dBContext.ProcedureName = "UserDataByUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                // Rows map to UserEntity and only the first is kept; when no user matches, the
                // method returns null rather than throwing.
                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To get list of all databases on the server
        /// </summary>
        /// <returns></returns>
        public List<DatabaseEntity> GetAllDatabases()
        {
            // The catch only rethrows, so every exception reaches the caller unchanged.
            try
            {
                _dBContext.ProcedureName = "GetAllDatabases";
                // Sends no parameters. ToList materialises the rows, so an empty result gives an
                // empty list.
                return _dBContext.ExecWithStoreProcedure<DatabaseEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To get list of all databases on the server like 'miveza%'
        /// </summary>
        /// <returns></returns>
        public List<GetAllGalsaVikEntity> GetAllGalsaVik()
        {
            try
            {
                // Differs from GetAllDatabases only in the procedure name and the entity the rows
                // map to.
                _dBContext.ProcedureName = "GetAllDatabasesLikeMiveza";
                return _dBContext.ExecWithStoreProcedure<GetAllGalsaVikEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To Check Company Details Exists
        /// </summary>
        /// <param name="dBContext"></param>
        /// <returns></returns>
        public bool CompanyDetailsExists(DbContext dBContext)
        {
            try
            {
                // Runs on the context the caller passes in, not on _dBContext, so the check can
                // target any database the caller has connected to.
                dBContext.ProcedureName = "CompanyDetailsExists";
                // FirstOrDefault on bool gives false when no row comes back, so a missing row and
                // an explicit false look the same.
                return dBContext.ExecWithStoreProcedure<bool>(dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To get user Details by passing the user name
        /// </summary>
        /// <param name="userName">user name of the user</param>
        /// <returns>List of column values of the user</returns>
        public UserEntity GetUserDataByUserName(string userName, DbContext dBContext)
        {
            try
            {
                // Same steps as the single-argument overload, but on the passed context;
                // _dBContext keeps its procedure and parameters.
                dBContext.ProcedureName = "UserDataByUserName";
                dBContext.CreateParameters();
                dBContext.AddParameters("UserName", userName);
                return dBContext.ExecWithStoreProcedure<UserEntity>(dBContext.GetExecuteSqlCommand(), dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///  Authenticates the user and returns the companies the user belongs to
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <param name="dbName"></param>
        /// <param name="SQLUserName"></param>
        /// <param name="blnFromAPI"></param>
        /// <returns></returns>
        public List<UserCompanyEntity> AuthenticateUser(string userName, string password, string dbName = "", string SQLUserName = "", bool blnFromAPI = false)
        {
            try
            {
                // The service is rebound to dbName before the arguments are checked, so even a
                // call that then throws leaves _dBContext pointing at that database. The default
                // "" goes to GetConnection as is.
                this.manageConnectionString = new ManageConnectionString();
                _dBContext = new DbContext(this.manageConnectionString.GetConnection(dbName));
                // Both values must be non-null and non-empty; whitespace-only text passes this
                // check. Otherwise a plain Exception with a fixed message is thrown.
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                {
                    List<UserCompanyEntity> userValid = new List<UserCompanyEntity>();
                    //Check the validity of the user name and Password
                    string pass = this.EncodePassword(password);
                    // The SHA-384 hash, not the plain password, is sent to the procedure, so the
                    // database compares hashes.
                    DataSet dataSet = this.ValidateUser(userName, pass, SQLUserName, blnFromAPI);
                    if (dataSet != null)
                    {
                        // Anything other than exactly three tables, such as a failed login
                        // returning fewer, yields an empty list instead of an error.
                        if (dataSet.Tables.Count == 3)
                        {
                            // Table order is fixed by the procedure: companies first, then
                            // versions, then users.
                            List<CompanyDetails> _companies = CommonFunctions.ToListof<CompanyDetails>(dataSet.Tables[0]);
                            List<VersionEntity> _versions = CommonFunctions.ToListof<VersionEntity>(dataSet.Tables[1]);
                            List<UserEntity> users = CommonFunctions.ToListof<UserEntity>(dataSet.Tables[2]);

                            if (users != null)
                            {
                                // One entry per user row. Each user is joined to its company and
                                // version by CompanyId.
                                foreach (var user in users)
                                {
                                    UserCompanyEntity ucEntity = new UserCompanyEntity();
                                    ucEntity.UserDetails = user;
                                    var x1 = _companies.Where(x => x.CompanyId == user.CompanyId).FirstOrDefault();
                                    // With no matching company, the company fields keep their
                                    // defaults but the entry is still added. For example, users
                                    // with CompanyId 5 and 7 and a company row for 5 only give two
                                    // entries, the second with no company name.
                                    if (x1 != null)
                                    {
                                        ucEntity.CompanyName = x1.CompanyName;
                                        ucEntity.DatabaseName = x1.DatabaseName;
                                        ucEntity.LYStarted = x1.LYStarted;
                                        ucEntity.LYEnded = x1.LYEnded;
                                        ucEntity.YearStarts = x1.YearStarts;
                                        ucEntity.YearEnds = x1.YearEnds;
                                        ucEntity.CompanyImage = x1.CompanyImage;
                                    }
                                    // Null when no version row carries the user's CompanyId.
                                    ucEntity.VersionDetails = _versions.Where(x => x.CompanyId == user.CompanyId).FirstOrDefault();
                                    userValid.Add(ucEntity);
                                }
                            }
                        }
                    }
                    return userValid;
                }
                else
                {
                    throw new Exception("Null or Empty Parameters");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Validates the user name and password
        /// </summary>
        /// <param name="userName">user name</param>
        /// <param name="password">password</param>
        /// <returns>List of column values of the user</returns>
        public DataSet ValidateUser(string userName, string password, string SQLUserName = "", bool blnFromAPI = false)
        {
            try
            {
                // blnFromAPI selects "ValidateUser"; any other call uses the tracking variant of
                // the procedure.
                _dBContext.ProcedureName = blnFromAPI ? "ValidateUser" : "ValidateUserTrackingLogin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                // The password is sent exactly as given. AuthenticateUser hashes it first, so
                // direct callers must pass the hash themselves.
                _dBContext.AddParameters("Password", password);
                // SQLUserName is added only when non-empty, so otherwise the procedure receives no
                // such parameter.
                if (!string.IsNullOrEmpty(SQLUserName))
                {
                    _dBContext.AddParameters("SQLUserName", SQLUserName);
                }

                // A DataSet is returned so the caller can read several result sets; the procedure
                // name and parameters are passed directly instead of through GetExecuteSqlCommand.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// To Get database version of the given database
        /// </summary>
        /// <param name="dbName">Database Name</param>
        /// <returns>Database Version</returns>
        public int GetHighestDbVersion(string dbName, string conStr)
        {
            // Uses a fresh connection to conStr each call and stores it in the shared field.
            con = new SqlConnection(conStr);
            try
            {
                // The name is bracket-quoted with any "]" doubled, so a]b becomes [a]]b].
                // ExecuteScalar returns intVersion from the first row returned, and the query
                // applies no ordering.
                SqlCommand cmdSelect = new SqlCommand("select intVersion from [" + dbName.Replace("]", "]]") + "].[dbo].tblVersion", con);
                con.Open();
                object _DbVersion = cmdSelect.ExecuteScalar();
                // Null means the table has no rows; that gives 0.
                if (_DbVersion != null)
                    return Convert.ToInt32(_DbVersion);
                else
                    return 0;
            }
            catch
            {
                return 0;
            }
            finally
            {
                // Runs on every path, including the early returns from the try block.
                con.Close();
            }
        }

        /// <summary>
        /// To Get database useralias count
        /// </summary>
        /// <param name="dbName">Database Name</param>
        /// <returns>Database Version</returns>
        public int GetHighestDbVersionUserCount(string dbName, string conStr)
        {
            con = new SqlConnection(conStr);
            try
            {
                // Uses the same quoting as the version query. COUNT(*) always returns one row, so
                // 0 means an empty tblUsers or a caught failure.
                SqlCommand cmdSelect = new SqlCommand("select COUNT(*) AS UserCount from [" + dbName.Replace("]", "]]") + "].[dbo].tblUsers", con);
                con.Open();
                object _DbVersion = cmdSelect.ExecuteScalar();
                if (_DbVersion != null)
                    return Convert.ToInt32(_DbVersion);
                else
                    return 0;
            }
            catch
            {
                // Any failure reads as zero users, which makes GetHighestVersionDbName leave that
                // database out.
                return 0;
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// To get the database with the highest version on the server
        /// </summary>
        /// <returns>Database Name</returns>
        public string GetHighestVersionDbName(string sqlUserName = null)
        {
            string dbName = string.Empty;
            // Server, login and password are stored encrypted in app settings and decrypted with
            // the key from SystemVariables; any decryption failure is raised here, outside the try
            // block.
            string server = EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBServer"], SystemVariables.PL_EncryptKeyOwnership);
            string userName = EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBUserID"], SystemVariables.PL_EncryptKeyOwnership);
            string password = EncryptionHelper.DecryptString(ConfigurationManager.AppSettings["DBPassword"], SystemVariables.PL_EncryptKeyOwnership);
            // No initial catalog is given, so queries reach other databases only through qualified
            // names such as master.dbo.
            string conStr = $"Data Source={server};persist security info=True;User ID={userName};Password={password};MultipleActiveResultSets=True;App=EntityFramework";
            using (var con = new SqlConnection(conStr))
            {
                try
                {
                    // Lists only databases whose names start with "miveza" and that the configured
                    // login can access.
                    var getDbQuery = @"SELECT [name] FROM master.dbo.sysdatabases WHERE HAS_DBACCESS(name) = 1 AND name LIKE 'miveza%'";

                    if (!string.IsNullOrEmpty(sqlUserName))
                    {
                        // With sqlUserName set, the SELECT runs while impersonating that login and
                        // then reverts. The list then reflects that login's access, and the name
                        // is sent as a parameter.
                        getDbQuery = "EXECUTE AS LOGIN = @SqlUserName; " + "SELECT" +
                                        " [name] " +
                                        "FROM MASTER.sys.databases " +
                                        "WHERE HAS_DBACCESS([name]) = 1 AND name LIKE 'miveza%' " + "REVERT;";
                    }

                    using (SqlCommand cmd = new SqlCommand(getDbQuery, con))
                    {
                        if (!string.IsNullOrEmpty(sqlUserName))
                        {
                            cmd.Parameters.AddWithValue("@SqlUserName", sqlUserName);
                        }
                        // Opened before Fill; the adapter uses the open connection and leaves it
                        // open.
                        con.Open();

                        DataTable dataTable = new DataTable();

                        using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                        {
                            da.Fill(dataTable);
                        }

                        if (dataTable.Rows.Count > 0)
                        {
                            Dictionary<string, int> dbVersionDictinary = new Dictionary<string, int>();
                            // Each candidate costs two extra connections, one for the version and
                            // one for the user count, so ten databases open twenty more
                            // connections.
                            foreach (DataRow dr in dataTable.Rows)
                            {
                                string dbCheck = Convert.ToString(dr[0]);
                                var dbVersion = GetHighestDbVersion(dbCheck, conStr);
                                var userCount = GetHighestDbVersionUserCount(dbCheck, conStr);

                                // A database is dropped when its user count is zero or the count
                                // query failed.
                                if (userCount > 0) //add only those that have a user count
                                    dbVersionDictinary.Add(dbCheck, dbVersion);
                            }

                            // The highest version wins. OrderByDescending keeps the original order
                            // on ties, so {a:30, b:32, c:32} gives b. An empty dictionary yields a
                            // default pair whose Key is null, so dbName becomes null.
                            dbName = dbVersionDictinary
                                            .OrderByDescending(key => key.Value).FirstOrDefault().Key;
                            // Written only when the listing returned rows; otherwise dbName stays
                            // empty and the setting is untouched.
                            ConfigurationManager.AppSettings["dbName"] = dbName;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in listing, querying or storing is wrapped in a new Exception
                    // with a fixed message, with the cause kept as InnerException.
                    throw new Exception("Error while retrieving the highest version database name.", ex);
                }
            }
            // Returns "" when no database was listed and null when some were listed but none had
            // users.
            return dbName;
        }

        /// <summary>
        /// To compare encoded password with the encoded password passed
        /// </summary>
        /// <param name="password">New Password (without encoding)</param>
        /// <param name="password2">Password already stored in database (Encoded)</param>
        /// <returns>True or False depending on whether the passwords match or not</returns>
        public bool PasswordMatch(string password, string password2)
        {
            // Only the first argument is hashed; the second must already be the stored hash.
            // string.Compare is culture-sensitive and case-sensitive here.
            if (string.Compare(this.EncodePassword(password), password2) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determinate if the mobile user has a valid licensed device, or if no license and therfore the user needs to be licensed.
        /// </summary>
        /// <param name="activeOnly">If the deviceKeys must be active or not.</param>
        /// <param name="deviceId">The Device id of the mobile user.</param>
        /// <param name="installKey">The Hardcoded InstallKey.</param>
        /// <param name="activationPassword">The Hardcoded Activation Password.</param>
        /// <param name="mobileDeviceName">The Device name of the mobile user.</param>
        /// <param name="productId">The product Id for MobiSales = 7.</param>
        /// <returns>Returns true or false.</returns>
        public bool ValidateMobiSalesLicense(string activeOnly, string deviceId, string installKey, string activationPassword, string mobileDeviceName, string productId, string mobileAppLicenseVersion)
        {
            try
            {
                // A blank deviceId skips licensing entirely and the method returns false.
                if (!string.IsNullOrWhiteSpace(deviceId))
                {
                    clProdSet clProdSet = null;
                    // Only the exact text "24.28.0" selects the Android V2 application; every
                    // other value, null included, selects the other one.
                    if (mobileAppLicenseVersion == "24.28.0")
                    {
                        // MobiSales license for Android v24.28.0
                        clProdSet = new clProdSet(clProdSet.PalladiumApplication.MobiSales_ANDROIDV2);
                    }
                    else
                    {
                        // Palladium Mobile Sales license for IOS
                        clProdSet = new clProdSet(clProdSet.PalladiumApplication.MobiSales);
                    }

                    if (clProdSet != null)
                    {
                        // Convert.ToBoolean accepts "true" or "false" in any case and turns null
                        // into false. Other text throws a FormatException, which the catch
                        // rethrows. The unused arguments are passed as empty strings or false,
                        // with the device name last.
                        string regFeedback = clProdSet.uPerformRegistration(Convert.ToBoolean(activeOnly), installKey, deviceId, productId, activationPassword,
                            string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty,
                             false, string.Empty, false, string.Empty, string.Empty, mobileDeviceName);
                        // Empty or null feedback means registration succeeded; any text is treated
                        // as failure and is not returned to the caller.
                        if (string.IsNullOrEmpty(regFeedback))
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return false;
        }

        /// <summary>
        /// Remove Mobisales License
        /// </summary>
        /// <param name="installKey"></param>
        /// <param name="HDDSerial"></param>
        /// <param name="ProductID"></param>
        /// <param name="MachineName"></param>
        /// <param name="VersionString"></param>
        /// <param name="mobileAppLicenseVersion"></param>
        /// <returns></returns>
        public bool RemoveMobiSalesLicense(string installKey, string HDDSerial, string ProductID, string MachineName, string VersionString, string mobileAppLicenseVersion)
        {
            try
            {
                // A blank HDDSerial returns false without attempting deactivation.
                if (!string.IsNullOrWhiteSpace(HDDSerial))
                {
                    clProdSet clProdSet = null;
                    // For "23.25.3" clProdSet stays null, so the method returns false and makes no
                    // deactivation call.
                    if (mobileAppLicenseVersion != "23.25.3") //If "23.25.3" then we will delete with DB call from mobile.
                    {
                        // Palladium Mobile Sales license for IOS
                        clProdSet = new clProdSet(clProdSet.PalladiumApplication.MobiSales);
                    }
                    if (clProdSet != null)
                    {
                        // mobileAppLicenseVersion is also passed through to the deactivation call.
                        string deactFeedback = clProdSet.PerformDeActivationMobile(installKey, HDDSerial, ProductID, MachineName, VersionString, mobileAppLicenseVersion);
                        // As with registration, only empty or null feedback counts as success.
                        if (string.IsNullOrEmpty(deactFeedback))
                            return true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            return false;
        }

        /// <summary>
        /// Rebinds _dBContext to dbName first, like AuthenticateUser. The password is not hashed
        /// here and goes to the procedure as received.
        /// </summary>
        public LoginResponse AuthenticateWebstoreUser(string userName, string password, string dbName, string SQLUserName)
        {
            try
            {
                this.manageConnectionString = new ManageConnectionString();
                _dBContext = new DbContext(this.manageConnectionString.GetConnection(dbName));
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
                {
                    LoginResponse ResponseObj = new LoginResponse();
                    List<UserCompanyEntity> userValid = new List<UserCompanyEntity>();
                    //Check the validity of the user name and Password
                    DataSet dataSet = this.ValidateWebstoreUser(userName, password, dbName, SQLUserName);
                    if (dataSet != null)
                    {
                        // When the count is not three, the LoginResponse created above is returned
                        // with its default property values.
                        if (dataSet.Tables.Count == 3)
                        {
                            List<CompanyDetails> _companies = CommonFunctions.ToListof<CompanyDetails>(dataSet.Tables[0]);
                            List<VersionEntity> _versions = CommonFunctions.ToListof<VersionEntity>(dataSet.Tables[1]);
                            List<UserEntity> users = CommonFunctions.ToListof<UserEntity>(dataSet.Tables[2]);

                            if (users != null)
                            {
                                foreach (var user in users)
                                {
                                    UserCompanyEntity ucEntity = new UserCompanyEntity();
                                    ucEntity.UserDetails = user;

                                    // Every user gets the first company row and the first version
                                    // row, whatever their CompanyId.
                                    var x1 = _companies.FirstOrDefault();
                                    if (x1 != null)
                                    {
                                        ucEntity.CompanyName = x1.CompanyName;
                                        ucEntity.DatabaseName = x1.DatabaseName;
                                        ucEntity.LYStarted = x1.LYStarted;
                                        ucEntity.LYEnded = x1.LYEnded;
                                        ucEntity.YearStarts = x1.YearStarts;
                                        ucEntity.YearEnds = x1.YearEnds;
                                        ucEntity.CompanyImage = x1.CompanyImage;
                                    }
                                    ucEntity.VersionDetails = _versions.FirstOrDefault();
                                    userValid.Add(ucEntity);
                                }
                            }

                            var token = string.Empty;
                            // A token is built only when at least one user entry exists; otherwise
                            // UserToken stays empty.
                            if (userValid != null && userValid.Count > 0)
                            {
                                var CurrentDate = DateTime.Now;
                                // Expiry is local time plus 60 minutes, so a login at 14:05 gives
                                // an ExpireDate of 15:05.
                                CurrentDate = CurrentDate.AddMinutes(60);
                                // Company, database and user name come from the first entry only.
                                // The UserToken is serialised to JSON and then encrypted by
                                // TokenSecurity.
                                token = TokenSecurity.Encrypt(Newtonsoft.Json.JsonConvert.SerializeObject(new UserToken() { CompanyName = userValid.FirstOrDefault().CompanyName, DatabaseName = userValid.FirstOrDefault().DatabaseName, UserName = userValid.FirstOrDefault().UserDetails.UserName, ExpireDate = CurrentDate }));
                            }
                            ResponseObj = new LoginResponse { UserCompanyEntitys = userValid, UserToken = token };
                        }
                    }
                    return ResponseObj;
                }
                else
                {
                    throw new Exception("Null or Empty Parameters");
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        public DataSet ValidateWebstoreUser(string userName, string password, string dbName, string SQLUserName)
        {
            try
            {
                _dBContext.ProcedureName = "ValidateWebstoreUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Password", password);
                _dBContext.AddParameters("DatabaseName", dbName);
                // All four parameters are always sent, including empty strings; the password is
                // passed unhashed.
                _dBContext.AddParameters("SQLUserName", SQLUserName);

                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public List<CompanyDetailsEntity> GetPalladiumCompanyDbList(string sqlUserName = null)
        {
            var palList = new List<CompanyDetailsEntity>();
            var getDbQuery = String.Empty;
            // Read from web.config under lowercase keys and used as plain text, unlike the
            // encrypted values in GetHighestVersionDbName.
            var dbserver = WebConfigurationManager.AppSettings["dbserver"];
            var dbuserid = WebConfigurationManager.AppSettings["dbuserid"];
            var dbpassword = WebConfigurationManager.AppSettings["dbpassword"];
            string conStr = string.Format("Data Source={0};persist security info=True;User ID={1};Password={2};MultipleActiveResultSets=True;App=EntityFramework", dbserver, dbuserid, dbpassword);
            using (SqlConnection con = new SqlConnection(conStr))
            {
                try
                {
                    // Lists only online, writable, non-standby databases starting with "miveza"
                    // that are accessible. Impersonation applies when sqlUserName is given.
                    if (!string.IsNullOrEmpty(sqlUserName))
                    {
                        getDbQuery = "EXECUTE AS LOGIN = @SqlUserName SELECT [name],user_access FROM MASTER.sys.databases " +
                       "WHERE is_in_standby = 0 AND sys.databases.state = 0 AND is_read_only = 0 AND HAS_DBACCESS([name]) = 1 and name like 'miveza%' " + "REVERT";
                    }
                    else
                    {
                        getDbQuery = string.Format
                        (@"SELECT [name],user_access FROM MASTER.sys.databases " +
                       "WHERE is_in_standby = 0 AND sys.databases.state = 0 AND is_read_only = 0 AND HAS_DBACCESS([name]) = 1 AND name like 'miveza%'");
                    }
                    con.Open();
                    DataTable dtGalsaVik = new DataTable();
                    SqlDataAdapter da = new SqlDataAdapter(getDbQuery, con);
                    if (!string.IsNullOrEmpty(sqlUserName))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@SqlUserName", sqlUserName);
                    }
                    da.Fill(dtGalsaVik);
                    if (dtGalsaVik.Rows.Count > 0)
                    {
                        foreach (DataRow row in dtGalsaVik.Rows)
                        {
                            var dbEntity = new CompanyDetailsEntity();
                            // Re-opens the connection if an earlier step closed it.
                            if (con.State != ConnectionState.Open)
                                con.Open();
                            // Switches the same connection to each database in turn, so the
                            // unqualified names tblCompany and tblVersion resolve inside it.
                            con.ChangeDatabase(Convert.ToString(row[0]));
                            // This default stays when tblCompany has no rows.
                            dbEntity.CompanyType = "New Company"; //when the tblCompany->strName = BlankCompany
                            var getCompanyinfo = "SELECT strName, dteYearStarts, dteYearEnds" +
                                                        " FROM tblCompany";
                            using (SqlCommand cmd = new SqlCommand(getCompanyinfo, con))
                            {
                                using (SqlDataReader dr = cmd.ExecuteReader())
                                {
                                    if (dr.HasRows)
                                    {
                                        // If tblCompany has several rows, the last one read wins.
                                        // A NULL name or date makes the Get call throw.
                                        while (dr.Read())
                                        {
                                            dbEntity.CompanyType = dr.GetString(0);
                                            // Each date is shown as the full month name, a hyphen
                                            // and a four-digit year.
                                            dbEntity.CurrentPeriod = "Current Period: " + dr.GetDateTime(1).ToString("MMMM-yyyy")
                                                                       + " to " + dr.GetDateTime(2).ToString("MMMM-yyyy");
                                        }
                                    }
                                    dr.Close();
                                }
                            }

                            // The existing comment says the database name carries the company
                            // name; see ReturnCoNameWithoutPrefix.
                            dbEntity.CompanyName = ReturnCoNameWithoutPrefix(Convert.ToString(row[0])); //database name carries CO name now
                            // The numeric user_access value from sys.databases is stored as
                            // Status.
                            dbEntity.Status = Convert.ToInt32(row[1]);
                            dbEntity.DatabaseName = Convert.ToString(row[0]); //returning db name with prefix in case the coname is the same for some odd reason. 

                            //Get current version in the DB
                            #region  Get DB Version
                            var _outVersion = 2007; //Lowest DB Version is 2007
                            // Edition 9 is kept when tblVersion has no rows or only rows with a
                            // version number below 31.
                            var _outEdition = 9;
                            var getDBVersionQuery = "SELECT * FROM tblVersion";
                            using (SqlCommand dbVersioncmd = new SqlCommand(getDBVersionQuery, con))
                            {
                                using (SqlDataReader dr = dbVersioncmd.ExecuteReader())
                                {
                                    while (dr.Read())
                                    {
                                        // Columns are read by position: column 0 is the version
                                        // number, column 2 the displayed version, and column 4 the
                                        // edition when the version number is at least 31. The last
                                        // row read wins.
                                        Int32 _dbVersion = Convert.ToInt32(dr[0]);
                                        _outVersion = Convert.ToInt32(dr[2]);
                                        if (_dbVersion >= 31)
                                        {
                                            _outEdition = Convert.ToInt32(dr[4]);
                                        }
                                    }

                                    dr.Close();
                                }
                            }
                            #endregion

                            #region GetPalVersionedName
                            // Editions 2, 0, 1 and 9 map to names. Any other edition leaves
                            // PalVersion unset.
                            if (_outEdition == 2)
                                dbEntity.PalVersion = _outVersion.ToString() + " Express Edition";
                            else if (_outEdition == 0)
                                dbEntity.PalVersion = _outVersion.ToString() + " Individual Edition";
                            else if (_outEdition == 1)
                                dbEntity.PalVersion = _outVersion.ToString() + " Business Edition";
                            else if (_outEdition == 9)
                                dbEntity.PalVersion = _outVersion.ToString() + " Premium Edition";
                            #endregion

                            palList.Add(dbEntity);
                        }
                    }
                    return palList;
                }
                catch (Exception ex)
                {
                    // Any error while listing or reading a database ends the whole call, and no
                    // partial list is returned.
                    throw ex;
                }
                finally
                {
                    // Closes on every path; the using block also disposes the connection.
                    con.Close();
                }
            }
        }

        /// <summary>
        /// Replace removes every case-sensitive occurrence of "miveza", not just a leading one:
        /// "mivezaDemo" becomes "Demo", while "MIVEZADemo" is unchanged.
        /// </summary>
        string ReturnCoNameWithoutPrefix(string DatabaseName)
        {
            #region CONAme without prefix
            return DatabaseName.Replace("miveza", "");
            #endregion
        }
    }

}
