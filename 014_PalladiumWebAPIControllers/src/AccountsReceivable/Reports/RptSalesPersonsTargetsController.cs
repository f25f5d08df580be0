/*
 * Provides POST endpoints for the sales-person targets report, all delegating to
 * RptSalesPersonsTargetsService through HandleException. Two of them are parameterless
 * journal-date lookups, and one returns report data for two posted dates.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.AccountsReceivable;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptSalesPersonsTargetsController : ApiController
    {
        private RptSalesPersonsTargetsService _rptSalesPersonsTargetsService;
        public RptSalesPersonsTargetsController()
        {
            _rptSalesPersonsTargetsService = new RptSalesPersonsTargetsService();
        }

        [HttpPost]
        public HttpResponseMessage GetMaxJournalDate()
        {
            return HandleException(() =>
            {
                return _rptSalesPersonsTargetsService.GetMaxJournalDate();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetMaxLYJournalDate()
        {
            return HandleException(() =>
            {
                return _rptSalesPersonsTargetsService.GetMaxLYJournalDate();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptSalesPersonsTargetsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position 0 is the current date and position 1 the last-year date. A null entry
                // becomes DateTime.MinValue rather than failing.
                var CurrentDate = Convert.ToDateTime(paramList[0]);
                var LastYearDate = Convert.ToDateTime(paramList[1]);

                return _rptSalesPersonsTargetsService.GetRptSalesPersonsTargetsReportData(CurrentDate, LastYearDate);
            });
        }
        

    }
}
