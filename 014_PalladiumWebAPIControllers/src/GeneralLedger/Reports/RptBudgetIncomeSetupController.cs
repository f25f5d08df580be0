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
// Seven integers in the order cost of goods sold, interest expense, income tax expense, revenue,
// operating revenue, OI number, expense; Convert.ToInt32 turns null into 0 and throws on
// non-numeric text or values outside the Int32 range.
int CostOfGoodsSoldCls = Convert.ToInt32(paramList[0]);int InterestExpenseCls = Convert.ToInt32(paramList[1]);int IncomeTaxExpenseCls = Convert.ToInt32(paramList[2]);int RevenueType = Convert.ToInt32(paramList[3]);int OperatingRevenueCls = Convert.ToInt32(paramList[4]);int OINum = Convert.ToInt32(paramList[5]);int ExpenseType = Convert.ToInt32(paramList[6]);return _rptBudgetIncomeSetupService.ucRptBudgetIncomeSetup_1_1(CostOfGoodsSoldCls,InterestExpenseCls,IncomeTaxExpenseCls,RevenueType,OperatingRevenueCls,OINum,ExpenseType);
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
// The same order as the _1_1 action, except that index 5 is read as a string.
int CostOfGoodsSoldCls = Convert.ToInt32(paramList[0]);int InterestExpenseCls = Convert.ToInt32(paramList[1]);int IncomeTaxExpenseCls = Convert.ToInt32(paramList[2]);int RevenueType = Convert.ToInt32(paramList[3]);int OperatingRevenueCls = Convert.ToInt32(paramList[4]);string OINum = Convert.ToString(paramList[5]);int ExpenseType = Convert.ToInt32(paramList[6]);return _rptBudgetIncomeSetupService.ucRptBudgetIncomeSetup_1_2(CostOfGoodsSoldCls,InterestExpenseCls,IncomeTaxExpenseCls,RevenueType,OperatingRevenueCls,OINum,ExpenseType);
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
// The first three entries are the year flags; Convert.ToBoolean accepts "True"/"False" text or
// numbers, where any non-zero number counts as true.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);
    bool PreviousYearChecked = Convert.ToBoolean(paramList[1]);
    bool HistoryYearChecked = Convert.ToBoolean(paramList[2]);
    // Indices 3 to 9 are the class and type codes in the order of the _1_1 setup action.
    int CostOfGoodsSoldCls = Convert.ToInt32(paramList[3]);
    int InterestExpenseCls = Convert.ToInt32(paramList[4]);
    int IncomeTaxExpenseCls = Convert.ToInt32(paramList[5]);
    int RevenueType = Convert.ToInt32(paramList[6]);
    int OperatingRevenueCls = Convert.ToInt32(paramList[7]);
    int OINum = Convert.ToInt32(paramList[8]);
    int ExpenseType = Convert.ToInt32(paramList[9]);
    // Index 10 must hold a Guid; a null entry throws a format exception.
    Guid YearID = Guid.Parse(Convert.ToString(paramList[10]));return _rptBudgetIncomeSetupService.ucRptIncomeLoadQuery_1_1(CurrentYearChecked,PreviousYearChecked,HistoryYearChecked,CostOfGoodsSoldCls,InterestExpenseCls,IncomeTaxExpenseCls,RevenueType,OperatingRevenueCls,OINum,ExpenseType,YearID);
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
// Three year flags first, then the year id at index 3, then the start
// and finish dates.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);
    bool PreviousYearChecked = Convert.ToBoolean(paramList[1]);
    bool HistoryYearChecked = Convert.ToBoolean(paramList[2]);
    Guid YearID = Guid.Parse(Convert.ToString(paramList[3]));
    DateTime YearStart = Convert.ToDateTime(paramList[4]);
    DateTime YearEnd = Convert.ToDateTime(paramList[5]);return _rptBudgetIncomeSetupService.ucRptIncomeLoadQuery_1_2(CurrentYearChecked,PreviousYearChecked,HistoryYearChecked,YearID,YearStart,YearEnd);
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
// Account filter at index 0 and budget name at index 1, both as strings, the same layout as
// the income form's MultiGL action.
string MultipleGlSubAccounts = Convert.ToString(paramList[0]);string BudgetName = Convert.ToString(paramList[1]);return _rptBudgetIncomeSetupService.ucRptFilterSubAccountsBusinessLogic_MultiGL(MultipleGlSubAccounts,BudgetName);
                });
        }
    }
}
