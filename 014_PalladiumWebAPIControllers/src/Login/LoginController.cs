/*
 * Exposes login and licence endpoints over Web API; each action wraps one call to a shared
 * LoginService in HandleException from the base ApiController, which builds the HTTP response from
 * the result. Parameters arrive as ordered string lists, so each index has a fixed meaning that
 * callers must follow. AuthenticateUser and GetHighestVersionDbName also read an optional
 * SQLUserName header. When authentication returns at least one user-company entry,
 * AuthenticateUser builds a UserToken from the first entry, serialises it to JSON with Json.NET,
 * encrypts it through TokenSecurity and returns it alongside the entries.
 */
using Palladium.BusinessService.Login;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Web.Http;
using Newtonsoft.Json;
using Palladium.Common.Helpers;

/// <summary>
/// LoginController Controller for Login Web Api
/// </summary>
namespace Palladium.WebAPI.Controllers.Login
{
    public class LoginController : Common.ApiController
    {
        #region Private Declarations

        /// <summary>
        /// The service is created with each controller instance, and Web API creates a controller
        /// per request, so no service state carries over between requests.
        /// </summary>
        private readonly LoginService _loginService = new LoginService(false);//false to user in WEBAPI

        #endregion Private Declarations

        #region Public Methods
        /// <summary>
        /// to get API Version   
        /// </summary>
        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetAPIVersion()
        {
            return HandleException(() => _loginService.GetAPIVersion());
        }

        /// <summary>
        /// To authenticate the user and issue a token
        /// </summary>
        /// <param name="paramList">user name, password, license type</param>
        /// <returns>login response</returns>        
        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage AuthenticateUser(List<string> paramList)
        {
            var headers = Request.Headers;
            string sqlUserName = string.Empty;
            // Without the SQLUserName header an empty string is passed on; if the header repeats,
            // only its first value is used. It is read before HandleException, outside the lambda.
            if (headers.Contains("SQLUserName"))
            {
                sqlUserName = headers.GetValues("SQLUserName").First();
            }
            return HandleException(() =>
            {
                string userName = "";
                string password = "";
                string licenseType = "";
                // Missing entries default to empty strings, so a list of just ["bob"]
                // authenticates "bob" with an empty password and licence type rather than failing
                // on an index.
                if (paramList.Count > 0)
                {
                    userName = paramList[0];
                }
                if (paramList.Count > 1)
                {
                    password = paramList[1];
                }
                if (paramList.Count > 2)
                {
                    licenseType = paramList[2];
                }

                List<UserCompanyEntity> authenticateUser = _loginService.AuthenticateUser(userName, password, licenseType, sqlUserName, true);

                string tokenString = string.Empty;
                // No token is issued for a null or empty result; tokenString stays empty and the
                // response still carries that result.
                if (authenticateUser != null && authenticateUser.Count > 0)
                {
                    // Expiry uses server local time: a login at 09:15 gives an ExpireDate of
                    // 10:15.
                    DateTime expireDateTime = DateTime.Now;
                    expireDateTime = expireDateTime.AddMinutes(60);
                    // Only the first entry supplies company, database and user name, even when
                    // several companies are returned.
                    UserToken item = new UserToken
                    {
                        CompanyName = authenticateUser.FirstOrDefault().CompanyName,
                        DatabaseName = authenticateUser.FirstOrDefault().DatabaseName,
                        UserName = authenticateUser.FirstOrDefault().UserDetails.UserName,
                        ExpireDate = expireDateTime
                    };

                    string jsonString = JsonConvert.SerializeObject(item);
                    tokenString = TokenSecurity.Encrypt(jsonString);
                }

                // Both the entries and the token string, encrypted or empty, go back in one
                // LoginResponse.
                LoginResponse loginResponse = new LoginResponse()
                {
                    UserCompanyEntitys = authenticateUser,
                    UserToken = tokenString
                };

                return loginResponse;
            });
        }

