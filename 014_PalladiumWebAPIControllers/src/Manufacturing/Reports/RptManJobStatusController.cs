/*
 * Returns job status report data over HTTP, covering both the main rows and the job serial-number
 * rows. The two actions read the same four positional values: start date, finish date, search text
 * and inactive-items flag. They pass these to the RptManJobStatusService created in the
 * constructor, inside HandleException, so one list built by a client fits both calls.
 */
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Collections;

using Palladium.Entities.Manufacturing;
using Palladium.BusinessService.Manufacturing;


namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManJobStatusController : ApiController
    {

        private RptManJobStatusService _rptManJobStatusService;
        public RptManJobStatusController()
        {
            _rptManJobStatusService = new RptManJobStatusService();

        }

        [HttpPost]
        public HttpResponseMessage GetRptManJobStatusReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToDateTime parses string elements with the current culture, so the
                // client's date text format must match the server's. A null element yields
                // DateTime.MinValue rather than an error.
                DateTime startDate = Convert.ToDateTime(paramList[0]);
                DateTime finishDate = Convert.ToDateTime(paramList[1]);
                string searchText = Convert.ToString(paramList[2]);
                bool isChkInactiveItems = Convert.ToBoolean(paramList[3]);
                


                return _rptManJobStatusService.GetRptManJobStatusReportData(startDate, finishDate, searchText, isChkInactiveItems);

            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptManJobStatustblManJobSerialNumbersReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime startDate = Convert.ToDateTime(paramList[0]);
                DateTime finishDate = Convert.ToDateTime(paramList[1]);
                string searchText = Convert.ToString(paramList[2]);
                bool isChkInactiveItems = Convert.ToBoolean(paramList[3]);

                return _rptManJobStatusService.GetRptManJobStatustblManJobSerialNumbersReportData(startDate, finishDate, searchText, isChkInactiveItems);

            });
        }


    }
}
