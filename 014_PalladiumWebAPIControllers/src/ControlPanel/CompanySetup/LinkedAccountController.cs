namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
	#region using...
	using Palladium.BusinessService.ControlPanel;
	using Palladium.WebAPI.Controllers.Common;
    using Palladium.Entities;
    using System;
    using System.Net.Http;
    using System.Collections.Generic;
    using System.Web.Http;

    #endregion ...
    /// <summary>
    /// Linked ledger account endpoints. The class name is singular, so the route uses
    /// LinkedAccount.
    /// </summary>
    public class LinkedAccountController : Palladium.WebAPI.Controllers.Common.ApiController
    {
		#region Private...
		private readonly LinkedAccountService _LinkedAccountService;

        /// <summary>
        /// Default constructor
        /// </summary>
        public LinkedAccountController()
        {
            _LinkedAccountService = new LinkedAccountService();
        }
        #endregion

        #region GET
        /// <summary>
        /// Get all accounts for four linked accounts label
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetAllAccountsLY()
        {
            return HandleException<IEnumerable<AccountEntity>>(() =>
            {
                return _LinkedAccountService.GetAllAccountsLY();
            });
        }
        #endregion

        #region POST, PUT
        /// <summary>
        /// To save linked account details.
        /// </summary>
        /// <param name="pRequestEntity"></param>
        /// <returns></returns>
        public HttpResponseMessage SaveLinkedAccount(LinkedAccountSaveRequestEntity pRequestEntity)
        {
            return HandleException<IEnumerable<LinkedAccountsSaveResultEntity>>(() =>
            {
                return _LinkedAccountService.SaveLinkedAccount(pRequestEntity);
            });
        }

        /// <summary>
        /// To get all accounts
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public HttpResponseMessage GetAllAccounts()
        {
            return HandleException<IEnumerable<AccountEntity>>(() =>
            {
                return _LinkedAccountService.GetAllAccounts();
            });
        }

        /// <summary>
        /// To get ar account for webstore
        /// </summary>
        /// <returns></returns>
        [AllowAnonymous]
        public HttpResponseMessage GetARAccountsForWebstore()
        {
            return HandleException<IEnumerable<AccountEntity>>(() =>
            {
                return _LinkedAccountService.GetARAccountsForWebstore();
            });
        }

        /// <summary>
        /// Get dynamic labels for linkaccounts.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetLinkAccountsDynamicLabels()
        {
            return HandleException<IEnumerable<LinkedAccLabelDynamicEntity>>(() =>
            {
                return _LinkedAccountService.GetLinkAccountsDynamicLabels();
            });
        }

        /// <summary>
        /// Get the balance due amount of the specified inventory ledger. 
        /// </summary>
        /// <param name="strAccount"></param>
        /// <param name="intAccountType"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetBalanceDueByAccountType(string strAccount, int intAccountType)
        {
            return HandleException<decimal>(() =>
            {
                return _LinkedAccountService.GetBalanceDueByAccountType(strAccount, intAccountType);
            });
        }

        /// <summary>
        /// Get the latest journal date for the specified inventory ledger. 
        /// </summary>
        /// <param name="strAccount"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetJournalDate(string strAccount)
        {
            // The result is nullable, so an account with no journal entries can return null
            // instead of a date.
            return HandleException<DateTime?>(() =>
            {
                return _LinkedAccountService.GetJournalDate(strAccount);
            });
        }

        /// <summary>
        /// Create journal entries for the accounts having zero balance due
        /// </summary>        
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage CreateJournalEntriesToBalanceAccounts(LinkedAccountSaveRequestEntity pRequestEntity)
        {
            return HandleException<string>(() =>
            {
                return _LinkedAccountService.CreateJournalEntriesToBalanceAccounts(pRequestEntity);
            });
        }
        #endregion
    }
}
