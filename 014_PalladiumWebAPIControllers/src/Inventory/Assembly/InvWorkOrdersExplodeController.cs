/*
 * Exposes a single GET action that passes one text value to
 * InvWorkOrdersExplodeService.GetInvWOExplode inside HandleException. The controller holds only
 * that service reference.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Assembly
{
    public class InvWorkOrdersExplodeController : ApiController
    {
        private InvWorkOrdersExplodeService _invWorkOrdersExplodeService;

        public InvWorkOrdersExplodeController()
        {
            _invWorkOrdersExplodeService = new InvWorkOrdersExplodeService();
        }

        #region HttpGet

        /// <summary>
        /// GetInvWOExplode
        /// </summary>
        /// <param name="partLocQty"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvWOExplode(string partLocQty)
        {
            // partLocQty reaches the service exactly as received. The controller neither splits
            // nor checks it, so its format is defined by the service.
            return HandleException(() =>
            {
                return _invWorkOrdersExplodeService.GetInvWOExplode(partLocQty);
            });
        }

        #endregion
    }
}
