/*
 * Serves the open sales order report through five POST actions over one RptOpenSalesOrderService
 * created in the constructor. SearchLocation takes an XML group string, a type string and five
 * flags. The other four actions each take a location and an include-zero flag, and they differ
 * only in which service method they call: summary or detail, for all orders or for IBT.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptOpenSalesOrderController : ApiController
    {
        RptOpenSalesOrderService _RptOpenSalesOrderService;

        public RptOpenSalesOrderController()
        {
            _RptOpenSalesOrderService = new RptOpenSalesOrderService();
        }
        [HttpPost]
        public HttpResponseMessage SearchLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // There are seven fixed positions: 0 and 1 are strings, and 2 through 6 are
                // Booleans. A list of six entries fails on index 6 with
                // ArgumentOutOfRangeException.
                var pXmlGroup = Convert.ToString(paramList[0]);
                var pType = Convert.ToString(paramList[1]);
                var pIncOpen = Convert.ToBoolean(paramList[2]);
                var pIncComm = Convert.ToBoolean(paramList[3]);
                var pIncInvo = Convert.ToBoolean(paramList[4]);
                var pDes = Convert.ToBoolean(paramList[5]);
                var pIncZero = Convert.ToBoolean(paramList[6]);


                return _RptOpenSalesOrderService.SearchLocation(pXmlGroup, pType, pIncOpen, pIncComm, pIncInvo, pDes, pIncZero);

            });
        }
        [HttpPost]
        public HttpResponseMessage AllOrderSummary(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // All four location actions share this two-entry layout, with the location at
                // index 0 and the include-zero flag at index 1, so one list fits any of them.
                var location = Convert.ToString(paramList[0]);
                var IncZero = Convert.ToBoolean(paramList[1]);

                return _RptOpenSalesOrderService.AllOrderSummary(location, IncZero);

            });
        }
        [HttpPost]
        public HttpResponseMessage IBTSummary(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var location = Convert.ToString(paramList[0]);
                var IncZero = Convert.ToBoolean(paramList[1]);

                return _RptOpenSalesOrderService.IBTSummary(location, IncZero);

            });
        }
        [HttpPost]
        public HttpResponseMessage AllOrderDetail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var location = Convert.ToString(paramList[0]);
                var IncZero = Convert.ToBoolean(paramList[1]);

                // A null at index 1 converts to false rather than throwing.
                return _RptOpenSalesOrderService.AllOrderDetail(location, IncZero);

            });
        }
        [HttpPost]
        public HttpResponseMessage IBTDetail(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var location = Convert.ToString(paramList[0]);
                var IncZero = Convert.ToBoolean(paramList[1]);

                return _RptOpenSalesOrderService.IBTDetail(location, IncZero);

            });
        }

    }
}
