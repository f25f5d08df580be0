/*
 * Exposes the account sets report data as a single POST action through an AccountSetsService
 * created in the constructor, with the call wrapped in the inherited HandleException helper.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class AccountSetsController : ApiController
    {
        /// <summary>
        /// Only the constructor assigns this field, and the single action uses it.
        /// </summary>
        private AccountSetsService _accountSetsService;
        public AccountSetsController()
        {
            this._accountSetsService = new AccountSetsService();

        }

        #region v2
        [HttpPost]
        public HttpResponseMessage GetAccountSetsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call takes no arguments.
                return this._accountSetsService.GetAccountSetsReportData();
            });
        }
        #endregion



    }
}
