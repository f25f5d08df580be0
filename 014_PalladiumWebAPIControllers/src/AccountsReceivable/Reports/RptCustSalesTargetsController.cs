/*
 * Serves customer sales target reporting. Two parameterless actions return journal dates from the
 * service, and a third returns report data for a date range, a flag and a user name. All three
 * share one RptCustSalesTargetsService created in the constructor and route their calls through
 * HandleException, whose result is the response.
 */
using System;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustSalesTargetsController : ApiController
    {
        readonly RptCustSalesTargetsService _rptCustSalesTargetsService;

        public RptCustSalesTargetsController()
        {
            _rptCustSalesTargetsService = new RptCustSalesTargetsService();
        }

        #region Base methods

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMaxJournalDate()
        {
            // This action takes no input and only relays the service value.
            return HandleException(() => _rptCustSalesTargetsService.GetMaxJournalDate());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMaxLYJournalDate()
        {
            return HandleException(() => _rptCustSalesTargetsService.GetMaxLYJournalDate());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerSalesTargetReportData(DateTime startdate, DateTime enddate, bool blnBPflag, string username)
        {
            // The dates, flag and user name arrive as query values and are forwarded unchanged;
            // nothing here keeps startdate before enddate.
            return HandleException(() => _rptCustSalesTargetsService.GetCustomerSalesTargetReportData(startdate, enddate, blnBPflag, username));
        }

        #endregion
    }
}
