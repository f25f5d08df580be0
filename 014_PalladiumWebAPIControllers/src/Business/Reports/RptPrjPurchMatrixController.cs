/*
 * Web API endpoints for the project purchase matrix report: a project lookup and the report query.
 * Each action reads positional items from the posted ArrayList, converts them, and forwards them
 * to the purchase matrix service set by the constructor. HandleException wraps results and errors.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.Business;
using Palladium.Entities.Business;
using Palladium.WebAPI.Controllers.Common;
using System;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjPurchMatrixController : ApiController
    {
        #region Variable Declaration
        private RptPrjPurchMatrixService _rptPrjPurchMatrixService;
        #endregion

        #region Constructor Region
        public RptPrjPurchMatrixController()
        {
            _rptPrjPurchMatrixService = new RptPrjPurchMatrixService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadProjects(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the all flag, 1 the project type code and 2 the include-local flag.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjPurchMatrixService.LoadProjects(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptPrjPurchMatrixReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null item at position 0 converts to DateTime.MinValue rather than failing, so
                // the service receives that value as the start time.
                DateTime dtCompetitionTimeFrom = Convert.ToDateTime(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                return _rptPrjPurchMatrixService.GetRptPrjPurchMatrixReportData(dtCompetitionTimeFrom, sProjTypeCode);
            });

        }
        #endregion
    }
}
