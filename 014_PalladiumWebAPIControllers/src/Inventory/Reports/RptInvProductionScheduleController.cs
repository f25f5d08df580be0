/*
 * Runs the production schedule report through two POST actions. LoadReportData takes status and
 * date options, a date range and an item selector enum; GetRptInvProductionScheduleReportData
 * takes the company id and the sort text. Both unpack a positional ArrayList and call the one
 * RptInvProductionScheduleService created with the controller, inside the inherited
 * HandleException.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvProductionScheduleController : Common.ApiController
    {
        private readonly RptInvProductionScheduleService _rptInvProductionScheduleService;

        public RptInvProductionScheduleController()
        {
            _rptInvProductionScheduleService = new RptInvProductionScheduleService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool optAllStatus = Convert.ToBoolean(paramList[0]);
                bool optAllDate = Convert.ToBoolean(paramList[1]);
                // Both dates are converted even when optAllDate is true, so they must still be
                // null or parsable; null gives DateTime.MinValue.
                DateTime sDate = Convert.ToDateTime(paramList[2]);
                DateTime eDate = Convert.ToDateTime(paramList[3]);
                // The int is cast to RptInvProductionScheduleItemEnum without a check, so values
                // outside its members pass straight through.
                RptInvProductionScheduleItemEnum itemEnum = (RptInvProductionScheduleItemEnum)Convert.ToInt32(paramList[4]);
               
                return _rptInvProductionScheduleService.LoadReportData(optAllStatus, optAllDate, sDate, eDate, itemEnum);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvProductionScheduleReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);
                var cboSort = Convert.ToString(paramList[1]);


                return _rptInvProductionScheduleService.GetRptInvProductionScheduleReportData(cboCoID, cboSort);
            });
        }
    }
}
