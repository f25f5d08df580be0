/*
 * Exposes two authorization lookups over Web API. Each action hands a service call to the base
 * class's HandleException and returns the HttpResponseMessage it produces.
 */
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class AuthorizationController : Common.ApiController
    {
        private readonly AuthorizationService _authorizationService;

        private AuthorizationController()
        {
            _authorizationService = new AuthorizationService();
        }
        public HttpResponseMessage GetAuthorizationReason()
        {
            // The method group is passed directly, which works the same as a parameterless lambda.
            return HandleException(_authorizationService.GetAuthorizationReason);
        }
        public HttpResponseMessage GetAuthorizationRequired(int id)
        {
            return HandleException(() => _authorizationService.GetAuthorizationRequired(id));
        }
    }
}
