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
// Two flags, the number of split parts in use as an integer at index 2, then the location text
// and the four split parts as strings at indices 3 to 7; a null string entry becomes an empty
// string rather than failing.
bool CurrentYearChecked = Convert.ToBoolean(paramList[0]);bool InactiveChecked = Convert.ToBoolean(paramList[1]);int SplitLength = Convert.ToInt32(paramList[2]);string LocText = Convert.ToString(paramList[3]);string Split0 = Convert.ToString(paramList[4]);string Split1 = Convert.ToString(paramList[5]);string Split2 = Convert.ToString(paramList[6]);string Split3 = Convert.ToString(paramList[7]);return _rptCenterIncomeMultiSetService.ucRptCenterBusinessLogicOnLoaded_1(CurrentYearChecked,InactiveChecked,SplitLength,LocText,Split0,Split1,Split2,Split3);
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
// The level comes first here, ahead of the flags, unlike the setup actions, which put their flags
// first.
string Level = Convert.ToString(paramList[0]);bool CurrentYearChecked = Convert.ToBoolean(paramList[1]);
    bool IncLowerChecked = Convert.ToBoolean(paramList[2]);
    // The location and split lengths are integers; a null becomes 0 and is passed on without a
    // range check.
    int LocLength = Convert.ToInt32(paramList[3]);
    int SplitLength = Convert.ToInt32(paramList[4]);
    DateTime AsAtDate = Convert.ToDateTime(paramList[5]);
    // Indices 6 to 9 are the four split parts, all as strings, making ten entries in total.
    string Split0 = Convert.ToString(paramList[6]);string Split1 = Convert.ToString(paramList[7]);string Split2 = Convert.ToString(paramList[8]);string Split3 = Convert.ToString(paramList[9]);return _rptCenterIncomeMultiSetService.ucRptCenterIncomeMultiSetLoadQuery_1(Level,CurrentYearChecked,IncLowerChecked,LocLength,SplitLength,AsAtDate,Split0,Split1,Split2,Split3);
                });
        }
    }
}
