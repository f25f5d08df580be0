/*
 * Serves the tax report through four POST actions that forward to one readonly service created in
 * the constructor. The first action loads taxes without reading the posted list. The other three
 * read a flag and a string first, and the two report actions add a date range at entries 2 and 3.
 * Conversions run inside the HandleException lambda, so bad input fails within that call.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptTaxesetupController : ApiController
    {
        private readonly RptTaxesetupService _rptTaxesetupService;

        public RptTaxesetupController()
        {
            _rptTaxesetupService = new RptTaxesetupService();
        }

        #region
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetTaxesLoaded(ArrayList paramList)
        {
            // The list is not read, so an empty body is accepted.
            return HandleException(() => _rptTaxesetupService.GetTaxesLoaded());
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetTaxesInfo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Two entries: a flag at 0 and a string at 1.
                return _rptTaxesetupService.GetTaxesInfo(
                      Convert.ToBoolean(paramList[0]),
                      Convert.ToString(paramList[1])
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptTaxeSummaryDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entries 2 and 3 are converted as separate dates, and nothing here checks that
                // the first is not after the second.
                return _rptTaxesetupService.GetRptTaxeSummaryDetails(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToString(paramList[1]),
                    Convert.ToDateTime(paramList[2]),
                    Convert.ToDateTime(paramList[3])

                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptTaxeDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The same four entries as the summary action, plus two more flags at 4 and 5. A
                // null flag entry converts to false.
                return _rptTaxesetupService.GetRptTaxeDetails(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToString(paramList[1]),
                    Convert.ToDateTime(paramList[2]),
                    Convert.ToDateTime(paramList[3]),
                    Convert.ToBoolean(paramList[4]),
                    Convert.ToBoolean(paramList[5])
                );
            });

        }
     
        #endregion

    }
}
