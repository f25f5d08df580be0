/*
 * Lists invoice and order print batches and removes selected ones through PirntBatchesRECService.
 * Both actions take POSTed ArrayList values by position.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class PrintBatchesRECController : Common.ApiController
    {
        private readonly PirntBatchesRECService _pirntBatchesRECService;
        public PrintBatchesRECController()
        {
            _pirntBatchesRECService = new PirntBatchesRECService();
        }

        [HttpPost]
        public HttpResponseMessage GetInvoiceOrderDetails(ArrayList paramList) {
            // Positions are converted before HandleException is entered, so a bad value throws
            // from the action itself. Convert.ToByte turns a JSON integer 2 (a boxed long) into 2
            // and a null into 0, and throws OverflowException for 256.
            byte selectedDocType = Convert.ToByte(paramList[0]);
            byte selectedStatus = Convert.ToByte(paramList[1]);
            DateTime startDate = Convert.ToDateTime(paramList[2]);
            DateTime endDate = Convert.ToDateTime(paramList[3]);
            string customerName = Convert.ToString(paramList[4]);

            return HandleException(() =>
           {
               return _pirntBatchesRECService.GetInvoiceOrderDetails(selectedDocType, selectedStatus, startDate, endDate, customerName);
           });
        }

        [HttpPost]
        public HttpResponseMessage RemoverSelectedPrintBatch(ArrayList paramList)
        {
            // Element 0 holds a JSON array of batch ids, e.g. ["a","b"], whose text is reparsed
            // into a list of strings. Element 1 is converted to a byte inside the delegate.
            var val = JArray.Parse(paramList[0].ToString());
            List<string> printBatchIdList = val.ToObject<List<string>>();
            return HandleException(() =>
            {
                return _pirntBatchesRECService.RemoverSelectedPrintBatch(printBatchIdList, Convert.ToByte(paramList[1]));
            });
        }
    }
}
