/*
 * Serves the accounts-payable print batch screens with three POST actions. Each action reads
 * values by position from an untyped ArrayList, converts them, and passes them to one
 * PrintBatchesPAYService owned by the controller. The lambda's result goes to HandleException,
 * which builds the HttpResponseMessage. The order of elements in the list is the only contract
 * with callers, since nothing is named or checked here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Palladium.BusinessService.AccountPayable.BatchSending;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;
using Palladium.Entities.AccountsPayable;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.AccountsPayable.BatchSending
{
    public class PrintBatchesPAYController : ApiController
    {
        private PrintBatchesPAYService _printBatchesPAYService;

        /// <summary>
        /// The service is created directly, not injected, so each controller instance has its own
        /// service.
        /// </summary>
        public PrintBatchesPAYController()
        {
            _printBatchesPAYService = new PrintBatchesPAYService();
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetPrintBatchData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The expected positions are 0 start date, 1 end date, 2 batch type, 3 print
                // status and 4 type string. Fewer than five elements makes the indexer throw
                // ArgumentOutOfRangeException inside the lambda. A null element becomes
                // DateTime.MinValue or 0, while a non-numeric string throws FormatException.
                DateTime rptStartDate = Convert.ToDateTime(paramList[0]);
                DateTime rptEndDate = Convert.ToDateTime(paramList[1]);
                int rptBatchType = Convert.ToInt32(paramList[2]);
                int rptPrintStatus = Convert.ToInt32(paramList[3]);
                string sType = Convert.ToString(paramList[4]);

                IEnumerable<PurchaseOrderDocEntity> printBatchList;

                printBatchList = _printBatchesPAYService.GetPrintBatchData(rptStartDate, rptEndDate, rptBatchType, rptPrintStatus, sType);

                return printBatchList;
            });
        }

        [System.Web.Mvc.HttpPostAttribute]
        public HttpResponseMessage UpdateInvoiceDocPData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read and any extra elements are ignored.
                string strFileName = Convert.ToString(paramList[0]);
                string message;
                message = _printBatchesPAYService.UpdateInvoiceDocPData(strFileName);

                return message;
            });
        }

        [System.Web.Mvc.HttpPostAttribute]
        public HttpResponseMessage UpdateOrderDocPData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same shape as UpdateInvoiceDocPData, but it calls the order-document update
                // instead.
                string strFileName = Convert.ToString(paramList[0]);
                string message;
                message = _printBatchesPAYService.UpdateOrderDocPData(strFileName);

                return message;
            });
        }
    }
}
