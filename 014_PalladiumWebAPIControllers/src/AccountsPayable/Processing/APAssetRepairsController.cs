/*
 * Serves asset-repair lookups over HTTP. Each action passes its arguments unchanged to one
 * APAssetRepairsService. The inherited HandleException helper turns the service result into the
 * HttpResponseMessage.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class APAssetRepairsController : ApiController
    {
        /// <summary>
        /// Created once in the constructor and reused by all three actions of the same controller
        /// instance.
        /// </summary>
        private APAssetRepairsService _aPAssetRepairsService;
        public APAssetRepairsController()
        {
            _aPAssetRepairsService = new APAssetRepairsService();
        }
        /// <summary>
        /// When the caller omits lineNo it defaults to 0, and that 0 is passed to the service as
        /// is.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetsWithAssetRepairCostSearch(string docID, string vendID, string partnumber, int lineNo = 0)
        {
            return HandleException(() =>
            {
                return _aPAssetRepairsService.GetAssetsWithAssetRepairCostSearch(docID, vendID, partnumber, lineNo);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAssetRepairsSearch(Entities.AccountsPayable.APAssetRepairsEntity  aPAssetRepairsEntity)
        {
            return HandleException(() =>
            {
                return _aPAssetRepairsService.GetAssetRepairsSearch(aPAssetRepairsEntity);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorDetails(string venderName)
        {
            return HandleException(() =>
            {
                return _aPAssetRepairsService.GetVendorDetails(venderName);
            });
        }

    }
}
