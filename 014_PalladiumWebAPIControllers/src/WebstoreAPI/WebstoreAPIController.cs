/*
 * Handles webstore requests for invoice lists, open orders and quotes, PDF generation for orders,
 * quotes, invoices and statements, and CRM activities with their actions. Every action is a POST
 * that takes a positional ArrayList and calls WebstoreAPIService. Apart from
 * GetInvoiceDocumentList, the actions read their elements before HandleException, so only the
 * service call runs inside it.
 */
using Palladium.BusinessService.WebstoreAPI;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.WebstoreAPI
{
    public class WebstoreAPIController : Common.ApiController
    {
        private readonly WebstoreAPIService _webstoreAPIService;
        public WebstoreAPIController()
        {
            _webstoreAPIService = new WebstoreAPIService();
        }
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocumentList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string curesCode = (string)paramList[0];
                // Convert.ToDateTime accepts a DateTime or a parsable string, and a null element
                // yields DateTime.MinValue.
                DateTime fromDate = Convert.ToDateTime(paramList[1]);
                DateTime toDate = Convert.ToDateTime(paramList[2]);
                return _webstoreAPIService.GetInvoiceDocumentList(curesCode, fromDate, toDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOpenOrders(ArrayList paramList)
        {
            // This cast runs before HandleException, outside the lambda that HandleException
            // wraps.
            string customerName = (string)paramList[0];

            return HandleException(() =>
            {
                return _webstoreAPIService.GetOpenOrders(customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOpenQuotes(ArrayList paramList)
        {
            string customerName = (string)paramList[0];

            return HandleException(() =>
            {
                return _webstoreAPIService.GetOpenQuotes(customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GenerateOrderDocPdf(ArrayList paramList)
        {
            // GenerateOrderDocPdf and GenerateQuoteDocPdf both call
            // GenerateSalesOrderAndQuoteDocPdf with the same two arguments. The route alone
            // therefore does not choose between order and quote output.
            string docNumber = (string)paramList[0];
            string customerName = (string)paramList[1];

            return HandleException(() =>
            {
                return _webstoreAPIService.GenerateSalesOrderAndQuoteDocPdf(docNumber, customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GenerateQuoteDocPdf(ArrayList paramList)
        {
            string docNumber = (string)paramList[0];
            string customerName = (string)paramList[1];

            return HandleException(() =>
            {
                return _webstoreAPIService.GenerateSalesOrderAndQuoteDocPdf(docNumber, customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GenerateInvoiceDocPdf(ArrayList paramList)
        {
            string docNumber = (string)paramList[0];
            string customerName = (string)paramList[1];

            return HandleException(() =>
            {
                // Invoices use a separate service method from orders and quotes, but take the same
                // docNumber and customerName layout.
                return _webstoreAPIService.GenerateSalesInvoiceDocPdf(docNumber, customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GenerateStatementDocPdf(ArrayList paramList)
        {
            string statementDate = (string)paramList[0];
            string customerName = (string)paramList[1];
            // The (bool) cast needs a JSON true or false. A string "true" throws
            // InvalidCastException, unlike the Convert.ToBoolean used in PickTicketsController.
            bool attachInvoices = (bool)paramList[2];
            string Email = (string)paramList[3];


            return HandleException(() =>
            {
                return _webstoreAPIService.GenerateStatementDocPdf(statementDate, customerName, attachInvoices, Email);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCRMActivity(ArrayList paramList)
        {
            string customerName = (string)paramList[0];

            return HandleException(() =>
            {
                return _webstoreAPIService.GetCRMActivity(customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCRMActivityActionsList(ArrayList paramList)
        {
            // Json.NET stores JSON integers in an ArrayList as boxed long, which this cast
            // expects. A numeric string would throw InvalidCastException.
            long incidentId = (long)(paramList[0]);

            return HandleException(() =>
            {
                return _webstoreAPIService.GetCRMActivityActionsList(incidentId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateCRMActivityActionStatus(ArrayList paramList)
        {
            // Builds the entity from elements 0 to 3: action id, activity id, status and user.
            CRMActivityActionEntity cRMActivityAction = new CRMActivityActionEntity();
            cRMActivityAction.ActivityActionID = (long)paramList[0];
            cRMActivityAction.ActivityID = (long)paramList[1];
            // ToUpper normalizes the status, so "closed" becomes "CLOSED". A null element throws
            // NullReferenceException before HandleException is reached.
            cRMActivityAction.ActionStatus = paramList[2].ToString().ToUpper();
            // A null user becomes an empty string.
            cRMActivityAction.UpdatedUser = (string)paramList[3] ?? "";
            // The update time comes from the server clock in UTC, not from the request.
            cRMActivityAction.UpdateDate = DateTime.UtcNow;
            return HandleException(() =>
            {
                return _webstoreAPIService.UpdateCRMActivityActionStatus(cRMActivityAction);
            });
        }

    }
}
