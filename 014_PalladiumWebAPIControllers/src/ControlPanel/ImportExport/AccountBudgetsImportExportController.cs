/*
 * Serves account budget import and export through a single AccountBudgetsImportExportService, with
 * every result returned by the base HandleException wrapper. Its actions list the existing
 * budgets, check whether a GL number exists, and import one budget taken from the request body.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class AccountBudgetsImportExportController : ApiController
    {
        AccountBudgetsImportExportService _accountBudgetsImportExportService;

        public AccountBudgetsImportExportController()
        {
            _accountBudgetsImportExportService = new AccountBudgetsImportExportService();
        }

        [HttpGet]
        public HttpResponseMessage GetAccountBudgets()
        {
            return HandleException(() =>
            {
                return _accountBudgetsImportExportService.GetAccountBudgets();
            });
        }

        [HttpGet]
        public HttpResponseMessage IsGLNumberExist(string glNumber)
        {
            return HandleException(() =>
            {
                return _accountBudgetsImportExportService.IsGLNumberExist(glNumber);
            });

        }

        [HttpPost]
        public HttpResponseMessage ImportAccountBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only entry 0 of the body is read, and it must be a JObject; any other type
                // throws InvalidCastException, a null entry fails on ToObject with
                // NullReferenceException, and extra entries are ignored.
                AcctMultiBudgetImportExportEntity budget = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<AcctMultiBudgetImportExportEntity>();
                return _accountBudgetsImportExportService.ImportAccountBudget(budget);
            });

        }

    }

}
