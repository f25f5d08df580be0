/*
 * Checks, changes and resets user passwords by running stored procedures on the inherited
 * _dBContext. Passwords are hashed with SHA-384 over their UTF-16 bytes and Base64-encoded before
 * they are sent, so the database only ever compares hashes. The forgot-password path runs in three
 * steps. AuthenticatePasswordResetDatabase joins the two result tables from
 * ValidateForgotPasswordUser into user-company entries. SendTokenEmail stores a fresh token and
 * mails it. SetPassword then submits that token with the new and old password hashes. Each
 * database call sets ProcedureName, then CreateParameters, then AddParameters, because the context
 * holds a single procedure name and parameter list that every call overwrites.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using DbContext=Palladium.Model.DBContext.DbContext;
using System.Security.Cryptography;
using Palladium.Entities.LogIn;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
namespace Palladium.BusinessService.Login
{
    public class ResetPasswordService : BaseService
    {
        public ResetPasswordService() : base(false) { }

        /// <summary>
        /// Hashes the supplied password and asks the procedure for a count of matching rows. The
        /// result is true only when exactly one row matches, so zero matches and several matches
        /// both give false.
        /// </summary>
        public bool AuthenticateCurrentPassword(string userName, string currentPassword)
        {
            try
            {
                currentPassword = Encode(currentPassword);
                _dBContext.ProcedureName = "AuthenticateCurrentPassword";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("password", currentPassword);
                // FirstOrDefault yields 0 when the procedure returns no rows, which falls into the
                // false branch below.
                int count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                if (count == 1)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Stores the hash of the new password and returns true whenever the procedure runs without
        /// throwing. Failures reach the caller as exceptions, not as false.
        /// </summary>
        public bool SaveNewPassword(string userName, string NewPassword)
        {
            try
            {
                NewPassword = Encode(NewPassword);
                _dBContext.ProcedureName = "SaveNewPassword";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("password", NewPassword);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// A null or empty input returns an empty string rather than a hash, and that empty string
        /// is what gets sent as the password parameter. For example, "abc" becomes 6 UTF-16 bytes,
        /// then a 48-byte digest, then a 64-character Base64 string.
        /// </summary>
        public string Encode(string password)
        {
            if (!String.IsNullOrEmpty(password))
            {
                // UnicodeEncoding is UTF-16 little-endian. Switching to another encoding would
                // produce different digests, and every stored hash would stop matching.
                byte[] sourceBytes = new UnicodeEncoding().GetBytes(password);
                SHA384Managed hash = new SHA384Managed();
                byte[] encryptedBytes = hash.ComputeHash(sourceBytes);
                return Convert.ToBase64String(encryptedBytes);
            }
            return string.Empty;

        }



        /// <summary>
        /// Runs the procedure with no parameter array and returns the first policy row, or null
        /// when the procedure returns none.
        /// </summary>
        public PasswordPolicyEntity GetPasswordPolicyForValidation()
        {
            try
            {
                _dBContext.ProcedureName = "GetPasswordPolicyForValidation";
                return _dBContext.ExecWithStoreProcedure<PasswordPolicyEntity>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
          }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<UserCompanyEntity> AuthenticatePasswordResetDatabase(string userEmail, string sqlUserName)
        {
            try
            {
                var classLoginService = new LoginService(false);
                

                classLoginService.GetHighestVersionDbName(sqlUserName);
                manageConnectionString = new ManageConnectionString();


                // An empty or null e-mail throws instead of returning an empty list.
                if (!string.IsNullOrEmpty(userEmail))
                {
                    List<UserCompanyEntity> userCompanyListOBJ = new List<UserCompanyEntity>(); ;
                    var fulResultSet = ValidateForgotPasswordUser(userEmail, sqlUserName); 
                    
                    // The result is used only when the data set has exactly two tables: companies
                    // in table 0 and users in table 1. Any other shape returns the empty list.
                    if (fulResultSet != null && fulResultSet.Tables.Count == 2)
                    {
                        List<CompanyDetails> CompanyList = fulResultSet.Tables[0].ToListof<CompanyDetails>();
                        List<UserEntity> users = fulResultSet.Tables[1].ToListof<UserEntity>();
                        if (users != null)
                        {
                            foreach (var user in users)
                            {
                                UserCompanyEntity userCompanyOBJ = new UserCompanyEntity();
                                userCompanyOBJ.UserDetails = user;
                                // Each user is paired with the company that has the same
                                // CompanyId. For example, users with CompanyId 5 and 7 against a
                                // company list holding only 5 give two entries, and the second has
                                // UserDetails but no company fields.
                                var _currentCompiny = CompanyList.Where(x => x.CompanyId == user.CompanyId).FirstOrDefault();
                                if (_currentCompiny != null)
                                {
                                    userCompanyOBJ.CompanyName = _currentCompiny.CompanyName;
                                    userCompanyOBJ.DatabaseName = _currentCompiny.DatabaseName;
                                    userCompanyOBJ.LYStarted = _currentCompiny.LYStarted;
                                    userCompanyOBJ.LYEnded = _currentCompiny.LYEnded;
                                    userCompanyOBJ.YearStarts = _currentCompiny.YearStarts;
                                    userCompanyOBJ.YearEnds = _currentCompiny.YearEnds;
                                    userCompanyOBJ.CompanyImage = _currentCompiny.CompanyImage;
                                }
                                userCompanyOBJ.VersionDetails = null;
                                userCompanyListOBJ.Add(userCompanyOBJ);
                            }
                        }
                    }
                    return userCompanyListOBJ;
                }
                else
                {
                    throw new Exception("Null or Empty Parameters");
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// This method looks up the companies and users that belong to the given e-mail address
        /// </summary>
        /// <param name="userEmail">user e-mail</param>
        /// <param name="SQLUserName">SQL user name</param>
        /// <returns>companies and users data set</returns>
        public DataSet ValidateForgotPasswordUser(string userEmail, string SQLUserName = "")
        {

            try
            {
                _dBContext.ProcedureName = "ValidateForgotPasswordUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserEmail", userEmail);
                // SQLUserName is added only when non-empty, so the default "" leaves the parameter
                // out of the call entirely.
                if (!string.IsNullOrEmpty(SQLUserName))
                {
                    _dBContext.AddParameters("SQLUserName", SQLUserName);
                }
                // Unlike the other calls, this one passes the procedure name and the parameter
                // collection directly and gets a DataSet back, which is what allows more than one
                // result table.
                var result_set = _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
                
                return result_set;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }


        /// <summary>
        /// The full name is looked up, a token is generated and put into the mail body, and the
        /// token is saved before the mail is sent. If sending fails, the token is therefore already
        /// stored.
        /// </summary>
        public bool SendTokenEmail(string sqlUserName,string userEmail)
        {
            try
            {
                var classEmain = new Email();
                var fullUserName = GetFullUsernameByEmail(userEmail);
                classEmain.GeneratePasswordToken();
                var mailString = classEmain.GetForgotPasswordMail(fullUserName, classEmain.PasswordToken);
                var emailSent = UpdatePasswordToken(userEmail, classEmain.PasswordToken);
                // UpdatePasswordToken returns an empty string once its procedure has run; a
                // failure there arrives as an exception caught below.
                if (emailSent == string.Empty)
                {
                    var statusMail = classEmain.SendPlainMail(userEmail, mailString,"Obberen Accounting - Forgot Password");
                    // Only a status of exactly 1 from SendPlainMail counts as sent.
                    if (statusMail == 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        private string UpdatePasswordToken(string userEmail, string token)
        {
            try
            {
                // Saves the token against the e-mail address so that SetPassword can later present
                // it back to the database.
                _dBContext.ProcedureName = "POPIActSaveToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserEmail", userEmail);
                _dBContext.AddParameters("Token", token);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return string.Empty;
        }


        /// <summary>
        /// Both the new and the old password are hashed before sending, and an empty old password
        /// is sent as an empty string. The result is true when the first number returned is
        /// positive, and no rows gives 0, which is false. Save runs after the procedure and before
        /// the result is returned.
        /// </summary>
        public bool SetPassword(string userEmail, string password, string passwordToken, string oldPassword)
        {
            try
            {
                _dBContext.ProcedureName = "POPIActUpdatePassword";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserEmail", userEmail);
                _dBContext.AddParameters("Password", EncodePassword(password));
                _dBContext.AddParameters("PasswordToken", passwordToken);
                _dBContext.AddParameters("OldPassword", EncodePassword(oldPassword));
                var count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same encoding and algorithm as Encode, so hashes from either method are
        /// comparable. The two must change together.
        /// </summary>
        public string EncodePassword(string password)
        {
            if (!String.IsNullOrEmpty(password))
            {
                byte[] sourceBytes = new UnicodeEncoding().GetBytes(password);
                SHA384Managed hash = new SHA384Managed();
                byte[] encryptedBytes = hash.ComputeHash(sourceBytes);
                return Convert.ToBase64String(encryptedBytes);
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the first string the procedure yields, or null when it yields no row.
        /// </summary>
        public string GetFullUsernameByEmail(string userEmail)
        {
            try
            {
                _dBContext.ProcedureName = "GetFullUsernameByEmail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserEmail", userEmail);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
