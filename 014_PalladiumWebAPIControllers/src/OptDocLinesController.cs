/*
 * Exposes optional line field definitions and their value lists, each keyed by an int id. Each
 * action forwards to OptDocLinesService and returns HandleException's response.
 */
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class OptDocLinesController : Common.ApiController
    {
        private readonly OptDocLinesService _optDocLinesService;

        public OptDocLinesController()
        {
            _optDocLinesService = new OptDocLinesService();
        }

        [HttpGet]
        public HttpResponseMessage GetOptionalLineFields(int id)
        {
            return HandleException(() => _optDocLinesService.GetOptionalLineFields(id));
        }

        /// <summary>
        /// Takes the same kind of int id as GetOptionalLineFields and differs only in the service
        /// method it calls.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOptionalLineFieldLists(int id)
        {
            return HandleException(() => _optDocLinesService.GetOptionalLineFieldLists(id));
        }
    }
}
