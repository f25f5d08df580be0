/*
 * Web API endpoints for the project resources report: a project lookup that takes three positional
 * items and a report query that takes only a project type code. Items are converted with
 * System.Convert and passed to the resources service built in the constructor. HandleException
 * wraps results and errors.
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
    public class RptPrjResourcesController : ApiController
    {
        #region Variable Declaration
        private RptPrjResourcesService _rptPrjResourcesService;
        #endregion

        #region Constructor Region
        public RptPrjResourcesController()
        {
            _rptPrjResourcesService = new RptPrjResourcesService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadProjects(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order is all flag, project type code, then include-local flag. Items beyond
                // these three are not read.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjResourcesService.LoadProjects(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptPrjResourcesReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The report reads only position 0, so an empty list throws and the client
                // receives an error result.
                string sProjTypeCode = Convert.ToString(paramList[0]);
                return _rptPrjResourcesService.GetRptPrjResourcesReportData(sProjTypeCode);
            });

        }

        #endregion
    }
}
