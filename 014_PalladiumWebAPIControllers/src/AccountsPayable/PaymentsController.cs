/*
 * Routes accounts-payable payment requests to a PaymentsService that the constructor creates, one
 * per controller instance. Each action forwards its bound parameters to the service method of the
 * same name inside the inherited HandleException, which builds the HttpResponseMessage. No action
 * checks its inputs or keeps state between calls. Simple parameters such as id1, id2 and the dates
 * are bound from the route or query string, so callers must use these exact parameter names.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    public class PaymentsController : Common.ApiController
    {
        private readonly PaymentsService _paymentsService;

        /// <summary>
        /// Builds the single service instance that every action in this controller uses.
        /// </summary>
        public PaymentsController()
        {
            _paymentsService = new PaymentsService();
        }

        /// <summary>
        /// This action has no verb attribute, but Web API's naming convention maps it to GET
        /// because its name begins with Get.
        /// </summary>
        public HttpResponseMessage GetNextDocNumbersPurchases()
        {
            return HandleException(() =>
            {
                return _paymentsService.GetNextDocNumbersPurchases();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTaxCodes()
        {
            return HandleException(() =>
            {
                return _paymentsService.GetTaxCodes();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAccountListForPaymentPicker()
        {
            return HandleException(() =>
            {
                return _paymentsService.GetAccountListForPaymentPicker();
            });
        }

        [HttpGet]
        public HttpResponseMessage LoadPYCount(long SQPayIDLoaded)
        {
            return HandleException(() =>
            {
                return _paymentsService.LoadPYCount(SQPayIDLoaded);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendPayDataForPaymentPicker(DateTime startDate, DateTime endDate, int sortIndex, string vendorName, string glNumber)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendPayDataForPaymentPicker(startDate, endDate, sortIndex, vendorName, glNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPaymentsData(string id1, int id2, DateTime journalDate)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetPaymentsData(id1, id2, journalDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDataForUserForm(long id1)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetDataForUserForm(id1);
            });
        }

        [HttpGet]
        [System.Web.Http.ActionName("GetJournalIdFrom")]
        public HttpResponseMessage GetJournalIdFromCode(long id1)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetJournalIdFromCode(id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetTaxCode(string id1)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetTaxCode(id1);
            });
        }

        /// <summary>
        /// The PaymentsHelper is read from the request body and passed whole to the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PaymentRecord(PaymentsHelper paymentsHelper)
        {
            return HandleException(() =>
            {
                return _paymentsService.PaymentRecord(paymentsHelper);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendTrJNumber(long id)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendTrJNumber(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendIsFromInvPaymt(long id)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendIsFromInvPaymt(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage PaymentProcessReversal(PaymentsHelper paymentsHelper)
        {
            return HandleException(() =>
            {
                return _paymentsService.PaymentProcessReversal(paymentsHelper);
            });
        }

        /// <summary>
        /// The string id is passed through unchanged, and any lookup or filtering is left to the
        /// service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage FilltblVendorsData(string id)
        {
            return HandleException(() =>
            {
                return _paymentsService.FilltblVendorsData(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendPayID(string id)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendPayID(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendTransData(long id1, int id2)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendTransData(id1, id2);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendPayDataByPayID(long id1)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendPayDataByPayID(id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendPayApprovalData(long id1)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendPayApprovalData(id1);
            });
        }

        /// <summary>
        /// The two keys have different types, a string and a long, and must arrive under the names
        /// id1 and id2.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetVendPayApprovalDetailData(string id1, long id2)
        {
            return HandleException(() =>
            {
                return _paymentsService.GetVendPayApprovalDetailData(id1, id2);
            });
        }

    }
}