        /// <summary>
        /// Get user data by user name
        /// </summary>
        /// <param name="userName">User name</param>
        /// <returns>User data</returns>
        [HttpGet]
        public HttpResponseMessage GetUserDataByUserName(string userName)
        {
            return HandleException(() => _loginService.GetUserDataByUserName(userName));
        }
        /// <summary>
        /// POST overload of the GET action above; Convert.ToString turns a null first element into
        /// an empty string before the lookup.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetUserDataByUserName(ArrayList paramList)
        {
            return HandleException(() => _loginService.GetUserDataByUserName(Convert.ToString(paramList[0])));
        }
        /// <summary>
        /// Get highest version database name
        /// </summary>
        /// <returns>Database name</returns>
        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetHighestVersionDbName()
        {
            // Same optional SQLUserName header handling as AuthenticateUser.
            var headers = Request.Headers;
            string sqlUserName = string.Empty;
            if (headers.Contains("SQLUserName"))
            {
                sqlUserName = headers.GetValues("SQLUserName").First();
            }
            return HandleException(() => _loginService.GetHighestVersionDbName(sqlUserName));
        }

        /// <summary>
        /// Method to check the user password with encrypted password
        /// </summary>
        /// <param name="paramList">paramList</param>        
        /// <returns>unauthorized or content</returns>
        [HttpPost]
        public HttpResponseMessage PasswordMatch(List<string> paramList)
        {
            return HandleException(() =>
            {
                // Order matters: index 0 is the entered value, index 1 the stored one.
                string enteredPswdEncrypt = paramList[0];//enteredPswdEncrypt
                string existencePswdEncrypt = paramList[1];//existencePswdEncrypt
                return _loginService.PasswordMatch(enteredPswdEncrypt, existencePswdEncrypt);
            });
        }

        /// <summary>
        /// Indexes 0 to 3 are read unconditionally; driver code and RESNO come from indexes 4 and 5
        /// when the list has more than four entries, and the MAC address from index 6 when it has
        /// more than six, each otherwise empty.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage ValidateMobiSalesLicense(List<string> paramList)
       {
            return HandleException(() =>
            {
                string userName = paramList[0];
                string password = paramList[1];
                string version = paramList[2];
                string hostId = paramList[3];
                string DRIVERCODE = string.Empty;
                string RESNO = string.Empty;

                if (paramList.Count > 4)
                {
                    DRIVERCODE = paramList[4];
                    RESNO = paramList[5];
                }

                string MacAddress = string.Empty;                

                if (paramList.Count > 6)
                {
                    MacAddress = paramList[6];                    
                }
                
                return _loginService.ValidateMobiSalesLicense(userName, password, version, hostId, DRIVERCODE, RESNO, MacAddress);
           });
        }

        /// <summary>
        /// Only user name and password are required; the MAC address at index 2 is optional.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage RemoveMobiSalesLicense(List<string> paramList)
        {
            return HandleException(() =>
            {
                string userName = paramList[0];
                string password = paramList[1];

                string MacAddress = string.Empty;
                if (paramList.Count > 2)
                {
                    MacAddress = paramList[2];
                }

                // The version passed is Application.ProductVersion of the running process, not a
                // request value, and both middle arguments are empty strings.
                return _loginService.RemoveMobiSalesLicense(userName, password, Application.ProductVersion,string.Empty,string.Empty, MacAddress);
            
            });
        }

        /// <summary>
        /// Expects four entries in order: SQL user id, password, licence type, company.
        /// </summary>
        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage AuthenticateWebstoreUser(List<string> paramList)
        {
            return HandleException(() =>
            {
                string sqlUserid = Convert.ToString(paramList[0]);
                string sqlPassword = Convert.ToString(paramList[1]);
                string licType = Convert.ToString(paramList[2]);
                string company = Convert.ToString(paramList[3]);
                return _loginService.AuthenticateWebstoreUser(sqlUserid, sqlPassword, licType, company);
            });
        }
        #endregion Public Methods
    }
}
