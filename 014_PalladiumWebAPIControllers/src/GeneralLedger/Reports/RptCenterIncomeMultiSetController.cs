using System;
using Palladium.BusinessService.GeneralLedger.Reports;
using System.Data.SqlClient;
using System.Collections;
using static NorreLio.Obberen.Common.Settings.mEnums;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptCenterIncomeMultiSet
    /// </summary>
    public class RptCenterIncomeMultiSetController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptCenterIncomeMultiSetService _rptCenterIncomeMultiSetService;

         public RptCenterIncomeMultiSetController()
        {
            _rptCenterIncomeMultiSetService = new RptCenterIncomeMultiSetService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: ucRptCenterBusinessLogicOnLoaded_1 (Tipo: Datos en duro)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptCenterBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Two flags, the period as an integer at index 2, then five strings at indices 3 to 7; a null
// string entry becomes an empty string rather than failing.
bool bDetail = Convert.ToBoolean(paramList[0]);bool bCenterTotal = Convert.ToBoolean(paramList[1]);int iPeriod1 = Convert.ToInt32(paramList[2]);string Empty = Convert.ToString(paramList[3]);string GetString = Convert.ToString(paramList[4]);string groupingValue = Convert.ToString(paramList[5]);string GetString2 = Convert.ToString(paramList[6]);string GetString3 = Convert.ToString(paramList[7]);return _rptCenterIncomeMultiSetService.ucRptCenterBusinessLogicOnLoaded_1(bDetail,bCenterTotal,iPeriod1,Empty,GetString,groupingValue,GetString2,GetString3);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: ucRptCenterIncomeMultiSetLoadQuery_1 (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptCenterIncomeMultiSetLoadQuery_1(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// The sub-account selection comes first here, ahead of the flags, unlike the setup actions, which
// put their flags first.
string MultipleGlSubAccounts = Convert.ToString(paramList[0]);bool Detail = Convert.ToBoolean(paramList[1]);
    bool CenterTotal = Convert.ToBoolean(paramList[2]);
    // Year and final period are integers; a null becomes 0 and is passed on without a range check.
    int year = Convert.ToInt32(paramList[3]);
    int nFinalPeriodo = Convert.ToInt32(paramList[4]);
    DateTime YearEnd = Convert.ToDateTime(paramList[5]);
    // Indices 6 to 9 are the grouping value, departments, class value and docs, all as strings,
    // making ten entries in total.
    string groupingValue = Convert.ToString(paramList[6]);string MultGLDepartments = Convert.ToString(paramList[7]);string MultGLSubAccShowClsValue = Convert.ToString(paramList[8]);string MultGLDocs = Convert.ToString(paramList[9]);return _rptCenterIncomeMultiSetService.ucRptCenterIncomeMultiSetLoadQuery_1(MultipleGlSubAccounts,Detail,CenterTotal,year,nFinalPeriodo,YearEnd,groupingValue,MultGLDepartments,MultGLSubAccShowClsValue,MultGLDocs);
                });
        }
    }
}
