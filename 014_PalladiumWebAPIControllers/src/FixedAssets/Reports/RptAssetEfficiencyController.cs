/*
 * Exposes two asset-efficiency report endpoints that forward their inputs to one
 * RptAssetEfficiencyService created with the controller. The GET endpoint takes typed query
 * arguments and passes them straight through, while the POST endpoint first unpacks a positional
 * list. Each service call runs inside the inherited HandleException, whose return value becomes
 * the HTTP response.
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
    public class RptAssetEfficiencyController : ApiController
    {
        #region Variables
        /// <summary>
        /// Set once in the constructor and shared by both endpoints of this controller instance.
        /// </summary>
        RptAssetEfficiencyService _rptAssetEfficiencyService;
        #endregion

        #region Construction
        public RptAssetEfficiencyController()
        {
            _rptAssetEfficiencyService = new RptAssetEfficiencyService();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Passes all ten arguments to the service unchanged and in the same order; SQCode is typed
        /// object, so it reaches the service with no conversion.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRptAssetEfficiencyReportData(string itemList, object SQCode, bool isAll, bool isInactive, bool isSortNumberChecked, bool isCostTypeChecked, bool isAssetTypeChecked, bool isAssetChecked, DateTime startDate, DateTime finishDate)
        {
            return HandleException(
                () =>
                {
                    return _rptAssetEfficiencyService.GetRptAssetEfficiencyReportData(itemList, SQCode, isAll, isInactive, isSortNumberChecked, isCostTypeChecked, isAssetTypeChecked, isAssetChecked, startDate, finishDate);
                }
            );
        }

        [HttpPost]
        public HttpResponseMessage LoadAssetEfficiency(ArrayList paramList)
        {
            return HandleException(
                () =>
                {
                    // Slot order is the contract with the caller: 0 asset type, 1 asset, 2 active,
                    // 3 cost type, 4 item list, 5 all, 6 inactive, matching the service's
                    // parameter order. A list shorter than seven throws when indexed, a null flag
                    // slot becomes false and a null item list slot becomes an empty string.
                    var isAssetTypeChecked = Convert.ToBoolean(paramList[0]);
                    var isAssetChecked = Convert.ToBoolean(paramList[1]);
                    var isActiveChecked = Convert.ToBoolean(paramList[2]);
                    var isCostTypeChecked = Convert.ToBoolean(paramList[3]);
                    var itemList = Convert.ToString(paramList[4]);
                    var isAll = Convert.ToBoolean(paramList[5]);
                    var isInactive = Convert.ToBoolean(paramList[6]);
                    return _rptAssetEfficiencyService.LoadAssetEfficiency(isAssetTypeChecked, isAssetChecked, isActiveChecked, isCostTypeChecked, itemList, isAll, isInactive);
                }
            );
        }
        #endregion
    }
}
