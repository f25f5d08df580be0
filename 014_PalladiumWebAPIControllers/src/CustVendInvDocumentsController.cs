/*
 * Serves three parameterless GET lists, for customers, vendors and inventory. Each calls one
 * CustVendInvDocumentsService method and returns the response HandleException builds from the
 * result.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class CustVendInvDocumentsController : Common.ApiController
    {
        private readonly CustVendInvDocumentsService _custVendInvDocumentsService;

        /// <summary>
        /// A new service instance is created for every controller instance, so no state is shared
        /// between controller instances through this field.
        /// </summary>
        public CustVendInvDocumentsController()
        {
            _custVendInvDocumentsService = new CustVendInvDocumentsService();
        }

        [HttpGet]
        public HttpResponseMessage GetTop20Customers()
        {
            return HandleException(() => _custVendInvDocumentsService.GetTop20Customers());
        }

        [HttpGet]
        public HttpResponseMessage GetTop20Vendors()
        {
            return HandleException(() => _custVendInvDocumentsService.GetTop20Vendors());
        }

        [HttpGet]
        public HttpResponseMessage GetTop20Inventory()
        {
            return HandleException(() => _custVendInvDocumentsService.GetTop20Inventory());
        }
  }
}
