/*
 * Exposes one GET action that hands an InvVendorEntity and a user name to
 * InvVendorPricelistDatesService to insert vendor price lists by date, returning the response
 * HandleException builds.
 */
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using Palladium.BusinessService.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvVendorPriceListDatesController : ApiController
    {
        InvVendorPricelistDatesService _invVendorPricelistDatesService;

        public InvVendorPriceListDatesController()
        {
            _invVendorPricelistDatesService = new InvVendorPricelistDatesService();
        }

       

        [HttpGet]
        public HttpResponseMessage InsertInvVendPriceListsByDate(InvVendorEntity invVendorEntity,string UserName)
        {
            return HandleException(() =>
            {
                // Both values go to the service unchanged and in the same order; the controller
                // adds no checks of its own.
                return _invVendorPricelistDatesService.InsertInvVendPriceListsByDate(invVendorEntity, UserName);
            });
        }
    }
}
