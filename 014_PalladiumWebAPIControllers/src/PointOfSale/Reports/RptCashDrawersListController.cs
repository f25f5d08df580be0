/*
 * Produces the point-of-sale cash drawers list report by calling RptCashDrawersListService, which
 * the constructor creates. The one action is a POST that runs the service's print call inside the
 * inherited HandleException.
 */
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.PointOfSale.Reports
{
    public class RptCashDrawersListController : ApiController
    {
        #region Field
        private RptCashDrawersListService _RptCashDrawersListService;

        #endregion

        #region Constructor

        public RptCashDrawersListController()
        {
            _RptCashDrawersListService = new RptCashDrawersListService();
        }

        #endregion

        #region HTTPGET

        [HttpPost]
        public HttpResponseMessage RptPOSPrint(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call takes no arguments, so the result does not depend on the posted
                // paramList contents.
                return _RptCashDrawersListService.RptPOSPrint();
            });
        }

        #endregion
    }
}
