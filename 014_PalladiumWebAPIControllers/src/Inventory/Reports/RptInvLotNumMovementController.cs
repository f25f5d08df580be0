/*
 * Serves the lot-number movement report through two POST actions. Each unpacks a positional
 * ArrayList and forwards the values to the RptInvLotNumMovementService built with the controller,
 * wrapped by the inherited HandleException.
 */
using Palladium.BusinessService.Inventory;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvLotNumMovementController : Common.ApiController
    {
        private readonly RptInvLotNumMovementService _rptInvLotNumMovementService;

        public RptInvLotNumMovementController()
        {
            _rptInvLotNumMovementService = new RptInvLotNumMovementService();
        }

        [HttpPost]
        [System.Web.Http.ActionName("RptInvLotNumMovementLoadItems")]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strCriteria = Convert.ToString(paramList[0]);

                return _rptInvLotNumMovementService.LoadItems(strCriteria);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvLotNumMovementReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here the dates come first and the company id third; a null date element becomes
                // DateTime.MinValue.
                DateTime dtpStart = Convert.ToDateTime(paramList[0]);
                DateTime dtpEnd = Convert.ToDateTime(paramList[1]);
                var cboCoID = Convert.ToString(paramList[2]);

                return _rptInvLotNumMovementService.GetRptInvLotNumMovementReportData(dtpStart, dtpEnd, cboCoID);
            });
        }
    }
}
