/*
 * Forwards payment plan requests to PaymentPlanService, reading each argument by position from an
 * ArrayList body inside HandleException.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable
{
    public class PaymentPlanController : Common.ApiController
    {
        private PaymentPlanService _paymentPlanService;

        public PaymentPlanController()
        {
            _paymentPlanService = new PaymentPlanService();
        }

        [HttpPost]
        public HttpResponseMessage  GetTaxRate(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            _paymentPlanService.GetTaxRate(paramList[0].ToString()));

        }

        [HttpPost]
        public HttpResponseMessage PaymentPlanInsert(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var PPObj = new PaymentPlanEntity();
                // Element 0 is turned into JSON text and deserialized into the entity. Element 1
                // is the email form, and a null there becomes an empty string.
                PPObj = JsonConvert.DeserializeObject<PaymentPlanEntity>(Convert.ToString(paramList[0]));
                string PYMTEmailForm = Convert.ToString(paramList[1]);
                return _paymentPlanService.PaymentPlanInsert(PPObj, PYMTEmailForm);
            });

        }
        

        /// <summary>
        /// Accepts both GET and POST, and in both cases reads the code from the first list element.
        /// </summary>
        [HttpGet, HttpPost]
        public HttpResponseMessage GetCurrSymbol(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            _paymentPlanService.GetCurrencySymbol(paramList[0].ToString()));

        }

    }
}
