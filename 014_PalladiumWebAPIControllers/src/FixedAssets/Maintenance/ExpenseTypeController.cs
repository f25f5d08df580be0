/*
 * Lists, adds and deletes expense types through one ExpenseTypeService, each call wrapped in the
 * inherited HandleException. With no attributes, GET and DELETE come from the method-name prefixes
 * and AddExpenseTypes defaults to POST.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.FixedAssets.Maintenance
{
    public class ExpenseTypeController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly ExpenseTypeService _expenseTypeService;

        public ExpenseTypeController()
        {
            _expenseTypeService = new ExpenseTypeService();
        }
        public HttpResponseMessage GetExpenseTypes()
        {
            return HandleException(() => _expenseTypeService.GetExpenseTypes());
        }

        public HttpResponseMessage AddExpenseTypes(ExpenseTypeEntity expenseTypeEntity)
        {
            return HandleException(() => _expenseTypeService.AddExpenseTypes(expenseTypeEntity));
        }
        /// <summary>
        /// The id is a string, so any value binds and reaches the service without a format check
        /// here.
        /// </summary>
        public HttpResponseMessage DeleteExpenseTypes(string id)
        {
            return HandleException(() => _expenseTypeService.DeleteExpenseTypes(id));
        }
    }
}
