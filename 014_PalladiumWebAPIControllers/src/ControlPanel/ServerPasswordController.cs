/*
 * Changes the server password by taking the new value and its confirmation from a two-entry
 * ArrayList body and passing both to ServerPasswordService unchanged.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class ServerPasswordController : ApiController
    {

        private readonly ServerPasswordService _serverPasswordService;


        public ServerPasswordController()
        {
            _serverPasswordService = new ServerPasswordService();
        }

        public HttpResponseMessage ChangeServerPassword(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // These are direct casts, so each entry must already be a string or null; any
                // other type throws InvalidCastException.
                var newServerPassword = (string)paramList[0];
                var confirmServerPassword = (string)paramList[1];
                return _serverPasswordService.ChangeServerPassword(newServerPassword, confirmServerPassword);
            });
        }

    }
}
