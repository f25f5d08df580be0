/*
 * Serves email-batch operations for receivables documents by forwarding each action to one
 * EmailBatchesRECService. The POST actions unpack positional ArrayList elements, such as byte
 * codes, dates, a customer name and a JSON array of batch ids, before calling the service. The
 * remaining actions pass their URI or query values straight through.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable
{
    public class EmailBatchesRECController : Common.ApiController
    {
        private readonly EmailBatchesRECService _emailBatchesRECService;

        public EmailBatchesRECController()
        {
            _emailBatchesRECService = new EmailBatchesRECService();

        }

        [HttpPost]
        public HttpResponseMessage GetInvoiceOrderDetails(ArrayList paramList)
        {
            // These conversions run before HandleException is called. A value outside 0–255 makes
            // Convert.ToByte throw OverflowException, and text that is not a date makes
            // Convert.ToDateTime throw FormatException, so neither exception passes through
            // HandleException.
            var selectedDocType = Convert.ToByte(paramList[0]);

            var selectedStatus = Convert.ToByte(paramList[1]);

            var startDate = Convert.ToDateTime(paramList[2]);

            var endDate = Convert.ToDateTime(paramList[3]);

            // The customer name is read from index 4, the element after the end date.
            var customerName = Convert.ToString(paramList[4]);

            return HandleException(() => _emailBatchesRECService.GetInvoiceOrderDetails(selectedDocType,selectedStatus, startDate, endDate, customerName));

        }

        [HttpPost]
        public HttpResponseMessage RemoverSelectedEmailBatch(ArrayList paramList)
        {
            // Element 0 is rendered as text and parsed back as a JSON array, then read as a list
            // of strings. For example, ["B1","B2"] becomes two batch ids. This parse also runs
            // outside HandleException, while element 1 is converted to a byte inside the lambda.
            var jarray = JArray.Parse(paramList[0].ToString());
            var emailBatchIdList = ((JToken)jarray).ToObject<List<string>>();
          
            return HandleException(() => _emailBatchesRECService.RemoverSelectedEmailBatch(emailBatchIdList,Convert.ToByte(paramList[1])));

        }

        [HttpGet]
        public HttpResponseMessage GetCustomerListForEmailBatch()
        {
            return HandleException(() => _emailBatchesRECService.GetCustomerListForEmailBatch());
        }

        /// <summary>
        /// These actions have no verb attribute, so Web API maps them to GET from the "Get" prefix
        /// of their names.
        /// </summary>
        public HttpResponseMessage GetCustomerForInvoiceEmailBatchesREC(string id)
        {
            return HandleException(() => _emailBatchesRECService.GetCustomerForInvoiceEmailBatchesREC(id));
        }

        public HttpResponseMessage GetFormLocationForEmailBatchesREC(string id,string id1)
        {
            return HandleException(() => _emailBatchesRECService.GetFormLocationForEmailBatchesREC(id, id1));
        }

        public HttpResponseMessage GetCustomerForOrderEmailBatchesREC(string id)
        {
            return HandleException(() => _emailBatchesRECService.GetCustomerForOrderEmailBatchesREC(id));
        }

        public HttpResponseMessage GetFormLocationForOrderEmailBatchesREC(string id, string id1)
        {
            return HandleException(() => _emailBatchesRECService.GetFormLocationForOrderEmailBatchesREC(id, id1));
        }

        public HttpResponseMessage GetFormLocationForQuoteEmailBatchesREC(string id, string id1)
        {
            return HandleException(() => _emailBatchesRECService.GetFormLocationForQuoteEmailBatchesREC(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetSalesInvoiceBackOrders(string DocNumber)
        {
            // The explicit type argument fixes the result type that HandleException works with,
            // instead of leaving it to be inferred from the lambda.
            return HandleException<IEnumerable<GetSalesInvoiceBackOrdersEntity>>(() =>
            _emailBatchesRECService.GetSalesInvoiceBackOrders(DocNumber));
        }


    }



}
