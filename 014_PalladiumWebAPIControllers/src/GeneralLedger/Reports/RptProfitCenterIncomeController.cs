/*
 * Exposes the profit-center income report as three POST actions over one service created in the
 * constructor. The two setup load queries read the same eleven-entry layout as the allocations
 * report: a string, two flags, two integers, two dates and four strings. The on-loaded action
 * reads a shorter eight-entry list. Each action converts its entries inside the HandleException
 * lambda, so a short or mistyped list fails within that call.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptProfitCenterIncomeController : ApiController
    {
        private RptProfitCenterIncomeService _RptProfitCenterIncomeService;
        public RptProfitCenterIncomeController()
        {
            _RptProfitCenterIncomeService = new RptProfitCenterIncomeService();
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage SPRptCenterIncomeSetupLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Dates at entries 5 and 6 go through Convert.ToDateTime, which parses strings
                // using the current culture. A value like "03/04" can therefore read as March 4 or
                // 3 April depending on server settings.
                return _RptProfitCenterIncomeService.SPRptCenterIncomeSetupLoadQuery_1(
                    Convert.ToString(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToInt32(paramList[3]),
                    Convert.ToInt32(paramList[4]),
                    Convert.ToDateTime(paramList[5]),
                    Convert.ToDateTime(paramList[6]),
                    Convert.ToString(paramList[7]),
                    Convert.ToString(paramList[8]),
                    Convert.ToString(paramList[9]),
                    Convert.ToString(paramList[10])
                );
            });
        }


         [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage SPRptCenterIncomeSetupLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same list layout as the first query; only the service method differs.
                return _RptProfitCenterIncomeService.SPRptCenterIncomeSetupLoadQuery_2(
                    Convert.ToString(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToInt32(paramList[3]),
                    Convert.ToInt32(paramList[4]),
                    Convert.ToDateTime(paramList[5]),
                    Convert.ToDateTime(paramList[6]),
                    Convert.ToString(paramList[7]),
                    Convert.ToString(paramList[8]),
                    Convert.ToString(paramList[9]),
                    Convert.ToString(paramList[10])
                );
            });
        }



         [System.Web.Mvc.HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptCenterBusinessLogicOnLoaded(ArrayList paramList)
         {
             return HandleException(() =>
             {
                 // Eight entries: two flags, an integer at 2, then five strings. Null string
                 // entries become empty strings, and a null integer entry becomes 0.
                 return _RptProfitCenterIncomeService.SPRptCenterBusinessLogicOnLoaded(
                     Convert.ToBoolean(paramList[0]),
                     Convert.ToBoolean(paramList[1]),
                     Convert.ToInt32(paramList[2]),
                     Convert.ToString(paramList[3]),
                     Convert.ToString(paramList[4]),
                     Convert.ToString(paramList[5]),
                     Convert.ToString(paramList[6]),
                     Convert.ToString(paramList[7])
                 );
             });
         }
    }
}
