/*
 * Serves budget amount report data through an RptBudgetAmountService created in the constructor.
 * Both POST actions read positional ArrayList elements and pass them to the service inside the
 * inherited HandleException helper.
 */
using System;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptBudgetAmountController : ApiController
    {
        /// <summary>
        /// Only the constructor assigns this field, and both actions use it.
        /// </summary>
        private RptBudgetAmountService _RptBudgetAmountService;
        public RptBudgetAmountController()
        {
            this._RptBudgetAmountService = new RptBudgetAmountService();

        }

        #region v2
        [HttpPost]
        public HttpResponseMessage SPRptFilterSubAccountsBusinessLogic_MultiGL(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Both filter bounds stay strings, and a null element becomes an empty string
                // rather than null.
                var FilterFrom = Convert.ToString(paramList[0]);
                var FilterTo = Convert.ToString(paramList[1]);
                return this._RptBudgetAmountService.SPRptFilterSubAccountsBusinessLogic_MultiGL(FilterFrom, FilterTo);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBudgets_MultiGL(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var lastPeriod = Convert.ToString(paramList[0]);
                // lastPeriod is passed on as text. Convert.ToBoolean accepts a boxed bool or the
                // strings "true"/"false" in any casing; any other string throws FormatException.
                var includethisperiod = Convert.ToBoolean(paramList[1]);
                return this._RptBudgetAmountService.SPRptBudgets_MultiGL(lastPeriod, includethisperiod);
            });
        }
        #endregion


    }
}
