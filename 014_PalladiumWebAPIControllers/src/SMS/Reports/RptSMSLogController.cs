/*
 * Returns the SMS log report. The posted list holds a date-filter flag at index 0 and the start
 * and end dates at indexes 1 and 2. These are converted and passed to RptSMSLogService.
 */
using Palladium.BusinessService.SMS;
using Palladium.Entities;
using Palladium.Entities.SMS;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.SMS.Reports
{
    public class RptSMSLogController : ApiController
    {
        private RptSMSLogService _RptSMSLogService;

        public RptSMSLogController()
        {
            _RptSMSLogService = new RptSMSLogService();
        }

        [HttpPost]
        public HttpResponseMessage RptSMSLogReport(ArrayList paramList)
        {

            return HandleException(() => {
                // The conversions run inside the lambda, so a missing or unconvertible entry fails
                // within HandleException rather than before it.
                bool isDate = Convert.ToBoolean(paramList[0]);

                var rptSMSLogData = _RptSMSLogService.RptSMSLogReport(isDate, Convert.ToDateTime(paramList[1]), Convert.ToDateTime(paramList[2]));

                return rptSMSLogData;
            });
        }
    }
}
