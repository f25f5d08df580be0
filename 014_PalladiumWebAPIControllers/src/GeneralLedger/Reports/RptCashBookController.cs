using Palladium.BusinessService.GeneralLedger.Reports;
using System;
using static NorreLio.Obberen.Common.Settings.mEnums;
using System.Collections;
using System.Data.SqlClient;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptCashBook
    /// </summary>
    public class RptCashBookController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptCashBookService _RptCashBookService;

         public RptCashBookController()
        {
            _RptCashBookService = new RptCashBookService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: SPRptCashBookLoadQuery_Final (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptCashBookLoadQuery_FinalSPRptCashBookLoadQuery_Final(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Ten entries: the account and description strings, the bank currency flag and three year flags,
// year start and end, a year id that must be a Guid, and a decimal value where null becomes 0.
string Account = Convert.ToString(paramList[0]);string Description = Convert.ToString(paramList[1]);bool BankCurrencyChecked = Convert.ToBoolean(paramList[2]);bool CurrentYearChecked = Convert.ToBoolean(paramList[3]);bool PreviousYearChecked = Convert.ToBoolean(paramList[4]);bool HistoryYearChecked = Convert.ToBoolean(paramList[5]);DateTime YearStart = Convert.ToDateTime(paramList[6]);DateTime YearEnd = Convert.ToDateTime(paramList[7]);Guid YearID = Guid.Parse(Convert.ToString(paramList[8]));decimal Entries = Convert.ToDecimal(paramList[9]);return _RptCashBookService.SPRptCashBookLoadQuery_Final(Account,Description,BankCurrencyChecked,CurrentYearChecked,PreviousYearChecked,HistoryYearChecked,YearStart,YearEnd,YearID,Entries);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: SPRptCashBookRefreshForm_1 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage SPRptCashBookRefreshForm_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Three year flags, the GL account access flag and the inactive flag, then the user name and the
// search text, then the year id, which must be a Guid at index 7.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);bool PreviousYearChecked = Convert.ToBoolean(paramList[1]);bool HistoryYearChecked = Convert.ToBoolean(paramList[2]);bool GLAccountAccess = Convert.ToBoolean(paramList[3]);bool InactiveChecked = Convert.ToBoolean(paramList[4]);string UserName = Convert.ToString(paramList[5]);string SearchBy = Convert.ToString(paramList[6]);Guid YearID = Guid.Parse(Convert.ToString(paramList[7]));return _RptCashBookService.SPRptCashBookRefreshForm_1(CurrentYearChecked,PreviousYearChecked,HistoryYearChecked,GLAccountAccess,InactiveChecked,UserName,SearchBy,YearID);
                });
        }
    }
}
