/*
 * Exposes two payment plan deposit lookups, forwarding each one to a single
 * PaymentPlanDepositService through HandleException.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable
{
    public class PaymentPlanDepositController : Common.ApiController
    {
        private PaymentPlanDepositService _paymentPlanDepositService;

        public PaymentPlanDepositController()
        {
            _paymentPlanDepositService = new PaymentPlanDepositService();
        }

        [HttpPost]
        public HttpResponseMessage GetTenderTypeForPaymentPlanDeposit(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            _paymentPlanDepositService.GetTenderTypeForPaymentPlanDeposit(paramList[0].ToString(), System.Convert.ToBoolean(paramList[1])));

        }

        [HttpGet]
        public HttpResponseMessage GetPaymentPlanDeposit(string id)
        {
            return HandleException(() => _paymentPlanDepositService.GetPaymentPlanDeposit(id));
        }
    }

}
