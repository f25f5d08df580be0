/*
 * Returns upsell data for a part by passing PartNumber to an InvUpsellItemsService that the
 * constructor creates. The single action is marked HttpPost and wraps the call in the inherited
 * HandleException.
 */
using Palladium.BusinessService;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Common
{
    public class InvUpsellItemsController : ApiController
    {
        #region Field
        private InvUpsellItemsService _invUpsellItemsService;

        #endregion

        #region Constructor

        public InvUpsellItemsController()
        {
            _invUpsellItemsService = new InvUpsellItemsService();
        }
        #endregion

        #region HTTPGET
        [HttpPost]
        public HttpResponseMessage GetInvUpsellData(string PartNumber)
        {
            return HandleException(() =>
            {
                // Only the part number is passed on; nothing else from the request is read.
                return _invUpsellItemsService.GetInvUpsellData(PartNumber);
            });
        }
        #endregion
    }
}
