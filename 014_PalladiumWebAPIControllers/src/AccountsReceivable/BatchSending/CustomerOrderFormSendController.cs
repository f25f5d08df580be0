/*
 * Maps GET requests for customer, tax code, inventory, price list and discount matrix lookups onto
 * CustomerOrderFormSendService, one action per service method. Each action only forwards its bound
 * arguments and lets the inherited HandleException turn the returned value into the
 * HttpResponseMessage. The parameter names, such as id and id1, are therefore the whole contract
 * with callers. Actions that take a DateTime rely on Web API model binding to parse it from the
 * request.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Http;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class CustomerOrderFormSendController : Common.ApiController
    {
        private readonly CustomerOrderFormSendService _customerOrderFormSendService;
        public CustomerOrderFormSendController()
        {
            _customerOrderFormSendService = new CustomerOrderFormSendService();
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerInfo(bool id, string id1)
        {
            return HandleException(() =>
            {
               // This endpoint always passes string.Empty as the service's third argument, so
               // callers can set only the bool id and the string id1.
               return _customerOrderFormSendService.GetCustomerInfo(id, id1, string.Empty);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerTaxCode(string id)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetCustomerTaxCode(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvCustomerData(string id)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetInvCustomerData(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListData(string id)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetPriceListData(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomers()
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetCustomers();
            });
        }

        /// <summary>
        /// GetTradeDiscountMatrixData, GetMatrixData, GetCustomerOrderInvData and
        /// GetCustomerTaxCodeData share one shape: a string key plus a DateTime in id1. Each passes
        /// both values on unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTradeDiscountMatrixData(string id, DateTime id1)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetTradeDiscountMatrixData(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetMatrixData(string id, DateTime id1)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetMatrixData(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerOrderInvData(string id, DateTime id1)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetCustomerOrderInvData(id, id1);
            });
        }

        /// <summary>
        /// Differs from GetCustomerTaxCode by the extra DateTime id1, which the service receives
        /// alongside the key.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerTaxCodeData(string id, DateTime id1)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetCustomerTaxCodeData(id, id1);
            });
        }

        /// <summary>
        /// Unlike its neighbours, this action takes id1 as a string, not a date, so it reaches the
        /// service without any date parsing.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerValueBasedData(string id, string id1)
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetCustomerValueBasedData(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPriceList()
        {
            return HandleException(() =>
            {
                return _customerOrderFormSendService.GetPriceList();
            });
        }
        
    }
}
