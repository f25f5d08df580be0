/*
 * Exposes one POST action that reads a date range from the posted ArrayList and returns the budget
 * analysis rows produced by RptBudgetAnalysisService, wrapped by HandleException.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{

    public class RptBudgetAnalysisController : Common.ApiController
    {
        private RptBudgetAnalysisService _RptBudgetAnalysisService;

        public RptBudgetAnalysisController()
        {
            this._RptBudgetAnalysisService = new RptBudgetAnalysisService();
        }

        #region Others

        [HttpPost]
        public HttpResponseMessage BudgetAnalysis_Select(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptBudgetAnalysisEntity>>(() =>
            {
                // Index 0 is the start and index 1 the end. Convert.ToDateTime parses strings with
                // the server's current culture, and a null element becomes DateTime.MinValue.
                DateTime DteFrom = Convert.ToDateTime(paramList[0]);
                DateTime DteTo = Convert.ToDateTime(paramList[1]);
                return this._RptBudgetAnalysisService.BudgetAnalysis_Select(DteFrom, DteTo);


            });
        }


        #endregion
    }
}
