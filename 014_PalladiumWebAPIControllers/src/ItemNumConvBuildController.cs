/*
 * Forwards item number conversion requests to an ItemNumConvBuildService created in the
 * constructor, returning HandleException's response for each.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class ItemNumConvBuildController : Common.ApiController
    {
        private readonly ItemNumConvBuildService _itemNumConvBuildService;

        private ItemNumConvBuildController()
        {
            _itemNumConvBuildService = new ItemNumConvBuildService();
        }
        public System.Net.Http.HttpResponseMessage CheckSegmentsExists()
        {
            return HandleException(() => _itemNumConvBuildService.CheckSegmentsExists());
        }
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvNumConvEntity(ArrayList paramlist)
        {
            return HandleException(() =>
            {
                // paramlist[0] is the item ID and is cast directly, so it must be a string or
                // null; the cast runs inside the delegate.
                string itemID = (string)paramlist[0];
                return _itemNumConvBuildService.GetInvNumConvEntity(itemID);
            });
        }
    }
}
