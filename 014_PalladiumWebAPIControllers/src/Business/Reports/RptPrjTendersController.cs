/*
 * Web API endpoints for the project tenders report: a project lookup and a report query filtered
 * by an all flag and a tenders code. Positional ArrayList items are converted with System.Convert
 * and handed to the tenders service created in the constructor. HandleException wraps the result
 * or the error.
 */
using Palladium.BusinessService.Business.Reports;
using Palladium.Entities.Business;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjTendersController : ApiController
    {
        #region Variable Declaration
        private RptPrjTendersService _rptPrjTendersService;
        #endregion

        #region Constructor Region
        public RptPrjTendersController()
        {
            _rptPrjTendersService = new RptPrjTendersService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadRptPrject(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same three-item order as the other project lookups: all flag, project
                // type code, then include-local flag.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjTendersService.LoadRptPrject(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptPrjTendersReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Two items are read: the all flag first, then the tenders code.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sTendersCode = Convert.ToString(paramList[1]);
                return _rptPrjTendersService.GetRptPrjTendersReportData(bAll, sTendersCode);
            });

        }

        #endregion
    }


}
