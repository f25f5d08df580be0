/*
 * Exposes general-ledger account balance lookups over HTTP GET. Each action passes its query
 * parameters unchanged to one AccountBalanceService, which the constructor creates. Every action
 * hands a lambda to the inherited HandleException, so the service call runs inside that wrapper
 * and its result becomes the HttpResponseMessage. The two foreign-balance actions take the same
 * inputs and differ only in calling the CY or the LY service method.
 */
using Palladium.BusinessService.HelperService;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Entities;
using System;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// class to handle all the web API calls related to Account services
    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class AccountBalanceController : ApiController
    {
        #region Fields
        /// <summary>
        /// Assigned once in the constructor and used by every action below.
        /// </summary>
        AccountBalanceService _accountBalanceService;
        #endregion

        #region Constructor

        /// <summary>
        /// initialize the class
        /// </summary>
        public AccountBalanceController()
        {
            _accountBalanceService = new AccountBalanceService();
        }

        #endregion

        #region HTTPGET

        /// <summary>
        /// account service  API call to data send to client - GETService
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetBalanceByAccountNumber(string GLNumber)
        {
            return HandleException(() =>
            {
                return _accountBalanceService.GetBalanceByAccountNumber(GLNumber);
            });
        }
        /// <summary>
        /// Unlike the balance lookup above, this also needs AsAtDate and IsCurrent; both are bound
        /// from the request and passed through unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAmountByAccountNumber(string GLNumber, DateTime AsAtDate, Boolean IsCurrent)
        {
            return HandleException(() =>
            {
                return _accountBalanceService.GetAmountByAccountNumber(GLNumber, AsAtDate, IsCurrent);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetForeignBalanceByAccountCY(string gLNumber, DateTime asAtDate)
        {
            return HandleException(() =>
            {
                return _accountBalanceService.GetForeignBalanceByAccountCY(gLNumber, asAtDate);
            });
        }

        /// <summary>
        /// Same shape as the CY action, but the parameter is named account, so callers must send it
        /// under that name rather than gLNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetForeignBalanceByAccountLY(string account, DateTime asAtDate)
        {
            return HandleException(() =>
            {
                return _accountBalanceService.GetForeignBalanceByAccountLY(account, asAtDate);
            });
        }

        #endregion
    }
}
