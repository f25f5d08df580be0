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
// Twelve entries: the level, the current year flag, the location and split lengths, the start and
// end dates, the four split parts, then the budget period start and end.
string Level = Convert.ToString(paramList[0]);bool CurrentYearChecked = Convert.ToBoolean(paramList[1]);
    int LocLength = Convert.ToInt32(paramList[2]);
    int SplitLength = Convert.ToInt32(paramList[3]);
    DateTime YearStart = Convert.ToDateTime(paramList[4]);
    DateTime YearEnd = Convert.ToDateTime(paramList[5]);string Split0 = Convert.ToString(paramList[6]);string Split1 = Convert.ToString(paramList[7]);string Split2 = Convert.ToString(paramList[8]);string Split3 = Convert.ToString(paramList[9]);
    // The budget period start and end are read as integers.
    int BudPeriodStart = Convert.ToInt32(paramList[10]);
    int BudPeriodEnd = Convert.ToInt32(paramList[11]);
return _rptCentersCompareSetupService.ucRptCentersCompareSetupLoadQuery(Level,CurrentYearChecked,LocLength,SplitLength,YearStart,YearEnd,Split0,Split1,Split2,Split3,BudPeriodStart,BudPeriodEnd);
                });
        }
    }
}
