/*
 * Feeds the asset-depreciation report. One action returns asset data filtered by search text and
 * three flags; the other builds report data for a chosen set of assets and a date range. Both use
 * one RptAssetDepreciationService held by the controller and run their work inside the inherited
 * HandleException. The data action unpacks its positional array inside that delegate, so parsing
 * and conversion errors also pass through HandleException.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.FixedAssets.Reports;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.FixedAssets.Reports
{
    /// <summary>
    /// The bare ApiController resolves to the project base, because System.Web.Http is not imported
    /// in this file.
    /// </summary>
    public class RptAssetDepreciationController : ApiController
    {
        private RptAssetDepreciationService _rptAssetDepreciationService;

        public RptAssetDepreciationController()
        {
            _rptAssetDepreciationService = new RptAssetDepreciationService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRptAssetDepreciationAssetData(bool isOptSearch, bool isChkInactive, bool isOptSortNumber, string searchText)
        {
            return HandleException(() =>
                {
                    // All four filters are simple values read from the query string and passed on
                    // without change.
                    return _rptAssetDepreciationService.GetRptAssetDepreciationAssetData(isOptSearch, isChkInactive, isOptSortNumber, searchText);
                });
        }

        /// <summary>
        /// The two collections cannot each bind from the body, and the address cannot carry assets,
        /// so they come as a positional array like the other asset reports: [0] selected assets,
        /// [1] listed assets, [2] all, [3] include inactive, [4] sort by number, [5] start date,
        /// [6] end date.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRptDepreciationReportData(ArrayList paramList)
        {
            return HandleException(() =>
                {
                    // Each asset list arrives as a JSON value inside the array. It is turned into
                    // text and parsed into an AssetEntity collection.
                    var SelectedAssetEntities = JsonConvert.DeserializeObject<ObservableCollection<AssetEntity>>(Convert.ToString(paramList[0]));
                    var AssetEntities = JsonConvert.DeserializeObject<ObservableCollection<AssetEntity>>(Convert.ToString(paramList[1]));
                    // These conversions run inside the delegate, so a bad entry fails within
                    // HandleException. A null flag reads as false, and a null date becomes
                    // DateTime.MinValue.
                    bool isOptAll = Convert.ToBoolean(paramList[2]);
                    bool isChkInactive = Convert.ToBoolean(paramList[3]);
                    bool isOptSortNumber = Convert.ToBoolean(paramList[4]);
                    DateTime startDate = Convert.ToDateTime(paramList[5]);
                    DateTime endDate = Convert.ToDateTime(paramList[6]);
                    return _rptAssetDepreciationService.GetRptDepreciationReportData(SelectedAssetEntities, AssetEntities, isOptAll, isChkInactive, isOptSortNumber, startDate, endDate);                    
                });
        }

    }
}
