/*
 * Serves the sales-persons setup report through two POST actions. Each unpacks a positional
 * ArrayList and calls SalesPersonsSetupService inside a HandleException lambda. One action loads
 * items for the posted customer selection, and the other returns list report data.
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
    public class SalesPersonsSetupController : ApiController
    {
        private SalesPersonsSetupService _salesPersonsSetupService;
        public SalesPersonsSetupController()
        {
            _salesPersonsSetupService = new SalesPersonsSetupService();
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerInfo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // GetCustomerInfo routes to the service's LoadItems, passing the flag, OIDs string
                // and include-inactive flag from positions 0 to 2 in that order.
                var CustomerType = Convert.ToBoolean(paramList[0]);
                var CustomerOIDs = Convert.ToString(paramList[1]);
                var IncludeInactive = Convert.ToBoolean(paramList[2]);

      
                return _salesPersonsSetupService.LoadItems(CustomerType,CustomerOIDs, IncludeInactive);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesPersonsListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {

                // Only position 0 is read and handed on as the OIDs string; a null entry becomes
                // an empty string.
                var CustomerOIDs = Convert.ToString(paramList[0]);

                return _salesPersonsSetupService.GetSalesPersonsListReportData(CustomerOIDs);
            });
        }

    }
}
