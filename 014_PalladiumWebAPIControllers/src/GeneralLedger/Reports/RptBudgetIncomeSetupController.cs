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
    /// datos del formulario: RptBudgetIncomeSetup
    /// </summary>
    public class RptBudgetIncomeSetupController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptBudgetIncomeSetupService _rptBudgetIncomeSetupService;

         public RptBudgetIncomeSetupController()
        {
            _rptBudgetIncomeSetupService = new RptBudgetIncomeSetupService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: ucRptBudgetIncomeSetup_1_1 (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptBudgetIncomeSetup_1_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Seven integers in the order depts, supplier, docs, expenses, revenues, manual documents, costs;
// Convert.ToInt32 turns null into 0 and throws on non-numeric text or values outside the Int32
// range.
int DeptsCls = Convert.ToInt32(paramList[0]);int SupplierCls = Convert.ToInt32(paramList[1]);int DocsCls = Convert.ToInt32(paramList[2]);int ExpensesType = Convert.ToInt32(paramList[3]);int RevenuesType = Convert.ToInt32(paramList[4]);int ManualDocuments = Convert.ToInt32(paramList[5]);int CostsCls = Convert.ToInt32(paramList[6]);return _rptBudgetIncomeSetupService.ucRptBudgetIncomeSetup_1_1(DeptsCls,SupplierCls,DocsCls,ExpensesType,RevenuesType,ManualDocuments,CostsCls);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptBudgetIncomeSetup_1_2 (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptBudgetIncomeSetup_1_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// The order here differs from the _1_1 action, with docs before supplier and a string at index 5,
// so clients must not reuse the _1_1 list for this call.
int DeptsCls = Convert.ToInt32(paramList[0]);int DocsCls = Convert.ToInt32(paramList[1]);int SupplierCls = Convert.ToInt32(paramList[2]);int ExpensesType = Convert.ToInt32(paramList[3]);int CostsCls = Convert.ToInt32(paramList[4]);string Empty = Convert.ToString(paramList[5]);int ManualDocuments = Convert.ToInt32(paramList[6]);return _rptBudgetIncomeSetupService.ucRptBudgetIncomeSetup_1_2(DeptsCls,DocsCls,SupplierCls,ExpensesType,CostsCls,Empty,ManualDocuments);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptIncomeLoadQuery_1_1 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptIncomeLoadQuery_1_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// The first three entries are the display flags; Convert.ToBoolean accepts "True"/"False" text or
// numbers, where any non-zero number counts as true.
bool Detail = Convert.ToBoolean(paramList[0]);
    bool CenterTotal = Convert.ToBoolean(paramList[1]);
    bool AccountsTotals = Convert.ToBoolean(paramList[2]);
    // Indices 3 to 9 follow yet another order of the class and type codes, so each setup action
    // has its own layout.
    int DocsCls = Convert.ToInt32(paramList[3]);
    int SupplierCls = Convert.ToInt32(paramList[4]);
    int DeptsCls = Convert.ToInt32(paramList[5]);
    int ManualDocuments = Convert.ToInt32(paramList[6]);
    int RevenuesType = Convert.ToInt32(paramList[7]);
    int ExpensesType = Convert.ToInt32(paramList[8]);
    int CostsCls = Convert.ToInt32(paramList[9]);
    // Index 10 must hold a Guid; a null entry throws a format exception.
    Guid subAccountiD = Guid.Parse(Convert.ToString(paramList[10]));return _rptBudgetIncomeSetupService.ucRptIncomeLoadQuery_1_1(Detail,CenterTotal,AccountsTotals,DocsCls,SupplierCls,DeptsCls,ManualDocuments,RevenuesType,ExpensesType,CostsCls,subAccountiD);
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
// Start date at index 0, end date at index 1; a null entry becomes DateTime.MinValue.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _rptBudgetIncomeSetupService.ucRptFilterOptYearBusinessLogic_1(YearStart,YearEnd);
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
// Same two-date layout as the _1 variant, but it calls a different service method.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _rptBudgetIncomeSetupService.ucRptFilterOptYearBusinessLogic_2(YearStart,YearEnd);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptIncomeLoadQuery_1_2 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptIncomeLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Three flags first, then the sub-account at index 3, then the year
// start and year end dates.
bool Titles = Convert.ToBoolean(paramList[0]);
    bool CostCenters = Convert.ToBoolean(paramList[1]);
    bool AccountsTotals = Convert.ToBoolean(paramList[2]);
    Guid subAccountiD = Guid.Parse(Convert.ToString(paramList[3]));
    DateTime YearStart = Convert.ToDateTime(paramList[4]);
    DateTime YearEnd = Convert.ToDateTime(paramList[5]);return _rptBudgetIncomeSetupService.ucRptIncomeLoadQuery_1_2(Titles,CostCenters,AccountsTotals,subAccountiD,YearStart,YearEnd);
                });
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
// Sub-account selection at index 0 and class value at index 1, both as strings, the same layout as
// the income form's MultiGL action.
string MultipleGlSubAccounts = Convert.ToString(paramList[0]);string MultGLSubAccShowClsValue = Convert.ToString(paramList[1]);return _rptBudgetIncomeSetupService.ucRptFilterSubAccountsBusinessLogic_MultiGL(MultipleGlSubAccounts,MultGLSubAccShowClsValue);
                });
        }
    }
}
