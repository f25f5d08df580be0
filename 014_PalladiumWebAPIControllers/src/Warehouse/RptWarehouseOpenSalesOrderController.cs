/*
 * Serves the warehouse open sales order report. Each POST action reads positional values from an
 * ArrayList body, converts them and forwards them to one RptWarehouseOpenSalesOrderService built
 * in the constructor. SearchLocation takes seven values: a company code, a customer code and five
 * flags. The three order-list actions each read only a company code from slot 0. Every result goes
 * back through HandleException.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.Entities.Warehouse;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class RptWarehouseOpenSalesOrderController : Common.ApiController
    {
        private RptWarehouseOpenSalesOrderService _RptWarehouseOpenSalesOrderService;

        public RptWarehouseOpenSalesOrderController()
        {
            _RptWarehouseOpenSalesOrderService = new RptWarehouseOpenSalesOrderService();
        }

        [HttpPost]
        public HttpResponseMessage SearchLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // These direct casts need the first two elements to be strings or null, or they
                // throw InvalidCastException. The flags below use Convert.ToBoolean instead, which
                // also parses strings such as "true" and turns null into false.
                string pCompanyCode = (string)paramList[0];
                string pCustomerCode = (string)paramList[1];
                bool fedex = Convert.ToBoolean(paramList[2]);
                bool ups = Convert.ToBoolean(paramList[3]);
                bool usps = Convert.ToBoolean(paramList[4]);
                bool consoleShipment = Convert.ToBoolean(paramList[5]);
                bool includeADocAddress = Convert.ToBoolean(paramList[6]);

                // The argument order must match slots 0 to 6 above. For example, the body ["C1",
                // "CU", true, false, false, true, false] sets only fedex and consoleShipment to
                // true.
                return _RptWarehouseOpenSalesOrderService.SearchLocation(

                    pCompanyCode,
                    pCustomerCode,
                    fedex,
                    ups,
                    usps,
                    consoleShipment,
                    includeADocAddress
                    );
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAllOrders(ArrayList paramList)
        {
            /// <summary>
            /// GetAllOrders
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>
            return HandleException(() =>
            {
                // Convert.ToString turns a null slot into an empty string instead of throwing, and
                // GetCustomersOrders and GetIBTOrders below read their company code the same way.
                string pCompanyCode = Convert.ToString(paramList[0]);
                return _RptWarehouseOpenSalesOrderService.GetAllOrders(pCompanyCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomersOrders(ArrayList paramList)
        {
            /// <summary>
            /// GetCustomersOrders
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>
            return HandleException(() =>
            {
                string pCompanyCode = Convert.ToString(paramList[0]);
                return _RptWarehouseOpenSalesOrderService.GetCustomersOrders(pCompanyCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetIBTOrders(ArrayList paramList)
        {
            /// <summary> 
            /// GetIBTOrders
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>
            return HandleException(() =>
            {
                string pCompanyCode = Convert.ToString(paramList[0]);
                return _RptWarehouseOpenSalesOrderService.GetIBTOrders(pCompanyCode);
            });
        }
    }
}
