/*
 * Exposes two POST actions that forward account-merge requests to an AccountMergeService created
 * with each controller instance. Each action reads positional values from the posted ArrayList,
 * turns them into strings, and passes the service result to HandleException, whose
 * HttpResponseMessage becomes the response.
 */
using Newtonsoft.Json;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class AccountMergeController : ApiController
    {
        private Palladium.BusinessService.GeneralLedger.AccountMergeService _accountMergeService;

        public AccountMergeController()
        {
            _accountMergeService = new Palladium.BusinessService.GeneralLedger.AccountMergeService();
        }

        #region DataFetch

        [HttpPost]
        public HttpResponseMessage GetAccountsMergeValidateDept(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position matters: index 0 is the department to validate and index 1 the account.
                // A list shorter than two throws ArgumentOutOfRangeException inside the
                // HandleException lambda.
                var validateDept = Convert.ToString(paramList[0]);
                var account = Convert.ToString(paramList[1]);
                return _accountMergeService.GetAccountsMergeValidateDept(validateDept, account);
            });
        }

        #endregion DataFetch

        [HttpPost]
        public HttpResponseMessage AccountsMerges(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Expects three entries in this order: action, department, account. Each goes
                // through Convert.ToString, so a non-string value arrives as its string form.
                var action = Convert.ToString(paramList[0]);
                var activateDept = Convert.ToString(paramList[1]);
                var account = Convert.ToString(paramList[2]);
                return _accountMergeService.AccountsMerges(action, activateDept, account);
            });
        }


    }
}
