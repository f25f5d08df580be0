/*
 * Exposes abbreviation records over HTTP. It can read all of them, read one page filtered by an
 * active flag and search text, read the matching count, and add, edit or delete a record. Each
 * call is forwarded unchanged to one AbbreviationService. Every action hands its service call as a
 * lambda to the base class's HandleException, which returns the HttpResponseMessage. The
 * controller keeps no other state.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class AbbreviationController : ApiController
    {
        private readonly AbbreviationService _abbreviationService;

        /// <summary>
        /// The service is created here with new, and Web API builds a controller per request, so
        /// each request gets its own service object.
        /// </summary>
        public AbbreviationController()
        {
            _abbreviationService = new AbbreviationService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllAbbreviations()
        {
            return HandleException(() => _abbreviationService.GetAllAbbreviations());
        }

        [HttpGet]
        public HttpResponseMessage GetAllAbbreviationsData(bool isActive, int pageNumber, int pageSize,
            string searchText)
        {
            // GetAllAbbreviationsDataCount below takes the same isActive and search text but no
            // page values, so pass identical filters to both to keep the count in line with the
            // pages.
            return HandleException(() => _abbreviationService.GetAllAbbreviationsData(isActive, pageNumber, pageSize, searchText));
        }

        [HttpGet]
        public HttpResponseMessage GetAllAbbreviationsDataCount(bool isActive, string SearchText)
        {
            return HandleException(() => _abbreviationService.GetAllAbbreviationsDataCount(isActive, SearchText));
        }

        [HttpGet]
        public HttpResponseMessage GetAbbreviation(string Abbreviation)
        {
            return HandleException(() => _abbreviationService.GetAbbreviation(Abbreviation));
        }

        [HttpPost]
        public HttpResponseMessage AddAbbreviation(AbbreviationEntity AbbreviationEntity)
        {
            return HandleException(() => _abbreviationService.AddAbbreviation(AbbreviationEntity));
        }

        [HttpPost]
        public HttpResponseMessage EditAbbreviation(AbbreviationEntity AbbreviationEntity)
        {
            return HandleException(() => _abbreviationService.EditAbbreviation(AbbreviationEntity));
        }

        [HttpPost]
        public HttpResponseMessage DeleteAbbreviation(string Abbreviation)
        {
            // Delete is keyed by the abbreviation string alone and goes to the service as
            // received.
            return HandleException(() => _abbreviationService.DeleteAbbreviation(Abbreviation));
        }
    }
}
