/*
 * Exposes one POST action that reads a from date and a to date from the body and returns the
 * missing persons report data from RptPersonsMissService for that range.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptPersonsMissController : ApiController
    {
        RptPersonsMissService _rptPersonsMissService;
        public RptPersonsMissController()
        {
            _rptPersonsMissService = new RptPersonsMissService();
        }
        /// <summary>
        /// Despite its name, this action returns missing persons data for a date range.
        /// </summary>
        [HttpPost]

        public HttpResponseMessage OrderStatementsServiceGridEnable(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the start and index 1 the end, and a null entry becomes
                // DateTime.MinValue; both dates pass to GetPersonsMissReportData in that order.
                var fromDate = Convert.ToDateTime(paramList[0]);
                var toDate = Convert.ToDateTime(paramList[1]);
                return _rptPersonsMissService.GetPersonsMissReportData(fromDate, toDate);

            });
        }
    }
}
