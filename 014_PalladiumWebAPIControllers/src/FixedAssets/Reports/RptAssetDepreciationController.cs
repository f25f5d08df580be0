using Palladium.BusinessService.FixedAssets.Reports;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.FixedAssets.Reports
{
    /// <summary>
    /// Report data for asset depreciation. It uses the same ApiController base and HandleException
    /// wrapping as the maintenance controllers.
    /// </summary>
    public class RptAssetDepreciationController : ApiController
    {
        private RptAssetDepreciationService _rptAssetDepreciationService;

        public RptAssetDepreciationController()
        {
            _rptAssetDepreciationService = new RptAssetDepreciationService();
        }

        /// <summary>
        /// The attribute comes from System.Web.Mvc, not System.Web.Http. The verb Web API uses is
        /// therefore decided by its own rules, which here means the Get name prefix.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRptAssetDepreciationAssetData(bool isOptSearch, bool isChkInactive, bool isOptSortNumber, string searchText)
        {
            return HandleException(() =>
                {
                    return _rptAssetDepreciationService.GetRptAssetDepreciationAssetData(isOptSearch, isChkInactive, isOptSortNumber, searchText);
                });
        }

        /// <summary>
        /// This action takes two collections and two dates as parameters. Complex types bind from
        /// the body by default, and only one parameter can be read from the body.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRptDepreciationReportData(ObservableCollection<AssetEntity> SelectedAssetEntities, ObservableCollection<AssetEntity> AssetEntities, bool isOptAll, bool isChkInactive, bool isOptSortNumber, DateTime startDate, DateTime endDate)
        {
            return HandleException(() =>
                {
                    return _rptAssetDepreciationService.GetRptDepreciationReportData(SelectedAssetEntities, AssetEntities, isOptAll, isChkInactive, isOptSortNumber, startDate, endDate);                    
                });
        }

    }
}
