/*
 * Returns purchase price data for a part number and unit through one GET action that forwards both
 * values to PurchasePriceService.
 */
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.BusinessService.Inventory;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;


namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class PurchasePriceController : ApiController
    {
        PurchasePriceService _purchasePriceService;

        public PurchasePriceController()
        {
            _purchasePriceService = new PurchasePriceService();
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasePriceData(string partNumber, string unit)
        {
            return HandleException(() =>
            {
                // Both values are passed in declaration order with no validation, so a missing
                // unit reaches the service as null.
                return _purchasePriceService.GetPurchasePriceData(partNumber, unit);
            });

        }
    }
}
