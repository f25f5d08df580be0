using System.Collections;
using Palladium.BusinessService.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptCenterMisAllocSetupCenter
    /// </summary>
    public class RptCenterMisAllocSetupCenterController : ApiController
    {
        /// <summary>
        /// The service is created by the controller and shared by every action of this controller
        /// instance.
        /// </summary>
        private readonly RptCenterMisAllocSetupCenterService _rptCenterMisAllocSetupCenterService;

         public RptCenterMisAllocSetupCenterController()
        {
            _rptCenterMisAllocSetupCenterService = new RptCenterMisAllocSetupCenterService();
        }

        /// <summary>
        /// Operación para obtener la información del componente: GetRptCenterMisAllocSetupCenterReportData (Tipo: Select)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage GetRptCenterMisAllocSetupCenterReportData(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Dates first, then the GL number range and the expense GL number range, then the current and
// previous flags; this file writes System. out in full instead of using a using directive, with the
// same conversion rules.
System.DateTime YearStart = System.Convert.ToDateTime(paramList[0]);System.DateTime YearEnd = System.Convert.ToDateTime(paramList[1]);int GLNumberFrom = System.Convert.ToInt32(paramList[2]);int GLNumberTo = System.Convert.ToInt32(paramList[3]);int GLNumberFromExp = System.Convert.ToInt32(paramList[4]);int GLNumberToExp = System.Convert.ToInt32(paramList[5]);bool CurrentChecked = System.Convert.ToBoolean(paramList[6]);bool PreviousChecked = System.Convert.ToBoolean(paramList[7]);return _rptCenterMisAllocSetupCenterService.GetRptCenterMisAllocSetupCenterReportData(YearStart,YearEnd,GLNumberFrom,GLNumberTo,GLNumberFromExp,GLNumberToExp,CurrentChecked,PreviousChecked);
                });
        }
        /// <summary>
        /// Operación para obtener la información del componente: GetRptListCentersReportDataList (Tipo: Select)
        /// </summary>
        /// <param name="paramList">Listado de los parámetros de  entrada</param>
         [HttpPost]
         public System.Net.Http.HttpResponseMessage GetRptListCentersReportDataList(ArrayList paramList)
        {
            return HandleException(
                () => 
                {
// Only index 0 is read; any extra entries in the list are ignored.
bool CurrentChecked = System.Convert.ToBoolean(paramList[0]);return _rptCenterMisAllocSetupCenterService.GetRptListCentersReportDataList(CurrentChecked);
                });
        }
    }
}
