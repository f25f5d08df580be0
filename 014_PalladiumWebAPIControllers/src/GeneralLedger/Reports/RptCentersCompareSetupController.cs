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
    /// datos del formulario: RptCentersCompareSetup
    /// </summary>
    public class RptCentersCompareSetupController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptCentersCompareSetupService _rptCentersCompareSetupService;

         public RptCentersCompareSetupController()
        {
            _rptCentersCompareSetupService = new RptCentersCompareSetupService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: ucRptCentersCompareSetupLoadQuery (Tipo: list )
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage ucRptCentersCompareSetupLoadQuery(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Twelve entries; indices 0 to 9 follow the multi-set layout, but the year start date is added at
// index 4.
string MultipleGlSubAccounts = Convert.ToString(paramList[0]);bool Detail = Convert.ToBoolean(paramList[1]);
    int year = Convert.ToInt32(paramList[2]);
    int nFinalPeriodo = Convert.ToInt32(paramList[3]);
    DateTime YearStart = Convert.ToDateTime(paramList[4]);
    DateTime YearEnd = Convert.ToDateTime(paramList[5]);string groupingValue = Convert.ToString(paramList[6]);string MultGLDepartments = Convert.ToString(paramList[7]);string MultGLSubAccShowClsValue = Convert.ToString(paramList[8]);string MultGLDocs = Convert.ToString(paramList[9]);
    // Index 11 is read as an integer here, whereas other forms read a value at this kind of
    // position as a string.
    int RevenuesType = Convert.ToInt32(paramList[10]);
    int Empty = Convert.ToInt32(paramList[11]);
return _rptCentersCompareSetupService.ucRptCentersCompareSetupLoadQuery(MultipleGlSubAccounts,Detail,year,nFinalPeriodo,YearStart,YearEnd,groupingValue,MultGLDepartments,MultGLSubAccShowClsValue,MultGLDocs,RevenuesType,Empty);
                });
        }
    }
}
