/*
 * Maintains invoice journal codes: paged listing with a matching count, add, edit and delete, tax
 * and exemption lookups, and a code builder whose account list can be read and saved. Each action
 * passes its InvJournalCodesService call to the inherited HandleException and returns the result.
 * Posted payloads are an ArrayList whose elements Json.NET has already parsed, and the handlers
 * cast them to JObject or JArray instead of re-parsing text. A caller must therefore send objects
 * and arrays as JSON values, not as strings.
 */
using Palladium.BusinessService;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities;
using Newtonsoft.Json.Linq;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class InvJournalCodesController : ApiController
    {

        private readonly InvJournalCodesService _InvJournalCodesService;

        public InvJournalCodesController()
        {
            _InvJournalCodesService = new InvJournalCodesService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvJournalCodes(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() => _InvJournalCodesService.GetAllInvJournalCodes(isActive, pageNumber, pageSize, searchText));
        }

        /// <summary>
        /// There is no attribute and the name does not begin with an HTTP verb, so by convention
        /// this action is POST only.
        /// </summary>
        public HttpResponseMessage AddInvJournal(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The direct cast requires element 0 to be a JSON object. A JSON string here
                // throws InvalidCastException, unlike the controllers that go through
                // Convert.ToString. Elements 1 and 2 follow as company and user identifiers.
                var data = ((JObject)paramList[0]).ToObject<InvEntity>();
                var CompanyID = Convert.ToString(paramList[1]);
                var UserId = Convert.ToString(paramList[2]);
                return _InvJournalCodesService.AddInvJournal(data, CompanyID, UserId);
            }
            );
        }

        [HttpPost]
        public HttpResponseMessage EditInvJournal(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var data = ((JObject)paramList[0]).ToObject<InvEntity>();
                var CompanyID = Convert.ToString(paramList[1]);
                var UserId = Convert.ToString(paramList[2]);
                // Element 3 holds the key of the journal code being edited, after the same three
                // elements AddInvJournal reads.
                string id = Convert.ToString(paramList[3]);
                return _InvJournalCodesService.EditInvJournal(data, CompanyID, UserId, id);
            }
            );
        }

        /// <summary>
        /// Unattributed and named with the Delete prefix, so Web API maps it to the HTTP DELETE
        /// verb.
        /// </summary>
        public HttpResponseMessage DeleteInvJournal(string id)
        {
            return HandleException(() => _InvJournalCodesService.DeleteInvJournal(id));
        }

        [HttpGet]
        public HttpResponseMessage GetAllTaxDefNames()
        {
            return HandleException(() => _InvJournalCodesService.GetAllTaxDefNames());
        }

        [HttpGet]
        public HttpResponseMessage GetAllInvJournalCodesCount(bool isActive, string SearchText)
        {
            return HandleException(() => _InvJournalCodesService.GetAllInvJournalCodesCount(isActive, SearchText));
        }

        [HttpGet]
        public HttpResponseMessage GetInvExempts(string id)
        {
            return HandleException(() => _InvJournalCodesService.GetInvExempts(id));
        }


        [HttpGet]
        public HttpResponseMessage GetAccountDescription(string id)
        {
            return HandleException(() => _InvJournalCodesService.GetAccountDescription(id));
        }

        [HttpGet]
        public HttpResponseMessage GetJournalCodeData(string id)
        {
            return HandleException(() => _InvJournalCodesService.GetJournalCodeData(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvJournalCodeBuilderData()
        {
            return HandleException(() => _InvJournalCodesService.GetInvJournalCodeBuilderData());
        }

        [HttpPost]
        public HttpResponseMessage SaveInvJournalCodeBuilderData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must be a JSON array, and each item is converted to an AccountEntity.
                // An empty array gives an empty list, which is still passed to the service.
                var data = ((JArray)paramList[0]).ToObject<List<AccountEntity>>();
                return _InvJournalCodesService.SaveInvJournalCodeBuilderData(data);
            }
            );
        }

        [HttpPost]
        public HttpResponseMessage ExcludeJournalFromCommission(ArrayList arrayList)
        {
            // Element 0 is the journal code key and element 1 is the flag. A null flag converts to
            // false, and unrecognized text throws FormatException inside the delegate.
            return HandleException(() => _InvJournalCodesService.ExcludeJournalFromCommission(Convert.ToString(arrayList[0]), Convert.ToBoolean(arrayList[1])));
        }
    }
}
