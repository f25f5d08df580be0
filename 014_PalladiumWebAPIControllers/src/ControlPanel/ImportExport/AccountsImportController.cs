/*
 * Exposes account import and export operations over Web API by forwarding each action to one
 * AccountImpExpService created in the constructor. Each action hands its service call to the
 * inherited HandleException, which yields the HttpResponseMessage returned; some actions give its
 * type argument and others let it be inferred. ImportAccounts is the only action with logic of its
 * own: it unpacks a two-element ArrayList into an account entity and a home-currency string before
 * calling the service.
 */
#region Namespaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Common;
using Palladium.Entities;
using NorreLio.Obberen.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.UI;

#endregion Namespaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class AccountsImportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        private readonly AccountImpExpService _accountsImportService;

        #endregion Fields

        #region Constructor

        public AccountsImportController()
        {
            _accountsImportService = new AccountImpExpService();
        }

        #endregion Constructor

        #region Methods

        public HttpResponseMessage GetAccounts()
        {
            return HandleException<IEnumerable<AccountImportExportEntity>>(() =>
            {
                return _accountsImportService.GetAccounts(true);
            });
        }

        public HttpResponseMessage GetAccountsClass()
        {
            return HandleException(() => _accountsImportService.GetAccountsClass());
        }

        public HttpResponseMessage GetFinancialYears()
        {
            return HandleException<string>(() =>
            {
                return _accountsImportService.GetFinancialYears();
            });
        }

        public HttpResponseMessage GetGLAccountSegment()
        {
            return HandleException<string>(() =>
            {
                return _accountsImportService.GetGLAccountSegment();
            });
        }

        public HttpResponseMessage ImportAccounts(ArrayList paramList)
        {
            // paramList[0] must hold a single JSON object, not an array, because JObject.Parse is
            // used; it becomes one AccountImportExportEntity. This parsing runs before
            // HandleException, so a missing element or malformed JSON throws outside that wrapper.
            dynamic dynamicItems = Newtonsoft.Json.Linq.JObject.Parse(paramList[0].ToString());
            var accountVendorEntities = ((Newtonsoft.Json.Linq.JToken)dynamicItems).ToObject<AccountImportExportEntity>();
            // Convert.ToString returns an empty string when paramList[1] is null, so in that case
            // the service receives an empty home currency.
            string homeCurrency = Convert.ToString(paramList[1]);

            return HandleException(() => _accountsImportService.ImportAccounts(accountVendorEntities, homeCurrency, true, null, null));
        }

        public HttpResponseMessage GetAllAccountsList()
        {
            return HandleException<IEnumerable<AccountEntity>>(() =>
            {
                return _accountsImportService.GetAllAccountsList();
            });
        }

        #endregion Methods
    }
}
