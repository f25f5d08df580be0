/*
 * Exposes pick-ticket printing operations: lookups, the print data for one document, and marking a
 * ticket as printed. Positional ArrayList arguments are converted with Convert helpers before
 * PrintPickTicketsService is called. Every action returns through HandleException.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class PrintPickTicketsController : Common.ApiController
    {
        private readonly PrintPickTicketsService _printPickTicketsService;
        public PrintPickTicketsController()
        {
            _printPickTicketsService = new PrintPickTicketsService();
        }
        public HttpResponseMessage GetWHRecSerialLotNum()
        {
            return HandleException(() =>
            {
                return _printPickTicketsService.GetWHRecSerialLotNum();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetPrintPickTicketData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docNumber = Convert.ToString(paramList[0]);
                string user = Convert.ToString(paramList[1]);
                // Convert.ToInt16 limits issueMethod to short range before it widens to int, and a
                // null element gives 0.
                int issueMethod = Convert.ToInt16(paramList[2]);
                return _printPickTicketsService.GetPrintPickTicketData(docNumber, user, issueMethod);
            });
        }
        public HttpResponseMessage GetPickTicketOrderData()
        {
            return HandleException(() =>
            {
                return _printPickTicketsService.GetPickTicketOrderData();
            });
        }

        /// <summary>
        /// This action has the same name as the one in PickTicketsController but is served by
        /// PrintPickTicketsService.
        /// </summary>
        public HttpResponseMessage GetAPToMDaP()
        {
            return HandleException(() =>
            {
                return _printPickTicketsService.GetAPToMDaP();
            });
        }
        [HttpPost]
        public HttpResponseMessage SetPickTicketAsPrinted(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read, and any further elements are ignored.
                string docNumber = Convert.ToString(paramList[0]);

                return _printPickTicketsService.SetPickTicketAsPrinted(docNumber);
            });
        }
    }
}
