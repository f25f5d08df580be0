/*
 * Exposes account-set maintenance over HTTP. Each action hands its arguments to one
 * AccountSetsService created with the controller. HandleException wraps whatever that service
 * yields into an HttpResponseMessage. Listing takes paging and filter values directly. The count
 * action unpacks a positional ArrayList, so callers must keep the element order it reads.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Maintenance
{
    using Palladium.BusinessService.GeneralLedger;
    using System;
    using System.Collections;
    using System.Net.Http;
    using System.Web.Mvc;
    using Palladium.WebAPI.Controllers.Common;

    public class AccountSetsController : ApiController
    {

        #region " Intialisation "
        /// <summary>
        /// Set once in the constructor and used by every action. Each controller instance has its
        /// own service.
        /// </summary>
        private AccountSetsService _accountSetsService;
        /// <summary>
        /// Initializes a new instance of the AccountSetsController class.
        /// </summary>
        public AccountSetsController()
        {
            _accountSetsService = new AccountSetsService();
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// GetAccountSetList
        /// </summary>
        /// <param name="isActive">bool</param>
        /// <param name="pageNumber">int</param>
        /// <param name="pageSize">int</param>
        /// <param name="searchText">string</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAccountSetsList(bool isActive, int pageNumber,
            int pageSize, string searchText)
        {
            // The service call runs inside the delegate, so its result, and any exception it
            // throws, pass through HandleException rather than straight back from this method.
            return this.HandleException(() =>
            {
                return this._accountSetsService.GetAccountSetList(isActive,
                    pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// InsertUpdateAccountSet
        /// </summary>
        /// <param name="accountSet">AccountSetEntity</param>
        /// <param name="UpdateID">string</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage InsertUpdateAccountSet(Palladium.Entities.GeneralLedger.AccountSetEntity accountSet, string UpdateID)
        {
            return this.HandleException(() =>
            {
                return this._accountSetsService.InsertUpdateAccountSet(accountSet, UpdateID);
            });
        }

        /// <summary>
        /// DeletAccountSet
        /// </summary>
        /// <param name="accountSet">AccountSetEntity</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteAccountSet(Palladium.Entities.GeneralLedger.AccountSetEntity accountSet)
        {
            return this.HandleException(() =>
            {
                return this._accountSetsService.DeletAccountSet(accountSet);
            });
        }

        /// <summary>
        /// GetAccountSetDataCount
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetAccountSetDataCount(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Element 0 must convert to bool. A null element gives false, and the texts "true"
                // and "False" parse, but the text "1" throws FormatException. A list with fewer
                // than two elements throws before the service is called.
                bool isActive = Convert.ToBoolean(paramList[0]);
                // Convert.ToString turns a null element into an empty string, so a missing search
                // text reaches the service as "" rather than null.
                string searchText = Convert.ToString(paramList[1]);
                return this._accountSetsService.GetAccountSetDataCount(isActive, searchText);
            });
        }
        #endregion
    }
}
