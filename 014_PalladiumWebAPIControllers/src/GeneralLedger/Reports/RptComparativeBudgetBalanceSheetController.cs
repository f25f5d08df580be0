using Palladium.BusinessService.GeneralLedger.Reports;
using System;
using static NorreLio.Obberen.Common.Settings.mEnums;
using System.Collections;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptComparativeBudgetBalanceSheet
    /// </summary>
    public class RptComparativeBudgetBalanceSheetController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptComparativeBudgetBalanceSheetService _RptComparativeBudgetBalanceSheetService;

         public RptComparativeBudgetBalanceSheetController()
        {
            _RptComparativeBudgetBalanceSheetService = new RptComparativeBudgetBalanceSheetService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: SPRptBusinessLogicLoaded (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBusinessLogicLoaded(ArrayList paramList)
 {
             // The posted list is ignored; the service takes no arguments.
             return HandleException(
                 () => _RptComparativeBudgetBalanceSheetService.SPRptBusinessLogicLoaded()
              );
         }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBusinessLogicLoaded2 (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBusinessLogicLoaded2(ArrayList paramList)
 {
             // Also ignores paramList, and calls a separate service method from
             // SPRptBusinessLogicLoaded.
             return HandleException(
                 () => _RptComparativeBudgetBalanceSheetService.SPRptBusinessLogicLoaded2()
              );
         }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBudgetBalanceSheetLoadQuery (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBudgetBalanceSheetLoadQuery(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Only the current and previous year flags are read; any extra entries are ignored.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);bool PreviousYearChecked = Convert.ToBoolean(paramList[1]);return _RptComparativeBudgetBalanceSheetService.SPRptBudgetBalanceSheetLoadQuery(CurrentYearChecked,PreviousYearChecked);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBalSheetLoadQuery_1_1 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBalSheetLoadQuery_1_12(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Three year flags, then the year id at index 3, which must be a Guid or the call throws.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);bool PreviousYearChecked = Convert.ToBoolean(paramList[1]);bool HistoryYearChecked = Convert.ToBoolean(paramList[2]);Guid YearID = Guid.Parse(Convert.ToString(paramList[3]));return _RptComparativeBudgetBalanceSheetService.SPRptBalSheetLoadQuery_1_1(CurrentYearChecked,PreviousYearChecked,HistoryYearChecked,YearID);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBudgetBalanceSheetLoadQuery_2_2 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBudgetBalanceSheetLoadQuery_2_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Two dates, then the revenue and the expense GL number ranges, each from and to; a null entry
// becomes 0 or DateTime.MinValue without any check.
DateTime StartDate = Convert.ToDateTime(paramList[0]);DateTime FinishDate = Convert.ToDateTime(paramList[1]);int RevGLNumberFrom = Convert.ToInt32(paramList[2]);int RevGLNumberTo = Convert.ToInt32(paramList[3]);int ExpGLNumberFrom = Convert.ToInt32(paramList[4]);int ExpGLNumberTo = Convert.ToInt32(paramList[5]);return _RptComparativeBudgetBalanceSheetService.SPRptBudgetBalanceSheetLoadQuery_2_2(StartDate,FinishDate,RevGLNumberFrom,RevGLNumberTo,ExpGLNumberFrom,ExpGLNumberTo);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBudgetBalanceSheetLoadQuery_2_3 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBudgetBalanceSheetLoadQuery_2_3(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Same first six entries as _2_2, plus the year id at index 6 as a Guid.
DateTime StartDate = Convert.ToDateTime(paramList[0]);DateTime FinishDate = Convert.ToDateTime(paramList[1]);int RevGLNumberFrom = Convert.ToInt32(paramList[2]);int RevGLNumberTo = Convert.ToInt32(paramList[3]);int ExpGLNumberFrom = Convert.ToInt32(paramList[4]);int ExpGLNumberTo = Convert.ToInt32(paramList[5]);Guid YearID = Guid.Parse(Convert.ToString(paramList[6]));return _RptComparativeBudgetBalanceSheetService.SPRptBudgetBalanceSheetLoadQuery_2_3(StartDate,FinishDate,RevGLNumberFrom,RevGLNumberTo,ExpGLNumberFrom,ExpGLNumberTo,YearID);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptFilterOptYearBusinessLogic_2 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptFilterOptYearBusinessLogic_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Start date at index 0, end date at index 1.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _RptComparativeBudgetBalanceSheetService.SPRptFilterOptYearBusinessLogic_2(YearStart,YearEnd);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptFilterOptYearBusinessLogic_3 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptFilterOptYearBusinessLogic_3(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Same dates, plus the year id as a Guid at index 2.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);Guid YearID = Guid.Parse(Convert.ToString(paramList[2]));return _RptComparativeBudgetBalanceSheetService.SPRptFilterOptYearBusinessLogic_3(YearStart,YearEnd,YearID);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptFilterOptYearBusinessLogic_1 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptFilterOptYearBusinessLogic_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Same two-date layout as the _2 and _3 variants, without a year id.
DateTime YearStart = Convert.ToDateTime(paramList[0]);DateTime YearEnd = Convert.ToDateTime(paramList[1]);return _RptComparativeBudgetBalanceSheetService.SPRptFilterOptYearBusinessLogic_1(YearStart,YearEnd);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptBudgetBalanceSheetLoadQuery_2 (Tipo: SELECT)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptBudgetBalanceSheetLoadQuery_2(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Same layout as _2_2 but calls another service method, so the two must keep matching argument
// orders.
DateTime StartDate = Convert.ToDateTime(paramList[0]);DateTime FinishDate = Convert.ToDateTime(paramList[1]);int RevGLNumberFrom = Convert.ToInt32(paramList[2]);int RevGLNumberTo = Convert.ToInt32(paramList[3]);int ExpGLNumberFrom = Convert.ToInt32(paramList[4]);int ExpGLNumberTo = Convert.ToInt32(paramList[5]);return _RptComparativeBudgetBalanceSheetService.SPRptBudgetBalanceSheetLoadQuery_2(StartDate,FinishDate,RevGLNumberFrom,RevGLNumberTo,ExpGLNumberFrom,ExpGLNumberTo);
                });
        }
    }
}
