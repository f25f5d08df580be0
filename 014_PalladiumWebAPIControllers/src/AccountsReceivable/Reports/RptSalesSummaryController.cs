/*
 * Serves the sales summary report over POST. One action returns customer information filtered by
 * the posted flags, OIDs and type, and the other returns report rows for a date range. Both unpack
 * a positional ArrayList into typed values and pass them to RptSalesSummaryService inside a
 * HandleException lambda.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptSalesSummaryController : ApiController
    {
        private RptSalesSummaryService _rptSalesSummaryService;

        public RptSalesSummaryController()
        {
            _rptSalesSummaryService = new RptSalesSummaryService();

        }

        [HttpPost]
        public HttpResponseMessage GetCustomerInfo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The five positions are customer-type flag, customer OIDs, show-location flag,
                // include-inactive flag and type string, and they are passed on in that order.
                var CustomerType = Convert.ToBoolean(paramList[0]);
                var CustomerOIDs = Convert.ToString(paramList[1]);
                var ShowLoc = Convert.ToBoolean(paramList[2]);
                var IncludeInactive = Convert.ToBoolean(paramList[3]);
                var Type = Convert.ToString(paramList[4]);


                return _rptSalesSummaryService.GetCustomerInfo(CustomerType, CustomerOIDs, ShowLoc, IncludeInactive, Type);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesSummaryListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var DateFrom = Convert.ToDateTime(paramList[0]);
                var DateTo = Convert.ToDateTime(paramList[1]);
                var IncludeBlanketOrders = Convert.ToBoolean(paramList[2]);
                // Type is read from position 4 while position 3 is not read. The list therefore
                // needs at least five entries, or ArrayList throws ArgumentOutOfRangeException.
                var Type = Convert.ToString(paramList[4]);
                return _rptSalesSummaryService.GetSalesSummaryListReportData(DateFrom, DateTo, IncludeBlanketOrders, Type);
            });
        }
        
    }
}
