/*
 * Web API endpoints for the company history report. One returns the grid of entries, and the other
 * returns the report for one company code over a time range. Arguments come from the posted
 * ArrayList by position, are converted, and go to the company history service created in the
 * constructor, with HandleException wrapping results and errors.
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
    /// Handling CompanyHistory Request 
    /// </summary>
    public class RptComapnyHistoryController : ApiController
    {
        #region Variable Declaration
        private RptCompanyHistoryService _RptCompanyHistoryService;
        #endregion


        #region Constructor Region
        public RptComapnyHistoryController()
        {
            _RptCompanyHistoryService = new RptCompanyHistoryService();
        }
        #endregion

        #region ServiceMethods Region
        [HttpPost]
        public HttpResponseMessage RptBusinessCompHistoryGrid(ArrayList paramList)
        {

            return HandleException(() =>
            {
                return _RptCompanyHistoryService.RptBusinessCompHistoryGrid();
            });
        }

        [HttpPost]
        public HttpResponseMessage RptBusinessCompHistoryReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order is company code, start time, then end time. Each time item is parsed
                // by Convert.ToDateTime, so a null item gives DateTime.MinValue.
                string sCompCode = Convert.ToString(paramList[0]);
                DateTime dtCompTimeFrom = Convert.ToDateTime(paramList[1]);
                DateTime dtCompTimeTo = Convert.ToDateTime(paramList[2]);
                return _RptCompanyHistoryService.RptBusinessCompHistoryReport(sCompCode, dtCompTimeFrom, dtCompTimeTo);
            });
        }

        #endregion
    }
}
