/*
 * Web API endpoints for the project actual-versus-budget report. Each action reads positional
 * values from the posted ArrayList, converts them with System.Convert, and forwards them to the
 * service created in the constructor. The service's return value, or any exception (including one
 * from a too-short list), is turned into a response by the inherited HandleException.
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
    public class RptPrjActualVSBudgetController : ApiController
    {
        #region Variable Declaration
        private RptPrjActualVSBudgetService _rptPrjActualVSBudgetService;
        #endregion

        #region Constructor Region
        public RptPrjActualVSBudgetController()
        {
            _rptPrjActualVSBudgetService = new RptPrjActualVSBudgetService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadRptPrject(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Items are positional: 0 is the all flag, 1 the project type code and 2 the
                // include-local flag. A numeric item converts to true when it is nonzero, and a
                // string item must read true or false or Convert throws.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjActualVSBudgetService.LoadRptPrject(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptPrjActualVSBudgetReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert handles the item whether it is already a DateTime or a JSON string
                // deserialised into the ArrayList.
                DateTime dtCompetitionTimeFrom = Convert.ToDateTime(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                return _rptPrjActualVSBudgetService.GetRptPrjActualVSBudgetReportData(dtCompetitionTimeFrom, sProjTypeCode);
            });

        }

        #endregion
    }
}
