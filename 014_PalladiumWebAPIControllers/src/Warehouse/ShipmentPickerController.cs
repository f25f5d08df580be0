/*
 * Handles shipment picking with one ShipmentPickerService created in the constructor.
 * GetShipmentPickerData lists rows filtered by company, date range, picker, routing document and
 * flags. MarkAsShipped passes a list of pick entities, together with a company, document number,
 * user and date, to the service. Both actions read positional values from an ArrayList.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class ShipmentPickerController : Common.ApiController
    {
        private readonly ShipmentPickerService _shipmentPickerService;

        public ShipmentPickerController()
        {
            _shipmentPickerService = new ShipmentPickerService();
        }

        [HttpPost]
        public HttpResponseMessage GetShipmentPickerData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slots 0 to 6 use direct casts and need exact types: string, bool or DateTime.
                // Slots 7 and 8 go through Convert, so a null picker becomes an empty string and a
                // null swo becomes false.
                string pCompanyCode = (string)paramList[0];
                bool pUnpicked = (bool)paramList[1];
                DateTime pFrom = (DateTime)paramList[2];
                DateTime pTo = (DateTime)paramList[3];
                bool pByPicker = (bool)paramList[4];
                bool pByRouting = (bool)paramList[5];
                string pRoutDoc = (string)paramList[6];
                string pPicker = Convert.ToString(paramList[7]);
                bool swo = Convert.ToBoolean(paramList[8]);

                return _shipmentPickerService.GetShipmentPickerData(pCompanyCode, pUnpicked, pFrom, pTo, pByPicker, pByRouting, pRoutDoc, pPicker, swo).ToList();
            });
        }

        public HttpResponseMessage MarkAsShipped(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 is turned into text with ToString and parsed as a JSON array. A null slot
                // or JSON text that is not an array throws before the service is called.
                List<ShipmentPickEntity> shipmentShipItems = Newtonsoft.Json.Linq.JArray.Parse(paramList[0].ToString())
                    .ToObject<List<ShipmentPickEntity>>();

                string pCompanyCode = (string)paramList[1];
                string pShipDocNumber = (string)paramList[2];
                string pUser = (string)paramList[3];
                // Convert.ToDateTime also parses a date string, unlike the DateTime casts in
                // GetShipmentPickerData.
                DateTime pUpdateDate = Convert.ToDateTime(paramList[4]);

                return _shipmentPickerService.MarkAsShipped(shipmentShipItems, pCompanyCode, pShipDocNumber, pUser, pUpdateDate);
            });
        }
    }
}
