using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Newtonsoft.Json;
using Palladium.Common.Helpers;
using Palladium.Entities;

namespace Palladium.WebAPI.Infrastructure
{
    /// <summary>
    /// Lets an action run only for a caller whose "UserToken" header holds a token issued at login
    /// that has not expired, unless the action or its controller is marked AllowAnonymous.
    /// </summary>
    public class BaseWebApiFilter : ActionFilterAttribute
    {
        public const string TokenHeader = "UserToken";

        /// <summary>
        /// The caller's token, or null when it is missing, unreadable or expired.
        /// </summary>
        public static UserToken ReadToken(string token)
        {
            try
            {
                var userToken = JsonConvert.DeserializeObject<UserToken>(TokenSecurity.Decrypt(token));
                return userToken != null && userToken.ExpireDate > DateTime.Now ? userToken : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override void OnActionExecuting(HttpActionContext actionContext)
        {
            if (actionContext.ActionDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any()
                || actionContext.ControllerContext.ControllerDescriptor.GetCustomAttributes<AllowAnonymousAttribute>().Any())
            {
                return;
            }

            var headers = actionContext.Request.Headers;
            var userToken = headers.Contains(TokenHeader) ? ReadToken(headers.GetValues(TokenHeader).First()) : null;
            if (userToken == null)
            {
                actionContext.Response = actionContext.Request.CreateResponse(HttpStatusCode.Unauthorized);
            }
            actionContext.Request.Properties[TokenHeader] = userToken;
        }
    }
}
