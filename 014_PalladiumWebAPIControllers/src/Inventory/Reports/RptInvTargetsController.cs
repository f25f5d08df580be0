/*
 * Serves a targets report through RptInvTargetsService. Two parameterless GET actions return
 * journal dates from the service. A POST action turns a four-slot ArrayList into a date range, a
 * select-all flag and a customer string for the report. All three return what the inherited
 * HandleException produces for their lambdas.
 */
using Palladium.BusinessService.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvTargetsController : ApiController
    {
        private RptInvTargetsService _rptInvTargetsService;
        public RptInvTargetsController()
        {
            _rptInvTargetsService = new RptInvTargetsService();
        }

        /// <summary>
        /// Takes no input; the service result is returned as it is.
        /// </summary>
        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetMaxJournalDate()
        {
            return HandleException(() =>
            {
                return _rptInvTargetsService.GetMaxJournalDate();
            });
        }

        [HttpGet]
        public System.Net.Http.HttpResponseMessage GetMaxLYJournalDate()
        {
            return HandleException(() =>
            {
                return _rptInvTargetsService.GetMaxLYJournalDate();
            });
        }

        /// <summary>
        /// Slots 0 and 1 are parsed as dates with the server's current culture, and a null slot
        /// becomes DateTime.MinValue. Slot 3 becomes an empty string if it is null.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvTargetsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[2]);
                string customer = Convert.ToString(paramList[3]);
                return _rptInvTargetsService.GetRptInvTargetsReportData(fromDate, toDate, isSelectAllItem, customer);
            });
        }
    }
}
