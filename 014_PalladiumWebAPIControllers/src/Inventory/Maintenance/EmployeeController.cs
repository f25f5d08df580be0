/*
 * Exposes employee maintenance operations over HTTP. Each action forwards its bound arguments
 * unchanged to one EmployeeService call and passes that call, as a delegate, to the inherited
 * HandleException; the HttpResponseMessage it produces is what the action returns. Apart from the
 * service, the controller keeps no state of its own, and the service is created once per
 * controller instance in the constructor. Besides employee records, the same pattern serves
 * material profiles, approver lists, fingerprint details, centers, inventory budgets and part
 * lookups.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class EmployeeController : Common.ApiController
    {
        /// <summary>
        /// Created in the constructor and never reassigned, so every action of this instance shares
        /// the one service object.
        /// </summary>
        private readonly EmployeeService _employeeService;
        public EmployeeController()
        {
            _employeeService = new EmployeeService();
        }

        [HttpPost]
        public HttpResponseMessage GetEmployeeData(bool isInActive)
        {
            // The lambda delays the service call until HandleException invokes it, so the call
            // runs inside whatever the base class wraps around it.
            return HandleException(() => _employeeService.GetEmployeeData(isInActive));
        }

        public HttpResponseMessage CheckEmployeeRecordExist(string empNo)
        {
            return HandleException(() => _employeeService.CheckEmployeeRecordExist(empNo));
        }

        [HttpDelete]
        public HttpResponseMessage DeleteEmployee(string empNo)
        {
            return HandleException(() => _employeeService.DeleteEmployee(empNo));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpMaterialProfiles()
        {
            return HandleException(() => _employeeService.GetEmpMaterialProfiles());
        }

        [HttpGet]
        public HttpResponseMessage GetEmpIRApproverList()
        {
            return HandleException(() => _employeeService.GetEmpIRApproverList());
        }

        [HttpPost]
        public HttpResponseMessage GetEmployeeDataByEmpNumber(string empNumber)
        {
            return HandleException(() => _employeeService.GetEmployeeDataByEmpNumber(empNumber));
        }
        [HttpPost]
        public HttpResponseMessage EmpFingerprintsDetail(string empNumber)
        {
            return HandleException(() => _employeeService.EmpFingerprintsDetail(empNumber));
        }
        [HttpPost]
        public HttpResponseMessage GetEmployeeCenters(string empNumber)
        {
            return HandleException(() => _employeeService.GetEmployeeCenters(empNumber));
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryItemsBudget(long id = 0, string empNumber = "")
        {
            return HandleException(() => _employeeService.GetInventoryItemsBudget(id,empNumber));
        }

        [HttpPost]
        public HttpResponseMessage GetInvDataByPartNumber(string partNumber = "")
        {
            return HandleException(() => _employeeService.GetInvDataByPartNumber(partNumber));
        }

        [HttpPost]
        public HttpResponseMessage SaveAddEditEmployeeDetails(EmployeeEntity employeeEntityHelper)
        {
            return HandleException(() => _employeeService.SaveAddEditEmployeeDetails(employeeEntityHelper));
        }
    }
}
