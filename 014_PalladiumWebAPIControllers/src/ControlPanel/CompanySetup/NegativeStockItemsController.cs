/*
 * Exposes the negative stock items query as one GET action, forwarded to NegativeStockItemsService
 * inside the base class's HandleException wrapper.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI;

namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class NegativeStockItemsController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly NegativeStockItemsService _negativeStockItemsService;
        public NegativeStockItemsController()
        {
            _negativeStockItemsService = new NegativeStockItemsService();
        }

        [HttpGet]
        public HttpResponseMessage GetNegativeStockitemsData()
        {
            return base.HandleException(() =>
            {
                // Takes no filter; which rows count as negative stock is decided by the service.
                return _negativeStockItemsService.GetNegativeStockitemsData();
            });

        }
    }
}
