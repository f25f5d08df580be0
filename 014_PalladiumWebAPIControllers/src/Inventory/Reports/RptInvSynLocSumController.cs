/*
 * Exposes a single POST action that reads an inactive-item flag and an as-of date and returns the
 * location-summary report from RptInvSynLocSumService.
 */
using Palladium.BusinessService.Inventory.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSynLocSumController : ApiController
    {
        private RptInvSynLocSumService _rptInvSynLocSumService;
        public RptInvSynLocSumController()
        {
            _rptInvSynLocSumService = new RptInvSynLocSumService();
        }

        /// <summary>
        /// The ActionName attribute routes this method under the name GetRptInvSynBinReportData, so
        /// clients call it by that name, not by GetRptSysLocSumReportData.
        /// </summary>
        [HttpPost]
        [System.Web.Http.ActionName("GetRptInvSynBinReportData")]
        public System.Net.Http.HttpResponseMessage GetRptSysLocSumReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool includeInactiveItem = Convert.ToBoolean(paramList[0]);
                DateTime asOfDate = Convert.ToDateTime(paramList[1]);
                return _rptInvSynLocSumService.GetRptSysLocSumReportData(includeInactiveItem, asOfDate);
            });
        }
    }
}
