/*
 * Exposes general-ledger entry operations over Web API, forwarding each action to one
 * GLEntryService built in the constructor and returning HandleException's response. Most actions
 * take no input, and the rest receive positional ArrayList bodies. Commit differs from the others:
 * it deserializes an entry header and its journal lines from two JSON strings with Json.NET and
 * passes both to the service in one call.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class GLEntryController : Common.ApiController
    {
        private readonly GLEntryService _GLEntryService;

        private GLEntryController()
        {
            _GLEntryService = new GLEntryService();
        }
        /// <summary>
        /// With no verb attribute, the Get prefix maps this action and the other unattributed Get
        /// actions to GET under Web API's naming convention. The argument 0 is passed as a fixed
        /// value.
        /// </summary>
        public System.Net.Http.HttpResponseMessage GetTrialCount()
        {
            return HandleException(() => _GLEntryService.GetTrialCount(0));
        }
        public System.Net.Http.HttpResponseMessage GetAccountList()
        {
            return HandleException(() => _GLEntryService.GetAllAccounts());
        }
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetAccountSec(ArrayList paramList)
        {
            // Element 0 is cast directly, so it must be a string or null; the cast runs before
            // HandleException is entered.
            string accountNo = (string)paramList[0];
            return HandleException(() => _GLEntryService.GetAccountSec(accountNo));
        }
        public System.Net.Http.HttpResponseMessage GetCountFromAccountDept(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is the search text and is cast directly, so it must be a string or
                // null. Element 1 becomes SelectedOrgRef through Convert.ToInt32, so a numeric
                // string such as "3" is accepted as 3.
                string strSearchText = (string)paramList[0];
                int SelectedOrgRef = Convert.ToInt32(paramList[1]);
                return _GLEntryService.GetCountFromAccountDept(strSearchText, SelectedOrgRef);
            });
        }
        public System.Net.Http.HttpResponseMessage GetCountFromAccountDeptLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same unpacking as GetCountFromAccountDept, but calls the service's LY variant.
                string strSearchText = (string)paramList[0];
                int SelectedOrgRef = Convert.ToInt32(paramList[1]);
                return _GLEntryService.GetCountFromAccountDeptLY(strSearchText, SelectedOrgRef);
            });
        }
        public System.Net.Http.HttpResponseMessage GetAllAccountsLegend()
        {
            return HandleException(() => _GLEntryService.GetAllAccountsLegend());
        }
        public System.Net.Http.HttpResponseMessage GetGLBalance()
        {
            return HandleException(() => _GLEntryService.GetGLBalance());
        }
        public System.Net.Http.HttpResponseMessage GetGLBalanceLY()
        {
            return HandleException(() => _GLEntryService.GetGLBalanceLY());
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage Commit(ArrayList paramList)
        {
            return HandleException(() =>
            {

                GLEntryEntity glEntry = new GLEntryEntity();
                // Element 0 is a JSON string for the entry header; Convert.ToString first turns a
                // non-string element into its string form.
                glEntry = JsonConvert.DeserializeObject<GLEntryEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<Palladium.Common.Helpers.JournalEntry>  journalEntries = new ObservableCollection<Palladium.Common.Helpers.JournalEntry>();
                // Element 1 is a JSON array of JournalEntry objects. It is turned into a List for
                // the service call, and the trailing 0 is passed unchanged.
                journalEntries = JsonConvert.DeserializeObject<ObservableCollection<Palladium.Common.Helpers.JournalEntry>>(Convert.ToString(paramList[1]));
                return _GLEntryService.Commit(glEntry, journalEntries.ToList(), 0); ;
            });
        }
    }
}
