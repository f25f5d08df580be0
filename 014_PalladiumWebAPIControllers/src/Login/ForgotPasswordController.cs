using Palladium.BusinessService.Login;
using Palladium.Entities.LogIn;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.Login
{
    /// <summary>
    /// Each POST action reads fixed positions from a list of strings, so callers must send the
    /// values in the documented order.
    /// </summary>
    public class ForgotPasswordController : ApiController
    {
        #region Private Declarations

        private readonly ForgotPasswordSevice _forgotPasswordService = new ForgotPasswordSevice();

        #endregion Private Declarations

        #region Public Methods

        /// <summary> getting password validation policies </summary>
        /// <returns></returns>
        public HttpResponseMessage GetPasswordPolicyForValidation()
        {
            return HandleException(() => _forgotPasswordService.GetPasswordPolicyForValidation());
        }

        /// <summary> to check username and registered Email ID are already present  </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AuthenticateMail(List<string> paramList)
        {
            // Needs at least two items: username, then registered email. The indexing runs before
            // HandleException, so a short list is not routed through it.
            string username = paramList[0];
            string registeredEmail = paramList[1];
            return HandleException(() => _forgotPasswordService.AuthenticateMail(username, registeredEmail));
        }

        /// <summary> to store token with username </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SaveToken(List<string> paramList)
        {
            // Position 0 is the username and position 1 is the token stored against it.
            string username = paramList[0];
            string token = paramList[1];
            return HandleException(() => _forgotPasswordService.SaveToken(username, token));
        }

        /// <summary> to authenticate token </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage AuthenticateToken(List<string> paramList)
        {
            // Same order as SaveToken: username, then token.
            string username = paramList[0];
            string token = paramList[1];
            return HandleException(() => _forgotPasswordService.AuthenticateToken(username, token));
        }

        /// <summary> to save new password </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SaveNewPassword(List<string> paramList)
        {
            // Username first, new password second.
            string username = paramList[0];
            string newpassword = paramList[1];

            return HandleException(() => _forgotPasswordService.SaveNewPassword(username, newpassword));
        }

        /// <summary> to get the full user name</summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetFullUsername(List<string> paramList)
        {
            // Only position 0 is read; any extra items are ignored.
            string username = paramList[0];
            return HandleException(() => _forgotPasswordService.GetFullUsername(username));
        }

        #endregion Public Methods
    }
}
