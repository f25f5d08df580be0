/*
 * Single Web API endpoint for the project financial information report. It reads a project code
 * and a transferred-items flag from the posted ArrayList, in that order, and returns the service's
 * report data through HandleException. HandleException also reports conversion or index errors to
 * the caller.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.Reports;
using System;

using Palladium.WebAPI.Controllers.Common;
using Palladium.Common.Services;
using Palladium.Common.Enums;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjFinInfoController : ApiController
    {
        #region Variable Declaration
        private RptPrjFinInfoService _rptPrjFinInfoService;
        #endregion

        #region Constructor Region
        public RptPrjFinInfoController()
        {
            _rptPrjFinInfoService = new RptPrjFinInfoService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage GetRptPrjFinInfoReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A missing item at index 1 throws inside the lambda and comes back to the client
                // as an error result, not as an exception.
                string sProjCode = Convert.ToString(paramList[0]);
                bool bOnlyTransferredItem = Convert.ToBoolean(paramList[1]);
                return _rptPrjFinInfoService.GetRptPrjFinInfoReportData(sProjCode, bOnlyTransferredItem);
            });

        }
        #endregion
    }
}
