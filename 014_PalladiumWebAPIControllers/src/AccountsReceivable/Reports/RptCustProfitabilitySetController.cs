/*
 * Serves customer profitability report requests. Each action unpacks a positional ArrayList body,
 * converts the slots to typed values and forwards them to one RptCustProfitabilitySetService
 * created in the constructor. The two report actions read the same six slots in the same order and
 * differ only in which service method receives them, so a change to the slot layout has to be made
 * in both. Every call is passed to HandleException as a delegate, whose result is returned as the
 * response.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustProfitabilitySetController : ApiController
    {
        readonly RptCustProfitabilitySetService _rptCustProfitabilitySetService;

        public RptCustProfitabilitySetController()
        {
            _rptCustProfitabilitySetService = new RptCustProfitabilitySetService();
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only slot 0 is read; any further elements the client sends are ignored.
                var isShowCustInactiveChecked = Convert.ToBoolean(paramList[0]);
                return _rptCustProfitabilitySetService.LoadItems(isShowCustInactiveChecked);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerProfitabilityReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var isShowCustInactiveChecked = Convert.ToBoolean(paramList[0]);
                // When a slot holds text, Convert.ToDateTime parses it with the server's current
                // culture, so the client should send an unambiguous format. Nothing here checks
                // that the start of the period comes before the end.
                var startOfPeriod = Convert.ToDateTime(paramList[1]);
                var endOfPeriod = Convert.ToDateTime(paramList[2]);
                var validCostList = Convert.ToString(paramList[3]);
                var isReCaculateCost = Convert.ToBoolean(paramList[4]);
                var salesPerson = Convert.ToString(paramList[5]);

                return _rptCustProfitabilitySetService.GetCustomerProfitabilityReportData(
                    isShowCustInactiveChecked, startOfPeriod, endOfPeriod, validCostList,
                    isReCaculateCost, salesPerson);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerProfitabilityGReportData(ArrayList paramList)
        {
            // The slot layout is identical to GetCustomerProfitabilityReportData, from the
            // inactive flag at 0 to the salesperson at 5; only the service method differs.
            return HandleException(() =>
            {
                var isShowCustInactiveChecked = Convert.ToBoolean(paramList[0]);
                var startOfPeriod = Convert.ToDateTime(paramList[1]);
                var endOfPeriod = Convert.ToDateTime(paramList[2]);
                var validCostList = Convert.ToString(paramList[3]);
                var isReCaculateCost = Convert.ToBoolean(paramList[4]);
                var salesPerson = Convert.ToString(paramList[5]);

                return _rptCustProfitabilitySetService.GetCustomerProfitabilityGReportData(
                    isShowCustInactiveChecked, startOfPeriod, endOfPeriod, validCostList,
                    isReCaculateCost, salesPerson);
            });
        }

        /// <summary>
        /// This action takes no body and only relays the service result.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ActiveDocumentLevelFlg()
        {
            return HandleException(() => _rptCustProfitabilitySetService.ActiveDocumentLevelFlg());
        }
    }
}
