/*
 * Provides asset purchase report endpoints keyed by calendar year. GetReports sends only the year
 * to the service, while SearchGrid sends the year plus three flags for all costs, asset type and
 * asset. Both unpack a positional list and delegate to a RptAssetsPurchasesService created in the
 * constructor.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities.FixedAssets;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.FixedAssets.Reports
{
    public class RptAssetsPurchasesController : ApiController
    {
        #region Variables
        RptAssetsPurchasesService _RptAssetsPurchasesService;
        #endregion

        #region Construction
        public RptAssetsPurchasesController()
        {
            _RptAssetsPurchasesService = new RptAssetsPurchasesService();
        }
        #endregion

        #region Methods
        [HttpPost]
        public HttpResponseMessage GetReports(ArrayList paramList)
        {
            return HandleException(
                () =>
                {
                    // The year stays a string, and a null slot becomes an empty string before it
                    // reaches the service.
                    var calendaryear = Convert.ToString(paramList[0]);
                    return _RptAssetsPurchasesService.GetReports(calendaryear);
                }
            );
        }
        [HttpPost]
        public HttpResponseMessage SearchGrid(ArrayList paramList)
        {
            return HandleException(
                () =>
                {
                    var calendaryear = Convert.ToString(paramList[0]);
                    // Slot 0 holds the year, read the same way as in GetReports, and slots 1 to 3
                    // hold the all-costs, asset type and asset flags; a null flag slot becomes
                    // false.
                    var cbAllCost = Convert.ToBoolean(paramList[1]);
                    var cbAssetType = Convert.ToBoolean(paramList[2]);
                    var cbAsset = Convert.ToBoolean(paramList[3]);
                    return _RptAssetsPurchasesService.SearchGrid(calendaryear, cbAllCost, cbAssetType, cbAsset);
                }
            );
        }
        #endregion
    }
}
