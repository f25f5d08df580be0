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
// Ten entries: two consecutive strings, four flags, year start and end, a department that must be
// a Guid, and a decimal value where null becomes 0.
string FinalConsecutives = Convert.ToString(paramList[0]);string FinalConsecutives2 = Convert.ToString(paramList[1]);bool CheckSubAccounts = Convert.ToBoolean(paramList[2]);bool CheckOnlyActiveAccounts = Convert.ToBoolean(paramList[3]);bool manualDocOptyChecked = Convert.ToBoolean(paramList[4]);bool checkBalance = Convert.ToBoolean(paramList[5]);DateTime YearStart = Convert.ToDateTime(paramList[6]);DateTime YearEnd = Convert.ToDateTime(paramList[7]);Guid finalDepartmentidSelected = Guid.Parse(Convert.ToString(paramList[8]));decimal finalValueSelected = Convert.ToDecimal(paramList[9]);return _RptCashBookService.SPRptCashBookLoadQuery_Final(FinalConsecutives,FinalConsecutives2,CheckSubAccounts,CheckOnlyActiveAccounts,manualDocOptyChecked,checkBalance,YearStart,YearEnd,finalDepartmentidSelected,finalValueSelected);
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
// Five flags, then two message strings passed through to the service, then the company, which must
// be a Guid at index 7.
bool chkSoloImputables = Convert.ToBoolean(paramList[0]);bool chkConFondos = Convert.ToBoolean(paramList[1]);bool BparaMovmtos = Convert.ToBoolean(paramList[2]);bool chkCruce = Convert.ToBoolean(paramList[3]);bool chkSoloMontos = Convert.ToBoolean(paramList[4]);string msgDocumentosManuales = Convert.ToString(paramList[5]);string msgTodos = Convert.ToString(paramList[6]);Guid CompaniaID = Guid.Parse(Convert.ToString(paramList[7]));return _RptCashBookService.SPRptCashBookRefreshForm_1(chkSoloImputables,chkConFondos,BparaMovmtos,chkCruce,chkSoloMontos,msgDocumentosManuales,msgTodos,CompaniaID);
                });
        }
    }
}
