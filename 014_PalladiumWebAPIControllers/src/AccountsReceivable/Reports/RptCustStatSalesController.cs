/*
 * Serves customer sales statements. GET actions bind their query values directly, while POST
 * actions read a positional ArrayList body and convert each slot before calling the service. All
 * actions share one RptCustStatSalesService created in the constructor and hand their call to
 * HandleException, whose result is the response. The Opt integer is passed unchanged to the
 * customer, logo, currency and statement methods.
 */
using System;
using System.Net.Http;
using System.Collections;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustStatSalesController : ApiController
    {
        readonly RptCustStatSalesService _rptCustStatSalesService;

        public RptCustStatSalesController()
        {
            _rptCustStatSalesService = new RptCustStatSalesService();
        }

        #region Base methods

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustStatSalesCustData(bool isOptSearch, string searchTextCustomer, int consolidated, bool isShowCustInactiveChecked, bool blnBPflag, string userName)
        {
            // The consolidated value is an int here, and it is forwarded between the search text
            // and the inactive flag, in the service's parameter order.
            return HandleException(() => _rptCustStatSalesService.GetCustStatSalesCustData(isOptSearch,
                searchTextCustomer, consolidated, isShowCustInactiveChecked, blnBPflag, userName));
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCompanyData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt32 rounds a double to the nearest even integer, so 2.5 becomes 2
                // and 3.5 becomes 4, while the text 2.5 throws FormatException.
                var bookset = Convert.ToInt32(paramList[0]);
                return _rptCustStatSalesService.GetCompanyData(bookset);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerReportData(int Opt, string customername)
        {
            return HandleException(() => _rptCustStatSalesService.GetCustomerReportData(Opt, customername));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCompanyImageLogoReportData(int Opt, bool bitDisplayLogo)
        {
            // bitDisplayLogo is only forwarded; this action does not decide whether a logo is
            // returned.
            return HandleException(() => _rptCustStatSalesService.GetCompanyImageLogoReportData(Opt, bitDisplayLogo));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerCurrencyReportData(int Opt, string customername)
        {
            return HandleException(() => _rptCustStatSalesService.GetCustomerCurrencyReportData(Opt, customername));
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerSalesStatementsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The slot order is Opt, customer name, start, finish and bookset. Swapped date
                // slots are not detected here and reach the service as sent.
                var Opt = Convert.ToInt32(paramList[0]);
                var customername = Convert.ToString(paramList[1]);
                var Startdate = Convert.ToDateTime(paramList[2]);
                var Finishdate = Convert.ToDateTime(paramList[3]);
                var bookset = Convert.ToInt32(paramList[4]);
                return _rptCustStatSalesService.GetCustomerSalesStatementsReportData(Opt, customername, Startdate, Finishdate, bookset);
            });
        }

        #endregion
    }
}
