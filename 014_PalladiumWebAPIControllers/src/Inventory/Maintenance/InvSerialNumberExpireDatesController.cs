/*
 * Exposes serial-number expiry maintenance over one InvSerialNumberExpireDatesService through two
 * POST actions. Each action unpacks a positional ArrayList and calls the service inside
 * HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvSerialNumberExpireDatesController : ApiController
    {
        InvSerialNumberExpireDatesService _invSerialNumberExpireDatesService;
        public InvSerialNumberExpireDatesController()
        {
            _invSerialNumberExpireDatesService = new InvSerialNumberExpireDatesService();
        }

        /// <summary>
        /// Slot 0 is the guid, slot 1 the expiry value as text and slot 2 a date. Only slot 2 is
        /// parsed, so a null there becomes DateTime.MinValue, while nulls in the first two become
        /// empty strings.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateSerialNumberExpiryDateTables(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string guid = Convert.ToString(paramList[0]);
                string updateSerialNoExpiryDate = Convert.ToString(paramList[1]);
                DateTime popUpConvDate = Convert.ToDateTime(paramList[2]);

                return _invSerialNumberExpireDatesService.UpdateSerialNumberExpiryDateTables(guid, updateSerialNoExpiryDate, popUpConvDate);
            });
        }
        /// <summary>
        /// Slot 0 is the inventory number and slot 1 the lot; both are passed as text, so neither
        /// conversion throws.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvLotExtData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                string invNumbr = Convert.ToString(paramList[0]);
                string invLot = Convert.ToString(paramList[1]);

                return _invSerialNumberExpireDatesService.GetInvLotExtData(invNumbr, invLot);
            });
        }
    }
}
