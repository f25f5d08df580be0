/*
 * Exposes one GET endpoint that returns whatever LoginService.GetAllGalsaVik yields, with the
 * response built by the inherited HandleException from the service call passed to it as a
 * delegate.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Palladium.BusinessService.Login;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Common
{
    public class MiveZaDatabaseController : ApiController
    {
        private readonly LoginService _loginService = new LoginService();

        /// <summary>
        /// Function to Get All GalsaVik 
        /// </summary>
        /// <returns>List</returns>
        [HttpGet]
        public HttpResponseMessage GetAllGalsaVik()
        {
            // The lambda defers the service call so that it runs inside HandleException rather
            // than before it.
            return HandleException(() => _loginService.GetAllGalsaVik());
        }
    }
}
