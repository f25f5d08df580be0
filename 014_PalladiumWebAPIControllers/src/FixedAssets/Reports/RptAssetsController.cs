/*
 * Backs the asset report screens through three endpoints. One GET endpoint lists assets by search,
 * inactive and sort flags. Another builds detail data for a chosen set of assets. A POST endpoint
 * builds summary data from asset collections sent as JSON. All three delegate to a
 * RptAssetsService created in the constructor, and each returns whatever the inherited
 * HandleException makes of the service result.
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
    public class RptAssetsController : ApiController
    {
        #region Variables
        /// <summary>
        /// Created once per controller instance and used by every endpoint below.
        /// </summary>
        RptAssetsService _rptAssetsService;
        #endregion

        #region Contructor
        public RptAssetsController()
        {
            _rptAssetsService = new RptAssetsService();
        }
        #endregion

        #region Conroller Methods
        [HttpGet]
        public HttpResponseMessage GetRptAssetsAssetData(bool isOptSearch, bool isChkInactive, bool isOptSortNumber, string searchText)
        {
            return HandleException(
                () =>
                {
                    return _rptAssetsService.GetRptAssetsAssetData(isOptSearch, isChkInactive, isOptSortNumber, searchText);
                }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetRptManAssetsReportDetailsData(ObservableCollection<AssetEntity> SelectedAssetEntities, bool isOptSortNumber)
        {
            return HandleException(
                () =>
                {
                    return _rptAssetsService.GetRptManAssetsReportDetailsData(SelectedAssetEntities, isOptSortNumber);
                }
            );
        }

        /// <summary>
        /// Returns the manual asset report summary rather than vendor data: it deserializes two
        /// asset lists, reads three display flags, then calls GetRptManAssetsReportSummaryData.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(
                () =>
                {
                    // Slots 0 and 1 are the two asset collections, posted as JSON arrays and
                    // deserialized here. A null slot passes through as null.
                    var g_ASSETS = JsonConvert.DeserializeObject<ObservableCollection<AssetEntity>>(Convert.ToString(paramList[0]));
                    var gridData = JsonConvert.DeserializeObject<ObservableCollection<AssetEntity>>(Convert.ToString(paramList[1]));
                    // Slots 2 to 4 hold the original value, fair market value and current-year
                    // depreciation display flags, passed on in that order. A null slot reads as
                    // false.
                    var isDispOriginalValue = Convert.ToBoolean(paramList[2]);
                    var isDispFairMktValue  = Convert.ToBoolean(paramList[3]);
                    var isDispDeprInCY      = Convert.ToBoolean(paramList[4]);

                    return _rptAssetsService.GetRptManAssetsReportSummaryData(g_ASSETS, gridData, isDispOriginalValue, isDispFairMktValue, isDispDeprInCY);
                }
            );
        }

        #endregion
    }
}
