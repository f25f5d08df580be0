/*
 * Web API endpoints for password reset and change, each forwarding ordered string-list parameters
 * to a ResetPasswordService through the base HandleException. AuthenticatePasswordResetDatabase
 * looks up the user by name with the optional SQLUserName header and, for a non-empty result,
 * issues an encrypted UserToken built the same way as at login: first entry's company, database
 * and user name, expiring 60 minutes from now in server local time. Reset actions are
 * AllowAnonymous; AuthenticateCurrentPassword and SaveNewPassword carry no such attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using Palladium.Entities.LogIn;
using Palladium.BusinessService.Login;
using Newtonsoft.Json;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;

namespace Palladium.WebAPI.Controllers.Login
{
    public class ResetPasswordController : ApiController
    {
        #region Private Declarations

        private readonly ResetPasswordService _resetPasswordService = new ResetPasswordService();

        #endregion Private Declarations

        #region Public Methods

        /// <summary> getting password validation policies </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public HttpResponseMessage GetPasswordPolicyForValidation()
        {
            return HandleException(() => _resetPasswordService.GetPasswordPolicyForValidation());
        }

        [AllowAnonymous]
        [HttpPost]
        public HttpResponseMessage AuthenticatePasswordResetDatabase(List<string> paramList)
        {
            // Without the SQLUserName header an empty string is passed; if it repeats, only its
            // first value is used.
            var headers = Request.Headers;
            string sqlUserName = string.Empty;
            if (headers.Contains("SQLUserName"))
            {
                sqlUserName = headers.GetValues("SQLUserName").First();
            }
            return HandleException(() =>
            {
                string username = paramList[0];
                List<UserCompanyEntity> authenticateUser = _resetPasswordService.AuthenticatePasswordResetDatabase(username, sqlUserName);
                string tokenString = string.Empty;
                // A null or empty result leaves the token empty, while the result itself is still
                // returned.
                if (authenticateUser != null && authenticateUser.Count > 0)
                {
                    DateTime expireDateTime = DateTime.Now;
                    expireDateTime = expireDateTime.AddMinutes(60);
                    // Only the first returned entry feeds the token; for example, a call at 14:00
                    // gives an ExpireDate of 15:00.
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

                LoginResponse loginResponse = new LoginResponse()
                {
                    UserCompanyEntitys = authenticateUser,
                    UserToken = tokenString
                };

                return loginResponse;
            });
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage SendTokenEmail(List<string> paramList)
        {
            // Here sqlUserName comes from index 0 of the body, not from the SQLUserName header,
            // and the email from index 1.
            string sqlUserName = paramList[0];
            string emailId = paramList[1];
            return HandleException(() => _resetPasswordService.SendTokenEmail(sqlUserName, emailId));
        }

        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage SetPassword(List<string> paramList)
        { 
            // All four entries are required, in order: email, new password, reset token, old
            // password.
            string userEmail = paramList[0];             
            string password = paramList[1];
            string passwordToken = paramList[2];
            string oldPassword = paramList[3];
            return HandleException(() => _resetPasswordService.SetPassword(userEmail, password, passwordToken, oldPassword));
        }
        /// <summary> to check username and password enterd by user are already present  </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AuthenticateCurrentPassword(List<string> paramList)
        {
            // Index 0 is the user name and index 1 the current password as entered.
            string username = paramList[0];
            string currentPassword = paramList[1];
            return HandleException(() => _resetPasswordService.AuthenticateCurrentPassword(username, currentPassword));
        }

        [HttpPost]
        public HttpResponseMessage SaveNewPassword(List<string> paramList)
        {
            string username = paramList[0];
            string newPassword = paramList[1];

            return HandleException(() => _resetPasswordService.SaveNewPassword(username, newPassword));
        }

        #endregion Public Methods

    }
}
