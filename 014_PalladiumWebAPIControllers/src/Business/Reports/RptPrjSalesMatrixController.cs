/*
 * Web API endpoints for the project sales matrix report, in the same two-step shape as the other
 * matrix controllers: load the project list, then fetch the report data. Positional ArrayList
 * items are converted and passed to the sales matrix service created in the constructor.
 * HandleException wraps the outcome.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.Business.Reports;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjSalesMatrixController : ApiController
    {
        #region Variable Declaration
        private RptPrjSalesMatrixService _rptPrjSalesMatrixService;
        #endregion

        #region Constructor Region
        public RptPrjSalesMatrixController()
        {
            _rptPrjSalesMatrixService = new RptPrjSalesMatrixService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadRptPrject(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the all flag, 1 the project type code and 2 the include-local flag. A
                // string such as "yes" at index 0 makes ToBoolean throw, and the client receives
                // that as an error result.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjSalesMatrixService.LoadRptPrject(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptPrjSalesMatrixReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime dtCompetitionTimeFrom = Convert.ToDateTime(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                return _rptPrjSalesMatrixService.GetRptPrjSalesMatrixReportData(dtCompetitionTimeFrom, sProjTypeCode);
            });

        }
        #endregion
    }
}
