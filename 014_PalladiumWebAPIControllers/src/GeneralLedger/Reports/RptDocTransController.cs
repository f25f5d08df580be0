/*
 * Exposes one POST action that reads an AP flag and a period start and end date from a three-item
 * ArrayList, and returns the service's result through HandleException.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptDocTransController : ApiController
    {
        private readonly RptDocTransService _rptDocTransService;

        public RptDocTransController()
        {
            _rptDocTransService = new RptDocTransService();

        }

        [HttpPost]
        public HttpResponseMessage ucRptDocTransLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IncludeAP = Convert.ToBoolean(paramList[0]);
                // Both dates are passed on as given, with no check here that the start precedes
                // the end; a null item becomes DateTime.MinValue.
                DateTime PerdStartDate = Convert.ToDateTime(paramList[1]);
                DateTime PerdEndDate = Convert.ToDateTime(paramList[2]);
                return _rptDocTransService.ucRptDocTransLoadQuery_1(IncludeAP, PerdStartDate, PerdEndDate);
            });
        }
    }
}
