/*
 * Exposes closed sales order reporting through one RptClosedSOService. GetClosedSOData returns a
 * CustomerEntity list for a BP-tools mode flag and user name. GetClosedSOReportData takes a
 * CustomerEntity collection, a summary flag and a date range and returns RptClosedSOEntity rows.
 * Both use bound parameters rather than an ArrayList.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptClosedSOController : ApiController
    {
        RptClosedSOService _rptClosedSOService;

        public RptClosedSOController()
        {
            _rptClosedSOService = new RptClosedSOService();

        }

        [HttpGet]
        public HttpResponseMessage GetClosedSOData(bool blnBPToolsMode, string userName)
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                return _rptClosedSOService.GetClosedSOData(blnBPToolsMode, userName);
            });
        }


        [HttpGet]
        public HttpResponseMessage GetClosedSOReportData(ObservableCollection<CustomerEntity> customerEntities, bool IsOptSummaryChecked, DateTime startdate, DateTime finishdate)
        {
            return HandleException<IEnumerable<RptClosedSOEntity>>(() =>
            {
                return _rptClosedSOService.GetClosedSOReportData(customerEntities, IsOptSummaryChecked, startdate, finishdate);
            });
        }
    }
}
