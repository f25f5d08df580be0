using System;
using Palladium.BusinessService.GeneralLedger.Reports;
using System.Data.SqlClient;
using System.Collections;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;
using static NorreLio.Obberen.Common.Settings.mEnums;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptBudgetIncomeF
    /// </summary>
    public class RptBudgetIncomeFController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptBudgetIncomeFService _rptBudgetIncomeFService;

         public RptBudgetIncomeFController()
        {
            _rptBudgetIncomeFService = new RptBudgetIncomeFService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: ucRptBusinessLogic (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptBusinessLogic_Loaded_1(ArrayList paramList)
 {
             // paramList is accepted so the client can post the same way to every action, but it
             // is never read here.
             return HandleException(
                 () => _rptBudgetIncomeFService.ucRptBusinessLogic_Loaded_1()
              );
         }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptBudgetIncomeFSet_1_2 (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptBudgetIncomeFSet_1_2(ArrayList paramList)
 {
             // As with the loaded handler, the posted list is ignored and the service takes no
             // arguments.
             return HandleException(
                 () => _rptBudgetIncomeFService.ucRptBudgetIncomeFSet_1_2()
              );
         }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptFilterSubAccountsBusinessLogic_MultiGL (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptFilterSubAccountsBusinessLogic_MultiGL(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Index 0 is the account filter and index 1 the budget name, both as strings; a missing
// entry throws out of range inside HandleException, and a null entry becomes an empty string.
string MultipleGlSubAccounts = Convert.ToString(paramList[0]);string BudgetName = Convert.ToString(paramList[1]);return _rptBudgetIncomeFService.ucRptFilterSubAccountsBusinessLogic_MultiGL(MultipleGlSubAccounts,BudgetName);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptFilterOptYearBusinessLogic_2 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptFilterOptYearBusinessLogic_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// The year range is read as start then end; Convert.ToDateTime throws on text it cannot parse, and
// a null entry becomes DateTime.MinValue rather than failing.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _rptBudgetIncomeFService.ucRptFilterOptYearBusinessLogic_2(YearStart,YearEnd);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptFilterOptYearBusinessLogic_1 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptFilterOptYearBusinessLogic_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Same layout as the _2 variant, start date at index 0 and end date at index 1; the two differ
// only in which service method they call.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _rptBudgetIncomeFService.ucRptFilterOptYearBusinessLogic_1(YearStart,YearEnd);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptBudgetIncomeFSet_1_1 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptBudgetIncomeFSet_1_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
PL_AccountClass CostOfGoodsSoldCls = (PL_AccountClass)Convert.ToInt32(paramList[0]);
    PL_AccountClass InterestExpenseCls = (PL_AccountClass)Convert.ToInt32(paramList[1]);
    PL_AccountClass IncomeTaxExpenseCls = (PL_AccountClass)Convert.ToInt32(paramList[2]);
    PL_AccountType RevenueType = (PL_AccountType)Convert.ToInt32(paramList[3]);
    PL_AccountClass OperatingRevenueCls = (PL_AccountClass)Convert.ToInt32(paramList[4]);
    // Index 5 is a string passed between the operating revenue class and the expense type; the
    // seven positions must match the service's argument order exactly.
    string OINum = Convert.ToString(paramList[5]);PL_AccountType ExpenseType = (PL_AccountType)Convert.ToInt32(paramList[6]);return _rptBudgetIncomeFService.ucRptBudgetIncomeFSet_1_1(CostOfGoodsSoldCls,InterestExpenseCls,IncomeTaxExpenseCls,RevenueType,OperatingRevenueCls,OINum,ExpenseType);
                });
        }
    }
}
