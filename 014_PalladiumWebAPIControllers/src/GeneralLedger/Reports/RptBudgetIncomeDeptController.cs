using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Controller que define las operaciones para obtener
    /// datos del formulario: RptBudgetIncomeDeptController
    /// </summary>
    public class RptBudgetIncomeDeptController : ApiController
    {
        /// <summary>
        /// The service is created by the controller itself and kept for the controller's lifetime,
        /// so every request this controller handles shares this one instance.
        /// </summary>
        private readonly RptBudgetIncomeDeptService _rptBudgetIncomeDeptService;

         public RptBudgetIncomeDeptController()
        {
            _rptBudgetIncomeDeptService = new RptBudgetIncomeDeptService();
        }

        /// <summary>
        /// Operación para obtener listado de departamentos  (Tipo: SELECT)
        /// </summary>
         [HttpGet]
         public System.Net.Http.HttpResponseMessage RptListDeptOnLoadedBusinessLogic(
                )
          {
             // Takes no input, so the list of departments depends only on what the service reads
             // at call time.
             return HandleException(
                 () => _rptBudgetIncomeDeptService.RptListDeptOnLoadedBusinessLogic()
              );
         }
           
    }
}
