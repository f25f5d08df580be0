/*
 * Returns shipment enquiry rows for a date range and a client code through one
 * ShipmentEnquiriesService. It reads five positional values from a POSTed ArrayList.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class ShipmentEnquiryController : Common.ApiController
    {
        private readonly ShipmentEnquiriesService _shipmentEnquiriesService;

        public ShipmentEnquiryController()
        {
            _shipmentEnquiriesService = new ShipmentEnquiriesService();
        }

        [HttpPost]
        public HttpResponseMessage GetShipmentEnquiryData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // These are plain casts, so slots 0 and 1 must already hold DateTime values and
                // slots 3 and 4 boxed bools, or the cast throws. A string or a null in any of
                // those slots throws.
                DateTime pFrom = (DateTime)paramList[0];
                DateTime pTo = (DateTime)paramList[1];
                string pClientCode = (string)paramList[2];
                bool pInvoice = (bool)paramList[3];
                bool pContainerShipment = (bool)paramList[4];

                // ToList enumerates the service's sequence inside the lambda.
                return _shipmentEnquiriesService.GetShipmentEnquiryData(pFrom, pTo, pClientCode,
                    pInvoice, pContainerShipment).ToList();
            });
        }
    }
}
