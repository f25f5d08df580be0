using System;
using Palladium.BusinessService.GeneralLedger.Reports;
using System.Collections;
using System.Web.Mvc;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptDepartmentalBudgetAmounts
    /// </summary>
    public class RptDepartmentalBudgetAmountsController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptDepartmentalBudgetAmountsService _RptDepartmentalBudgetAmountsService;

         public RptDepartmentalBudgetAmountsController()
        {
            _RptDepartmentalBudgetAmountsService = new RptDepartmentalBudgetAmountsService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: RptListBudgetsDeptLoadQuery_MultiDept (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage RptListBudgetsDeptLoadQuery_MultiDept(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Two strings, the budget name then the department; a null entry becomes an empty string.
string BudgetName = Convert.ToString(paramList[0]);string Department = Convert.ToString(paramList[1]);return _RptDepartmentalBudgetAmountsService.RptListBudgetsDeptLoadQuery_MultiDept(BudgetName,Department);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: RptListDeptOnLoadedBusinessLogic (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage RptListDeptOnLoadedBusinessLogic(ArrayList paramList)
 {
             // Unlike the GET action with the same name in RptBudgetIncomeDeptController, this one
             // is a POST and ignores the posted list.
             return HandleException(
                 () => _RptDepartmentalBudgetAmountsService.RptListDeptOnLoadedBusinessLogic()
              );
         }
    }
}
