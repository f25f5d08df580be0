/*
 * Exposes four POST endpoints that turn a positional ArrayList from the request body into typed
 * arguments for RptInvSalesService and return what the service yields. Each action reads list
 * slots by index with Convert, or with JsonConvert for slots that hold JSON text. It wraps that
 * reading and the service call in a lambda and passes the lambda to the inherited HandleException,
 * whose return value becomes the HTTP response. The only state is the service instance created in
 * the constructor, and every action uses it.
 */
using Palladium.BusinessService.Inventory.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSalesController : ApiController
    {
        /// <summary>
        /// Created once per controller instance in the constructor and shared by every action; no
        /// action reassigns it.
        /// </summary>
        private RptInvSalesService _rptInvSalesService;
        public RptInvSalesController()
        {
            _rptInvSalesService = new RptInvSalesService();
        }
        /// <summary>
        /// Reads three slots: 0 and 1 as booleans and 2 as the warehouse string. Convert turns a
        /// null slot into false or an empty string instead of throwing, but a list with fewer than
        /// three items throws ArgumentOutOfRangeException inside the lambda, before the service is
        /// called.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSalesWarehouseData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IsCustLocSummary = Convert.ToBoolean(paramList[0]);
                bool fetch = Convert.ToBoolean(paramList[1]);
                string wareHouse = Convert.ToString(paramList[2]);
                return _rptInvSalesService.GetRptInvSalesWarehouseData(IsCustLocSummary, fetch, wareHouse);
            });
        }

        /// <summary>
        /// Expects twelve slots. Here the warehouse is slot 8 and the fetch flag is slot 9, the
        /// reverse of GetRptInvSalesWarehouseData, where fetch is slot 1 and the warehouse is slot
        /// 2. A client must build each list in its own endpoint's order.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSalesItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slots 0 to 7 are the eight document-type flags. They are passed to the service
                // in the same order they are read.
                bool salesInvoice = Convert.ToBoolean(paramList[0]);
                bool salesOrderSummary = Convert.ToBoolean(paramList[1]);
                bool salesOrderDetail = Convert.ToBoolean(paramList[2]);
                bool salesOrderDetailNon = Convert.ToBoolean(paramList[3]);
                bool SalesClearingOrderSummary = Convert.ToBoolean(paramList[4]);
                bool salesClearingOrderDetail = Convert.ToBoolean(paramList[5]);
                bool salesCollectionSummary = Convert.ToBoolean(paramList[6]);
                bool salesCollectionDetail = Convert.ToBoolean(paramList[7]);
                string wareHouse = Convert.ToString(paramList[8]);
                bool fetch = Convert.ToBoolean(paramList[9]);
                string customer = Convert.ToString(paramList[10]);
                bool fetchCust = Convert.ToBoolean(paramList[11]);
                return _rptInvSalesService.GetRptInvSalesItemData(salesInvoice, salesOrderSummary, salesOrderDetail,
                    salesOrderDetailNon, SalesClearingOrderSummary, salesClearingOrderDetail,
                    salesCollectionSummary, salesCollectionDetail, wareHouse, fetch, customer, fetchCust);
            });
        }

        /// <summary>
        /// Expects sixteen slots: two JSON texts, ten flags, two dates and a final flag.
        /// Convert.ToString turns slots 0 and 1 into text, and Json.NET parses that text into
        /// collections of InventoryEntity. Malformed JSON throws inside the lambda, so the service
        /// is not reached.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSalesSummaryReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var inventoryWareHouses = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[0]));
                var inventoryItems = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[1]));
                bool salesInvoice = Convert.ToBoolean(paramList[2]);
                bool salesOrderSummary = Convert.ToBoolean(paramList[3]);
                bool salesOrderDetail = Convert.ToBoolean(paramList[4]);
                bool salesOrderDetailNon = Convert.ToBoolean(paramList[5]);
                bool SalesClearingOrderSummary = Convert.ToBoolean(paramList[6]);
                bool salesClearingOrderDetail = Convert.ToBoolean(paramList[7]);
                bool salesCollectionSummary = Convert.ToBoolean(paramList[8]);
                bool salesCollectionDetail = Convert.ToBoolean(paramList[9]);
                bool isCustomerSale = Convert.ToBoolean(paramList[10]);
                bool areaSub = Convert.ToBoolean(paramList[11]);
                bool subValue = Convert.ToBoolean(paramList[12]);
                // For a string slot, Convert.ToDateTime parses with the server's current culture,
                // so the client's date format must match it. A null slot becomes
                // DateTime.MinValue.
                DateTime fromDate = Convert.ToDateTime(paramList[13]);
                DateTime toDate = Convert.ToDateTime(paramList[14]);
                bool salesOrder = Convert.ToBoolean(paramList[15]);
                return _rptInvSalesService.GetRptInvSalesSummaryReportData(inventoryWareHouses, inventoryItems, salesInvoice, salesOrderSummary, salesOrderDetail, salesOrderDetailNon, SalesClearingOrderSummary,
                                                                             salesClearingOrderDetail, salesCollectionSummary, salesCollectionDetail, isCustomerSale, areaSub, subValue, fromDate, toDate, salesOrder);
            });
        }

        /// <summary>
        /// Uses the same sixteen-slot layout as GetRptInvSalesSummaryReportData and differs only in
        /// the service method it calls, so one list built for either endpoint fits both.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSalesDetailsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var inventoryWareHouses = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[0]));
                var inventoryItems = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[1]));
                bool salesInvoice = Convert.ToBoolean(paramList[2]);
                bool salesOrderSummary = Convert.ToBoolean(paramList[3]);
                bool salesOrderDetail = Convert.ToBoolean(paramList[4]);
                bool salesOrderDetailNon = Convert.ToBoolean(paramList[5]);
                bool SalesClearingOrderSummary = Convert.ToBoolean(paramList[6]);
                bool salesClearingOrderDetail = Convert.ToBoolean(paramList[7]);
                bool salesCollectionSummary = Convert.ToBoolean(paramList[8]);
                bool salesCollectionDetail = Convert.ToBoolean(paramList[9]);
                bool isCustomerSale = Convert.ToBoolean(paramList[10]);
                bool areaSub = Convert.ToBoolean(paramList[11]);
                bool subValue = Convert.ToBoolean(paramList[12]);
                DateTime fromDate = Convert.ToDateTime(paramList[13]);
                DateTime toDate = Convert.ToDateTime(paramList[14]);
                bool salesOrder = Convert.ToBoolean(paramList[15]);
                return _rptInvSalesService.GetRptInvSalesDetailsReportData(inventoryWareHouses, inventoryItems, salesInvoice, salesOrderSummary, salesOrderDetail, salesOrderDetailNon, SalesClearingOrderSummary,
                                                                             salesClearingOrderDetail, salesCollectionSummary, salesCollectionDetail, isCustomerSale, areaSub, subValue, fromDate, toDate, salesOrder);
            });
        }
    }
}
