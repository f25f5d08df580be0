/*
 * Handles disposal-reason maintenance by passing each request to one DisposalReasonService, with
 * every call wrapped in the inherited HandleException. Reasons are deleted by a string id, and
 * both adding and the filtered lookup take a DisposalReasonsEntity from the body.
 */
using Palladium.BusinessService.FixedAssets;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.FixedAssets.Maintenance
{
    public class DisposalReasonsController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly DisposalReasonService _disposalReasonsService;

        public DisposalReasonsController()
        {
            _disposalReasonsService = new DisposalReasonService();
        }

        public HttpResponseMessage GetAllDisposalReasons()
        {
            return HandleException(() => _disposalReasonsService.GetAllDisposalReasons());
        }

        /// <summary>
        /// There is no verb prefix or attribute, so this action defaults to POST.
        /// </summary>
        public HttpResponseMessage AddDisposalReasons(DisposalReasonsEntity disposalReasonsEntity)
        {
            return HandleException(() => _disposalReasonsService.AddDisposalReasons(disposalReasonsEntity));
        }

        [HttpDelete]
        public HttpResponseMessage DeleteDisposalReasons(string id)
        {
            return HandleException(() => _disposalReasonsService.DeleteDisposalReasons(id));
        }

        /// <summary>
        /// The explicit HttpPost overrides the Get prefix, so the filter entity can come from the
        /// body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDisposalMethodData(DisposalReasonsEntity disposalReasonsEntity)
        {
            return HandleException(() => _disposalReasonsService.GetDisposalMethodData(disposalReasonsEntity));
        }
    }
}
