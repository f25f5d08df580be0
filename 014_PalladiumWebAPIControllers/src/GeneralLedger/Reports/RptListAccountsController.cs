/*
 * Exposes one POST action that reads a single flag from the posted positional list and asks the
 * accounts-list report service for its data, with the call wrapped in the inherited
 * HandleException helper that builds the HTTP response.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptListAccountsController : ApiController
    {
        private RptListAccountsService _rptListAccountsService;

        public RptListAccountsController()
        {
            _rptListAccountsService = new RptListAccountsService();
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptListAccountsReportDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only entry 0 is read. A null entry converts to false, and any extra entries are
                // ignored.
                return _rptListAccountsService.GetRptListAccountsReportDataList(Convert.ToBoolean(paramList[0]));
            });
        }
    }
}
