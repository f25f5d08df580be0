/*
 * Exposes one POST action that reads a date pair and two flags from the body and returns the
 * recurring invoice list data from RptRecurringInvoiceSetupService.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptRecurringInvoiceSetupController : ApiController
    {
        RptRecurringInvoiceSetupService _rptRecurringInvoiceSetupService;
        public RptRecurringInvoiceSetupController()
        {
            _rptRecurringInvoiceSetupService = new RptRecurringInvoiceSetupService();
        }
        [HttpPost]

        public HttpResponseMessage OrderStatementsServiceGridEnable(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The end date comes first, at index 0, and the start date second, and
                // GetRecurringInvoiceListReportData receives them in that same end-then-start
                // order.
                var EndDt = Convert.ToDateTime(paramList[0]);
                var StartDt = Convert.ToDateTime(paramList[1]);
                // ShowInactive reads index 2 and ZeroBalances reads index 3.
                var ShowInactive = Convert.ToBoolean(paramList[2]);
                var ZeroBalances = Convert.ToBoolean(paramList[3]);
                // A null flag entry converts to false rather than throwing.
                return _rptRecurringInvoiceSetupService.GetRecurringInvoiceListReportData(EndDt, StartDt, ShowInactive, ZeroBalances);

            });
        }
    }
}
