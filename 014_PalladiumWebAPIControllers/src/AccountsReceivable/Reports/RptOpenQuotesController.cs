/*
 * Exposes one POST action that reads an agent code from index 0 of the body and returns the
 * open-quotes data RptOpenQuotesService produces for it, with OpenQuotesEntity fixed as the
 * service's type argument.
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
using Palladium.Entities.Inventory;
using DevExpress.XtraReports.UI;
using System.Web.UI;
using Palladium.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptOpenQuotesController : ApiController
    {
        RptOpenQuotesService _RptOpenQuotesService;
        public RptOpenQuotesController()
        {
            _RptOpenQuotesService = new RptOpenQuotesService();
        }

        [HttpPost]
        public HttpResponseMessage OpenQuotesData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var AgentCode = Convert.ToString(paramList[0]);
                // A null entry reaches the service as an empty string, since Convert.ToString maps
                // a null object to String.Empty.
                return _RptOpenQuotesService.OpenQuotesData<OpenQuotesEntity>(AgentCode);

            });
        }
    }
}
