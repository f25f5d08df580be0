/*
 * Serves department maintenance for the general ledger through one DepartmentService built in the
 * constructor. Lookups take query values. Add, edit and delete take a positional ArrayList that
 * each action unpacks and converts before the service call. Results and failures flow through
 * HandleException into an HttpResponseMessage. AddAccountsDept and EditAccountsDept also carry a
 * list of accounts as JSON text in their fourth element, deserialised with Newtonsoft.Json into
 * AccountEntity objects. The three manufacturing edits share one two-integer layout.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Maintenance
{
    using Palladium.BusinessService.GeneralLedger.Maintenance;
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using Newtonsoft.Json;
    using Palladium.WebAPI.Controllers.Common;
    using Palladium.Entities;
    using System.Net.Http;

    public class DepartmentController : ApiController
    {
        #region " Intialisation "
        /// <summary>
        /// Set only in the constructor and shared by every action of this controller instance.
        /// </summary>
        private DepartmentService _departmentService;
        /// <summary>
        /// Initializes a new instance of the DepartmentController class.
        /// </summary>
        public DepartmentController()
        {
            _departmentService = new DepartmentService();
        }
        #endregion
        #region " Public Methods "

        /// <summary>
        /// GetAccountsByDeptNumber
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsByDeptNumber(int? deptNumber)
        {
            // deptNumber is nullable, so the service may receive null; the controller substitutes
            // no default.
            return this.HandleException(() =>
            {
                return this._departmentService.GetAccountsByDeptNumber(deptNumber);
            });
        }

        /// <summary>
        /// GetDepartmentsByDeptNumber
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetDepartmentsByDeptNumber(int? deptNumber)
        {
            return this.HandleException(() =>
            {
                return this._departmentService.GetDepartmentsByDeptNumber(deptNumber);
            });
        }

        /// <summary>
        /// GetAccountsDeptByDept
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsDeptByDept(int deptNumber)
        {
            // Here deptNumber is a plain int, so null never reaches the service from this action.
            return this.HandleException(() =>
            {
                return this._departmentService.GetAccountsDeptByDept(deptNumber);
            });
        }

        /// <summary>
        /// GetCurrentEarningsAccounts
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetCurrentEarningsAccounts()
        {
            return this.HandleException(() =>
            {
                return this._departmentService.GetCurrentEarningsAccounts();
            });
        }

        /// <summary>
        /// GetAccounts
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccounts()
        {
            return this.HandleException(() =>
            {
                return this._departmentService.GetAccounts();
            });
        }

        /// <summary>
        /// GetDepartmentCount
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetDepartmentCount()
        {
            // Takes no input; the service alone determines the count returned.
            return this.HandleException(() =>
            {
                return this._departmentService.GetDepartmentCount();
            });
        }

        /// <summary>
        /// GetRetainedEarningsAccounts
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetRetainedEarningsAccounts()
        {
            return this.HandleException(() =>
            {
                return this._departmentService.GetRetainedEarningsAccounts();
            });
        }

        /// <summary>
        /// LoadDepartments
        /// </summary>
        /// <param name="ShowInactive">bool</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage LoadDepartments(bool ShowInactive)
        {
            return this.HandleException(() =>
            {
                return this._departmentService.LoadDepartments(ShowInactive);
            });
        }

        /// <summary>
        /// AddAccountsDept
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AddAccountsDept(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                string acctClass = Convert.ToString(paramList[0]);
                // Convert.ToInt32 gives 0 for a null element and throws FormatException for text
                // such as "A1", before any service call.
                int deptNum = Convert.ToInt32(paramList[1]);
                string deptDesc = Convert.ToString(paramList[2]);
                // Element 3 is turned into text and parsed as a JSON array of AccountEntity. For
                // "[]" the service gets an empty collection. Malformed JSON throws a
                // Newtonsoft.Json exception inside the delegate.
                ObservableCollection<AccountEntity> gl = JsonConvert.DeserializeObject<ObservableCollection<AccountEntity>>(Convert.ToString(paramList[3]));
                return _departmentService.AddAccountsDept(acctClass, deptNum, deptDesc, gl);
            });
        }

        /// <summary>
        /// AddDepartment
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AddDepartment(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Layout is number, description, inactive flag. The number is element 0 here,
                // whereas AddAccountsDept reads it from element 1.
                int deptNumber = Convert.ToInt32(paramList[0]);
                string deptDesc = Convert.ToString(paramList[1]);
                // A null element gives false, so omitting the flag marks the department active as
                // far as this value goes.
                bool isInActive = Convert.ToBoolean(paramList[2]);
                return _departmentService.AddDepartment(deptNumber, deptDesc, isInActive);
            });
        }

        /// <summary>
        /// EditDepartment
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage EditDepartment(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                int deptNumber = Convert.ToInt32(paramList[0]);
                string deptDesc = Convert.ToString(paramList[1]);
                bool isInActive = Convert.ToBoolean(paramList[2]);
                // Element 3 is a second department number, passed as deptHiddenNum separately from
                // element 0. The controller does not compare the two, so both are sent even when
                // they are equal.
                int deptHiddenNum = Convert.ToInt32(paramList[3]);
                return _departmentService.EditDepartment(deptNumber, deptDesc, isInActive, deptHiddenNum);
            });
        }

        /// <summary>
        /// EditAccountsDept
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage EditAccountsDept(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                string acctClass = Convert.ToString(paramList[0]);
                int deptNum = Convert.ToInt32(paramList[1]);
                string deptDesc = Convert.ToString(paramList[2]);
                // Uses the same four-element layout and JSON parsing as AddAccountsDept, sent to
                // EditAccountsDept.
                ObservableCollection<AccountEntity> gl = JsonConvert.DeserializeObject<ObservableCollection<AccountEntity>>(Convert.ToString(paramList[3]));
                return _departmentService.EditAccountsDept(acctClass, deptNum, deptDesc, gl);
            });
        }

        /// <summary>
        /// EditManMachinery
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage EditManMachinery(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                int deptNumber = Convert.ToInt32(paramList[0]);
                // Hours go through Convert.ToInt32, so 7.5 sent as a JSON number becomes 8
                // (rounded to even), while "7.5" sent as text throws FormatException.
                int availableClockHrsDaily = Convert.ToInt32(paramList[1]);
                return _departmentService.EditManMachinery(deptNumber, availableClockHrsDaily);
            });
        }

        /// <summary>
        /// EditManLabour
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage EditManLabour(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                int deptNumber = Convert.ToInt32(paramList[0]);
                // Same two-integer layout as EditManMachinery: department number, then daily clock
                // hours.
                int availableClockHrsDaily = Convert.ToInt32(paramList[1]);

                return _departmentService.EditManLabour(deptNumber, availableClockHrsDaily);
            });
        }

        /// <summary>
        /// EditManJobCompOverhead
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage EditManJobCompOverhead(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Same layout again; the three manufacturing actions differ only in which service
                // method receives the values.
                int deptNumber = Convert.ToInt32(paramList[0]);
                int availableClockHrsDaily = Convert.ToInt32(paramList[1]);
                return _departmentService.EditManJobCompOverhead(deptNumber, availableClockHrsDaily);
            });
        }

        /// <summary>
        /// DeleteDepartments
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage DeleteDepartments(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Only element 0 is read. A JSON number 12 or the text "12" both give department
                // 12, and any further elements are ignored.
                int deptNum = Convert.ToInt32(paramList[0]);
                return this._departmentService.DeleteDepartments(deptNum);
            });
        }
        #endregion

    }
}
