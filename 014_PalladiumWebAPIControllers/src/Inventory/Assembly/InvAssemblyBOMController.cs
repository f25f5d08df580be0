/*
 * Exposes one GET action that looks up the InvWCCode for a part number by forwarding it to
 * InvAssemblyBOMService and returning the response HandleException builds from that call.
 */
using Palladium.BusinessService.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvAssemblyBOMController : ApiController
    {
        InvAssemblyBOMService _invAssemblyBOMService;
        public InvAssemblyBOMController()
        {
            // Each controller instance creates its own service instance here, and the action below
            // reuses it.
            _invAssemblyBOMService = new InvAssemblyBOMService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvWCCodeForPartNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return _invAssemblyBOMService.GetInvWCCodeForPartNumber(partNumber);
            });

        }
    }
}
