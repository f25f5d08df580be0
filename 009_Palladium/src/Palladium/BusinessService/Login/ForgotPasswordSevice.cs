/*
 * Runs a forgot-password flow against stored procedures: it reads the password policy, checks that
 * a user name and email belong together, saves and later checks a reset token, writes the new
 * password and looks up a user's full name. Tokens and passwords pass through Encode, a Base64
 * SHA-384 hash, before they reach the database. Each method sets the procedure name and parameters
 * on the shared _dBContext and then executes, so calls on one instance must not interleave.
 */
using System;
using System.Linq;
using System.Text;
using Palladium.Entities.LogIn;

namespace Palladium.BusinessService.Login
{
    public class ForgotPasswordSevice : BaseService
    {
        public PasswordPolicyEntity GetPasswordPolicyForValidation()
        {
            try
            {
                _dBContext.ProcedureName = "GetPasswordPolicyForValidation";
                // Null when the procedure returns no policy row; no parameters are added for this
                // call.
                return _dBContext.ExecWithStoreProcedure<PasswordPolicyEntity>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public bool AuthenticateMail(string userName, string RegisteredEmail)
        {
            try
            {
                string strEmail = RegisteredEmail;
                _dBContext.ProcedureName = "AuthenticateMail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("email", strEmail);
                var records = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Only a first value of exactly 1 counts as a match; an empty result gives the int
                // default 0, and a value such as 2 also gives false.
                if (records.ToList().FirstOrDefault() == 1)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool SaveToken(string userName, string Token)
        {
            try
            {
                // The token is stored hashed, and AuthenticateToken hashes the candidate the same
                // way so the two forms can match.
                string strToken = Encode(Token);
                _dBContext.ProcedureName = "SaveToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("token", strToken);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // True whenever the procedure runs without throwing; a failure shows up as an
                // exception, never as false.
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string AuthenticateToken(string userName, string token)
        {
            try
            {
                // This hashing must stay identical to SaveToken, or a correct token would no
                // longer match what was saved.
                string strToken = Encode(token);
                _dBContext.ProcedureName = "AuthenticateToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("token", strToken);
                var records = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // The first string the procedure returns, or null when it returns no rows.
                return records.ToList().FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public bool SaveNewPassword(string userName, string NewPassword)
        {
            try
            {
                // A null or empty new password comes back from Encode as string.Empty, so that
                // empty value is what gets saved.
                string strNewPassword = Encode(NewPassword);
               
                _dBContext.ProcedureName = "SaveNewPassword";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                _dBContext.AddParameters("password", strNewPassword);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetFullUsername(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetFullUsername";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("username", username);

                // Null when the user name matches no row.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string Encode(string password)
        {
            // Null and empty input both give string.Empty rather than a hash, so the two can't be
            // told apart afterwards.
            if (!string.IsNullOrEmpty(password))
            {
                System.Text.UnicodeEncoding UE = new System.Text.UnicodeEncoding();
                byte[] hashValue;
                // UnicodeEncoding is UTF-16, so "ab" becomes 4 bytes; changing the encoding would
                // change every hash and stop values already stored from matching.
                byte[] messageBytes = UE.GetBytes(password);
                System.Security.Cryptography.SHA384Managed SHhash = new System.Security.Cryptography.SHA384Managed();
                hashValue = SHhash.ComputeHash(messageBytes);
                // SHA-384 yields 48 bytes, a multiple of 3, so the Base64 text is always 64
                // characters with no padding.
                return Convert.ToBase64String(hashValue);

            }
            else { return string.Empty; }
        }

        public ForgotPasswordSevice()
            : base(false)
        {
        }
    }
}
