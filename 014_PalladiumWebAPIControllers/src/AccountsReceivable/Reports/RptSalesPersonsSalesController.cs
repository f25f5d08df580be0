/*
 * Serves sales-person sales reports through POST actions. Each action unpacks a positional
 * ArrayList and delegates to RptSalesPersonsSalesService inside a HandleException lambda that
 * yields the response. The detail and summary actions share the same ten-position layout: six
 * flags, the date range, then sales-person OIDs and market sector. They differ only in calling
 * DetailReport or SummaryReport.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.Inventory;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptSalesPersonsSalesController : ApiController
    {
        private RptSalesPersonsSalesService _RptSalesPersonsSalesService;

        public RptSalesPersonsSalesController()
        {
            _RptSalesPersonsSalesService = new RptSalesPersonsSalesService();
        }

        [HttpPost]
        public HttpResponseMessage SalesPersonsPerformanceGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
		var SalesPersonOIDs = Convert.ToString(paramList[0]);
                // The action keeps the performance-grid name but calls the service's
                // SalesPersonsGrid, with SalesPersonSalesDocGridEntity as the row type.
                return _RptSalesPersonsSalesService.SalesPersonsGrid<SalesPersonSalesDocGridEntity>(SalesPersonOIDs);
            });
        }

        [HttpPost]
        public HttpResponseMessage OrderStatementGrid(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0 to 5 are six flags converted strictly by position. Swapping two of
                // them on the client changes what the service receives without any error, since
                // nothing here checks them by name.
                var With_jn_cr = Convert.ToBoolean(paramList[0]);
                var With_cr = Convert.ToBoolean(paramList[1]);
                var With_jn = Convert.ToBoolean(paramList[2]);
                var Inv_colection = Convert.ToBoolean(paramList[3]);
                var prd_items = Convert.ToBoolean(paramList[4]);
                var service_items = Convert.ToBoolean(paramList[5]);
                
                var DateFrom = Convert.ToDateTime(paramList[6]);
                var DateTo = Convert.ToDateTime(paramList[7]);

                // Both strings become empty rather than null when their entry is null.
                var SalesPersonOIDs = Convert.ToString(paramList[8]);
                var MarketSector = Convert.ToString(paramList[9]);

                // Arguments reach DetailReport in the order they were read, so the list layout and
                // this call must change together.
                return _RptSalesPersonsSalesService.DetailReport(With_jn_cr, With_cr, With_jn, Inv_colection, prd_items, service_items, DateFrom, DateTo, SalesPersonOIDs, MarketSector);
            });
        }

        [HttpPost]
        public HttpResponseMessage SummaryReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var With_jn_cr = Convert.ToBoolean(paramList[0]);
                var With_cr = Convert.ToBoolean(paramList[1]);
                var With_jn = Convert.ToBoolean(paramList[2]);
                var Inv_colection = Convert.ToBoolean(paramList[3]);
                var prd_items = Convert.ToBoolean(paramList[4]);
                var service_items = Convert.ToBoolean(paramList[5]);

                var DateFrom = Convert.ToDateTime(paramList[6]);
                var DateTo = Convert.ToDateTime(paramList[7]);

                var SalesPersonOIDs = Convert.ToString(paramList[8]);
                var MarketSector = Convert.ToString(paramList[9]);

                // Uses the same list layout as OrderStatementGrid, so the two actions must be kept
                // in step if positions change.
                return _RptSalesPersonsSalesService.SummaryReport(With_jn_cr, With_cr, With_jn, Inv_colection, prd_items, service_items, DateFrom, DateTo, SalesPersonOIDs, MarketSector);
            });
        }
        
    }
}
