/*
 * Serves employee import and export over HTTP. One action returns employee data from
 * EmployeesImportExportService. The other turns the first element of a posted array into an
 * EmployeeEntity and passes it to the same service. Both hand their work as a delegate to the base
 * class's HandleException, which builds the response.
 */
using System.Collections;
using System.Web.Http;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using Newtonsoft.Json.Linq;

namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    public class EmployeesImportExportController : ApiController
    {
        readonly EmployeesImportExportService _employeesImportExportService;
        public EmployeesImportExportController()
        {
            this._employeesImportExportService = new EmployeesImportExportService();
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEmployeesData()
        {
            return HandleException(() => _employeesImportExportService.GetEmployeesData());
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ImportEmployees(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first element must be a JSON object, because a string or number in that slot
                // makes the cast throw.
                var employeeEntities = ((JObject)paramList[0]).ToObject<EmployeeEntity>();
                return _employeesImportExportService.ImportEmployees(employeeEntities);
            });
        }
    }
}
