/*
 * Backs the payout flow of the point of sale. It offers lookups for the next payment document
 * number, vendor and account currencies, cash tender types, drawer balances and exchange rates,
 * plus a call that records the payment. Each action passes its arguments to a POSPayoutService
 * created in the constructor and runs inside the inherited HandleException. The two POST actions
 * unpack an ArrayList body: one parses element 0 as JSON, and the other casts it directly to a
 * string.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using HttpPostAttribute = System.Web.Http.HttpPostAttribute;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class POSPayoutController: ApiController
    {
        private POSPayoutService _pOSPayoutService; 

        public POSPayoutController()
        {
            _pOSPayoutService = new POSPayoutService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetNextPaymentDocNumber()
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetNextPaymentDocNumber();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVendorCurrencyCode(string vendorCode)
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetVendorCurrencyCode(vendorCode);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCashTenderTypeForPayouts()
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetCashTenderTypeForPayouts();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetPOSDrsAvailBalByuidSessionID(string sessionId, string paymentTypeName)
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetPOSDrsAvailBalByuidSessionID(sessionId, paymentTypeName);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCashTenderTypesByDrawer(string sessionId)
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetCashTenderTypesByDrawer(sessionId);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAccountCurrency(string accountNumber)
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetAccountCurrency(accountNumber);
            });
        }

        /// <summary>
        /// documentDate is bound from the URI as a DateTime, so the client must send it, together
        /// with the currency code, in a form the binder can parse.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetExchangeRate(string customerCurrencycode, DateTime documentDate)
        {
            return HandleException(() =>
            {
                return _pOSPayoutService.GetExchangeRate(customerCurrencycode, documentDate);
            });
        }

        /// <summary>
        /// Element 0 of the body array is turned into text and parsed by Json.NET into the payout
        /// entity. An empty array makes the index throw inside the HandleException lambda.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage RecordPaymentProcess(ArrayList paramList)
        {
            return HandleException(() =>
            {
                POSPayoutEntity paramsPayoutEntity = JsonConvert.DeserializeObject<POSPayoutEntity>(Convert.ToString(paramList[0]));
                return _pOSPayoutService.RecordPaymentProcess(paramsPayoutEntity);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCurrency(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Unlike RecordPaymentProcess, this casts element 0 rather than converting it, so
                // the element must already be a string. Any other runtime type throws
                // InvalidCastException, while a null element passes through as null.
                string vendorCode = (string)paramList[0];
                return _pOSPayoutService.GetCurrency(vendorCode);
            });
        }
    }
}
