/*
 * Serves department budget import and export by delegating to one DeptBudgetsImportExportService
 * created per controller instance. The read actions for budgets, departments and GL number checks
 * pass their arguments through unchanged. The import action converts its body into an entity
 * before making the single service call, and every result is returned through the base
 * HandleException wrapper.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class DeptBudgetsImportExportController : ApiController
    {
        DeptBudgetsImportExportService _deptBudgetsImportExportService;

        public DeptBudgetsImportExportController()
        {
            _deptBudgetsImportExportService = new DeptBudgetsImportExportService();
        }

        [HttpGet]
        public HttpResponseMessage GetDepartmentBudgets()
        {
            return HandleException(() =>
            {
                return _deptBudgetsImportExportService.GetDepartmentBudgets();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDepartments()
        {
            return HandleException(() =>
            {
                return _deptBudgetsImportExportService.GetDepartments();
            });
        }

        [HttpGet]
        public HttpResponseMessage IsGLNumberExist(string glNumber)
        {
            return HandleException(() =>
            {
                return _deptBudgetsImportExportService.IsGLNumberExist(glNumber);
            });

        }

        [HttpPost]
        public HttpResponseMessage ImportDepartmentBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only entry 0 of the body is used, and it must be a JObject shaped like
                // DeptMultiBudgetImportExportEntity; otherwise the cast throws
                // InvalidCastException, or for a null entry ToObject throws
                // NullReferenceException.
                DeptMultiBudgetImportExportEntity budget = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<DeptMultiBudgetImportExportEntity>();
                return _deptBudgetsImportExportService.ImportDepartmentBudget(budget);
            });

        }

    }

}
