/*
 * Exposes two POST actions over one service created in the constructor. One reads a report type,
 * two dates and a status flag from positions 0 to 3; the other reads a single search name. Each
 * forwards its values and returns what HandleException builds from the call.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptGLActiveContractController : ApiController
    {
        private readonly RptGLActiveContractService _rptGLActiveContractService;

        public RptGLActiveContractController()
        {
            _rptGLActiveContractService = new RptGLActiveContractService();
        }

        [HttpPost]
        public HttpResponseMessage GetRptGLActiveContractData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString turns a null item into an empty string, so reportType is never
                // null here; the same holds for name in Users_Search.
                string reportType = Convert.ToString(paramList[0]);
                DateTime reportDate = Convert.ToDateTime(paramList[1]);
                DateTime fromDate = Convert.ToDateTime(paramList[2]);
                bool includeAllStatus = Convert.ToBoolean(paramList[3]);
                return _rptGLActiveContractService.GetRptGLActiveContractData(reportType, reportDate, fromDate, includeAllStatus);
            });
        }

        [HttpPost]
        public HttpResponseMessage Users_Search(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string name = Convert.ToString(paramList[0]);
                return _rptGLActiveContractService.Users_Search(name);
            });
        }
    }
}
