/*
 * Exposes endpoints to list, count and delete GAAP integration stores. Each endpoint forwards its
 * request to a GAAPIntegrationService created with the controller and passes that call as a lambda
 * to the inherited HandleException.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class GAAPIntegrationController : ApiController
    {
        private GAAPIntegrationService _gAAPIntegrationService;


        public GAAPIntegrationController()
        {
            _gAAPIntegrationService = new GAAPIntegrationService();
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPStoreList(int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() => _gAAPIntegrationService.GetGAAPStoreList(pageNumber, pageSize, searchText));
        }

        [HttpGet]
        public HttpResponseMessage GetGAAPIntegrationDataCount(string SearchText)
        {
            return HandleException(() => _gAAPIntegrationService.GetGAAPIntegrationDataCount(SearchText));
        }

        [HttpPost]
        public HttpResponseMessage DeleteGAAPStore(ArrayList paramList)
        {
            // paramList[0] must be a boxed long, because an int or string element fails the
            // unboxing cast and an empty list fails the index. Both of these happen inside the
            // lambda, so they occur within HandleException.
            return HandleException(() => _gAAPIntegrationService.DeleteGAAPStore((long)paramList[0]));
        }
    }
}
