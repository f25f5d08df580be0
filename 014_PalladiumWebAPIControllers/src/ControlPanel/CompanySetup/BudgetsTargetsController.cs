/*
 * Exposes budgets and targets over Web API by forwarding each action to a BudgetsTargetsService
 * built in the constructor. Read actions return the service's collections. The save, delete and
 * check actions take a JSON array bound to an ArrayList and unpack it by position. Each service
 * call runs inside the inherited HandleException helper, and its response is what the action
 * returns, so callers must send list elements in the exact order each action reads them.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Newtonsoft.Json.Linq;
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class BudgetsTargetsController : Palladium.WebAPI.Controllers.Common.ApiController
    {

        #region Private...

        /// <summary>
        /// Web API creates a controller per request, so this service lasts only one request.
        /// </summary>
        private readonly BudgetsTargetsService _budgetsTargetsService;

        #endregion

        #region constructors

        public BudgetsTargetsController()
        {
            _budgetsTargetsService = new BudgetsTargetsService();
        }

        #endregion

        #region GET


        public HttpResponseMessage GetAllAccountsCY()
        {
            return HandleException<IEnumerable<AcctBudgetEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllAccountsCY();
            });
        }

        public HttpResponseMessage GetAllAccountsPY()
        {
            return HandleException<IEnumerable<AcctBudgetsLYEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllAccountsPY();
            });
        }

        public HttpResponseMessage GetAllDepartmentsBudgets()
        {
            return HandleException<IEnumerable<AccountsDeptBEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllDepartmentsBudgets();
            });
        }
        public HttpResponseMessage GetAllDepartmentsBudgetsPY()
        {
            return HandleException<IEnumerable<AccountsDeptBLYEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllDepartmentsBudgetsPY();
            });
        }

        public HttpResponseMessage GetAllCustomerTargets()
        {
            return HandleException<IEnumerable<CustomersTEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllCustomerTargets();
            });
        }

        public HttpResponseMessage GetAllSalesPersonsTargets()
        {
            return HandleException<IEnumerable<SalesPersonsTEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllSalesPersonsTargets();
            });
        }

        public HttpResponseMessage GetAllInventoryTargets()
        {
            return HandleException<IEnumerable<InvTEntity>>(() =>
            {
                return _budgetsTargetsService.GetAllInventoryTargets();
            });
        }
        #endregion
        #region POST,PUT


        /// <summary>
        /// With no verb prefix this action defaults to POST, and the ArrayList binds from the JSON
        /// body: index 0 holds the rows and index 1 a whole number.
        /// </summary>
        public HttpResponseMessage SaveBudgets(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // ToString yields the element's JSON text, which JArray.Parse rebuilds and maps to
                // entities; a non-array element makes Parse throw.
                ObservableCollection<BudgetTargetDisplayEntity> budgetTargetsAccountWiseList = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<BudgetTargetDisplayEntity>>();
                // Json.NET boxes JSON integers as long, so the value is unboxed as long before
                // narrowing. A boxed int or a string fails the unbox, and unchecked narrowing
                // wraps 2147483648 to -2147483648.
                int id = (int)((long)paramList[1]);

                return _budgetsTargetsService.SaveBudgets(budgetTargetsAccountWiseList,id);
            });
        }

        #endregion

        #region POST, PUT

        /// <summary>
        /// Simple parameters such as id1 bind from the URI, not the body.
        /// </summary>
        public HttpResponseMessage GetAllBudgetsList(bool id1)
        {
            return HandleException<IEnumerable<AcctBudgetEntity>>(() =>
            {               
                return _budgetsTargetsService.GetAllBudgetsList(id1);
            });
        }

        public HttpResponseMessage GetGLBudgets(string id1)
        {
            return HandleException<IEnumerable<AcctBudgetEntity>>(() =>
            {               
                return _budgetsTargetsService.GetGLBudgets(id1);
            });
        }

        public HttpResponseMessage GetDeptBudgets(string id1)
        {
            return HandleException<IEnumerable<AccountsDeptBEntity>>(() =>
            {               
                return _budgetsTargetsService.GetDeptBudgets(id1);
            });
        }

        public HttpResponseMessage SaveMultiBudgets(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                ObservableCollection<BudgetTargetDisplayEntity> budgetTargetsDisplayEntity = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<BudgetTargetDisplayEntity>>();

                // Indexes 1 to 5 are positional: a flag, the starting and ending months as text,
                // then the account and department flags; the flags must be JSON booleans or the
                // casts throw.
                bool existingBudget = (bool)paramList[1];
                string startingMonth = paramList[2].ToString();
                string endingMonth  = paramList[3].ToString();
                bool acctBudget =(bool)paramList[4];
                bool deptBudget =(bool)paramList[5];

                return _budgetsTargetsService.SaveMultiBudgets(budgetTargetsDisplayEntity,existingBudget,startingMonth,endingMonth,acctBudget,deptBudget);
            });
        }



        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE by convention; index 0 must be a JSON
        /// boolean and index 1 supplies the id through ToString.
        /// </summary>
        public HttpResponseMessage DeleteMultiBudget(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                bool ChkBoxGLBudget = (bool)paramList[0];
                string Id = paramList[1].ToString();

                return _budgetsTargetsService.DeleteMultiBudget(ChkBoxGLBudget, Id);
            });
        }

        /// <summary>
        /// Only the first element is read, and a null element throws at ToString before the service
        /// runs.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CheckBudgetIsCapexBudget(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string budget = paramList[0].ToString();

                return _budgetsTargetsService.CheckBudgetIsCapexBudget(budget);
            });
        }
        #endregion

    }
}
