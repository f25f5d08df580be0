/*
 * Web API endpoints for the project matrix report. One loads the grid of projects for a project
 * type, and the other produces the matrix report for a status date and company code with per-page
 * limits. Positional ArrayList items are converted and passed to the project matrix service built
 * in the constructor, and HandleException wraps the outcome.
 */
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.Reports;
using System;

using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Business
{
    /// <summary>
    /// Handling ProjectMatrix Request 
    /// </summary>
    public class RptProjectMatrixController : ApiController
    {
        #region Variable Declaration
        private RptProjectMatrixService _RptProjectMatrixService;
        #endregion


        #region Constructor Region
        public RptProjectMatrixController()
        {
            _RptProjectMatrixService = new RptProjectMatrixService();
        }
        #endregion

        #region ServiceMethods Region
        [HttpPost]
        public HttpResponseMessage RptProjectMatrixGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order here is project type code, all flag, then include-local flag.
                string sProjTypeCode = Convert.ToString(paramList[0]);
                bool bAll = Convert.ToBoolean(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _RptProjectMatrixService.RptProjectMatrixGrid(sProjTypeCode, bAll, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBusinessComMatrixReport(ArrayList paramList)
        {

            return HandleException(() =>
            {
                DateTime dtStatusDate = Convert.ToDateTime(paramList[0]);
                string sCompCode = Convert.ToString(paramList[1]);
                // The row and column limits per page are read as Int32. A numeric string such as
                // "40" converts, while "40.5" or a value beyond the Int32 range throws and becomes
                // an error result.
                int maxRowPerPage = Convert.ToInt32(paramList[2]);
                int maxColPerPage = Convert.ToInt32(paramList[3]);
                return _RptProjectMatrixService.RptBusinessComMatrixReport(dtStatusDate, sCompCode, maxRowPerPage,maxColPerPage);
            });
        }

        #endregion
    }
}
