/*
 * Exposes pick-ticket queries and issuing over HTTP. Lookups take no input or a positional
 * ArrayList that is converted element by element. IssueSelected maps a JSON array of ticket
 * entities plus three flags and a session value. PickTicketsService does the work, and every
 * action returns through HandleException.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class PickTicketsController : Common.ApiController
    {
        private readonly PickTicketsService _pickTicketsService;
        public PickTicketsController()
        {
            _pickTicketsService = new PickTicketsService();
        }
        [HttpPost]
        public HttpResponseMessage GetPickTicketData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt16 accepts a number or a numeric string within short range. For
                // example, "3" gives 3, while 40000 throws OverflowException. A null element gives
                // 0, and the result widens to int for the service.
                int dataType = Convert.ToInt16(paramList[0]);
                string docNumber = Convert.ToString(paramList[1]);
                string user = Convert.ToString(paramList[2]);
                int issueMethod = Convert.ToInt16(paramList[3]);
                // Unlike its neighbours, this element uses a plain cast, so it must be a string or
                // null, or it throws InvalidCastException.
                string WHCode = (string)paramList[4];
                return _pickTicketsService.GetPickTicketData(dataType, docNumber, user, issueMethod, WHCode);
            });
        }

        public HttpResponseMessage GetAPToMDaP()
        {
            return HandleException(() =>
            {
                return _pickTicketsService.GetAPToMDaP();
            });
        }

        public HttpResponseMessage GetLastTKNumber()
        {
            return HandleException(() =>
            {
                return _pickTicketsService.GetLastTKNumber();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetIssuedTickets(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString turns null elements into empty strings.
                string docStatus = Convert.ToString(paramList[0]);

                string user = Convert.ToString(paramList[1]);

                return _pickTicketsService.GetIssuedTickets(docStatus, user);
            });
        }
        [HttpPost]
        public HttpResponseMessage IssueSelected(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The cast needs element 0 to arrive as a JArray token, not a string of JSON,
                // before ToObject maps it to entities.
                List<PickTicketsPartialEntity> checkedSaved = ((JArray)paramList[0]).ToObject<List<PickTicketsPartialEntity>>();
                // Convert.ToBoolean accepts a boolean or a "true"/"false" string, and a null
                // element gives false.
                bool isPrinted = Convert.ToBoolean(paramList[1]);
                string PDaPSession = Convert.ToString(paramList[2]);
                bool GenerateLP = Convert.ToBoolean(paramList[3]);
                return _pickTicketsService.IssueSelected(checkedSaved, isPrinted, PDaPSession, GenerateLP);
            });
        }
    }
}
