/*
 * Supplies the asset-disposals report through one RptAssetDisposalsService. LoadItems returns
 * items filtered by search text and flags, and GetRptAssetDisposalsListReportData returns report
 * data for a date range with similar filters. Both read a positional JSON array and convert its
 * entries inside the HandleException delegate, so conversion errors pass through it.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Windows.Forms;

namespace Palladium.WebAPI.Controllers.FixedAssets.Reports
{
    public class RptAssetDisposalsController : ApiController
    {
        private RptAssetDisposalsService _rptAssetDisposalsService;

        public RptAssetDisposalsController()
        {
            _rptAssetDisposalsService = new RptAssetDisposalsService();
        }

        [System.Web.Mvc.HttpPost]

        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order is [0] search flag, [1] search text, [2] sort by number, [3] include
                // inactive and [4] all. A null entry reads as false, or as empty text for the
                // search.
                bool isOptSearch = Convert.ToBoolean(paramList[0]);
                string searchText = Convert.ToString(paramList[1]);
                bool isOptSortByNumber = Convert.ToBoolean(paramList[2]);
                bool isChkInActive = Convert.ToBoolean(paramList[3]);
                bool isCbxAll = Convert.ToBoolean(paramList[4]);
                return _rptAssetDisposalsService.LoadItems(isOptSearch, searchText, isOptSortByNumber, isChkInActive, isCbxAll);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetRptAssetDisposalsListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order differs from LoadItems: [0] start date, [1] end date, [2] search text,
                // [3] search flag, [4] sort by number and [5] include inactive. A null date
                // becomes DateTime.MinValue, and a wrong-type entry throws inside HandleException.
                DateTime startDate = Convert.ToDateTime(paramList[0]);
                DateTime endDate = Convert.ToDateTime(paramList[1]);
                string searchText = Convert.ToString(paramList[2]);
                bool isOptSearch = Convert.ToBoolean(paramList[3]);
                bool isOptSortNumber = Convert.ToBoolean(paramList[4]);
                bool isChkInactive = Convert.ToBoolean(paramList[5]);
                return _rptAssetDisposalsService.GetRptAssetDisposalsListReportData(startDate, endDate, searchText, isOptSearch, isOptSortNumber, isChkInactive);
            });
        }
    }
}
