/*
 * Handles sales order EDI records for batch sending: listing them by active flag, paging, and
 * saving a record with its customers and files. It also loads and saves files, marks items
 * processed, and reads or updates their orders. Every action forwards to the one
 * SalesOrderEDIService created with the controller. POST actions carry JSON text inside ArrayList
 * slots, which Json.NET turns back into entities and ObservableCollections before the service
 * call.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class SalesOrderEDIController : Common.ApiController
    {
        private readonly SalesOrderEDIService _salesOrderEDIService;

        public SalesOrderEDIController()
        {
            _salesOrderEDIService = new SalesOrderEDIService();
        }

        [HttpGet]
        public HttpResponseMessage GetSalesOrderEDI(bool isActive)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.GetSalesOrderEDI(isActive);
            });
        }

        /// <summary>
        /// pageNumber and pageSize reach the service unchanged, and this action does no range
        /// checks on them.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesEDIData(int pageNumber, int pageSize, bool isActive)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.GetSalesEDIData(pageNumber, pageSize, isActive);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddEditSalesOrderEDI(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slots are: 0 the EDI entity, 1 a plain string, 2 the customer list, 3 the file
                // list and 4 a bool. The service receives them in the order entity, slot 1,
                // customers, files, slot 4. Deserialization runs inside the delegate passed to
                // HandleException, so malformed JSON throws there rather than before it.
                SalesOrderEDIEntity SalesOrderEDI = new SalesOrderEDIEntity();
                SalesOrderEDI = JsonConvert.DeserializeObject<SalesOrderEDIEntity>(Convert.ToString(paramList[0]));

                ObservableCollection<SalesOrderEDICustomerEntity> salesOrderEDICustomer = new ObservableCollection<SalesOrderEDICustomerEntity>();
                salesOrderEDICustomer = JsonConvert.DeserializeObject<ObservableCollection<SalesOrderEDICustomerEntity>>(Convert.ToString(paramList[2]));

                ObservableCollection<FileEntity> files = new ObservableCollection<FileEntity>();
                files = JsonConvert.DeserializeObject<ObservableCollection<FileEntity>>(Convert.ToString(paramList[3]));

                return _salesOrderEDIService.AddEditSalesOrderEDI(SalesOrderEDI, Convert.ToString(paramList[1]), salesOrderEDICustomer, files, Convert.ToBoolean(paramList[4]));
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadCustomersSalesOrderEDI(string id)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.LoadCustomersSalesOrderEDI(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadFilesSalesOrderEDI(string id)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.LoadFilesSalesOrderEDI(id);
            });
        }

        /// <summary>
        /// This action has no verb attribute and no verb prefix in its name, so Web API convention
        /// maps it to POST.
        /// </summary>
        public HttpResponseMessage SaveFilesSalesOrderEDI(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is read with ToString, so a null slot throws NullReferenceException. Slot
                // 1 is JSON text for the file collection.
                return _salesOrderEDIService.SaveFilesSalesOrderEDI(paramList[0].ToString(),JsonConvert.DeserializeObject<ObservableCollection<FileEntity>>(Convert.ToString(paramList[1])));
            });
        }

        [HttpGet]
        public HttpResponseMessage SetProcessed(string id,string id1)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.SetProcessed(id,id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSalesOrderEDIOrdersUTrans(string id)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.GetSalesOrderEDIOrdersUTrans(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadOrders(string id)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.LoadOrders(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage UpdateSalesOrderEDIOrders(long id)
        {
            return HandleException(() =>
            {
                return _salesOrderEDIService.UpdateSalesOrderEDIOrders(id);
            });
        }
    }
}
