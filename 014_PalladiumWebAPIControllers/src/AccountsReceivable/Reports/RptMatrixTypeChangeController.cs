/*
 * Backs the matrix-type-change report with three POST actions that forward to one
 * RptMatrixTypeChangeService. One fetches report data for a report type, one loads items filtered
 * by report type, open-document flag and default matrix, and one fetches a min/max date with no
 * input.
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
    public class RptMatrixTypeChangeController : ApiController
    {
        RptMatrixTypeChangeService _rptMatrixTypeChangeService;
        public RptMatrixTypeChangeController()
        {
            _rptMatrixTypeChangeService = new RptMatrixTypeChangeService();
        }

        [HttpPost]
        public HttpResponseMessage GetMatrixTypeChangeReportData(ArrayList paramList)
        {

            return HandleException(() =>
            {

                // Only index 0 is read, so extra entries are ignored, and a null entry becomes an
                // empty string rather than null.
                var reportType = Convert.ToString(paramList[0]);
                return _rptMatrixTypeChangeService.GetMatrixTypeChangeReportData(reportType);
            });
        }
        
        [HttpPost]
        public HttpResponseMessage LoadReportData(ArrayList paramList)
        {

            return HandleException(() =>
            {
                var reportType = Convert.ToString(paramList[0]);
                // The action named LoadReportData calls the service's LoadItems, not a service
                // method of the same name.
                var openDocFilter = Convert.ToBoolean(paramList[1]);
                var defaultMatrix = Convert.ToString(paramList[2]);
                return _rptMatrixTypeChangeService.LoadItems(reportType,openDocFilter,defaultMatrix);
            });
        }




        [HttpPost]
        public HttpResponseMessage GetMinMaxDate()
        {
            return HandleException(() =>
            {
                return _rptMatrixTypeChangeService.GetMinMaxDate();
            });
        }


      

    }
}
