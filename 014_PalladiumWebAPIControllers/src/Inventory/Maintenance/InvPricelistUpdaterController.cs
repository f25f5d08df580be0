/*
 * Exposes price updating over one InvPriceUpdaterService. Three GET actions pass query values, or
 * nothing, to lookup methods. A POST action reads a four-slot ArrayList before calling the
 * percentage update, and every action runs inside HandleException.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using System;
using System.Web.Mvc;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvPricelistUpdaterController : ApiController
    {
        InvPriceUpdaterService _invPriceUpdaterService;
        public InvPricelistUpdaterController()
        {
            _invPriceUpdaterService = new InvPriceUpdaterService();
        }


        [HttpGet]
        public HttpResponseMessage GetInvCategory()
        {
            return HandleException(() => _invPriceUpdaterService.GetInvCategory());
        }

        [HttpGet]
        public HttpResponseMessage GetPriceList()
        {
            return HandleException(() => _invPriceUpdaterService.GetPriceList());
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListByDate(string SelectedIncDescList)
        {
            return HandleException(() => _invPriceUpdaterService.GetPriceListByDate(SelectedIncDescList));
        }

        [HttpGet]
        public HttpResponseMessage GetSellingPrice(string PriceList, Guid PriceBasedID)
        {
            return HandleException(() => _invPriceUpdaterService.GetSellingPrice(PriceList,PriceBasedID));
        }

        /// <summary>
        /// Slots in order: percent as decimal, price column, category, then GUID text. A null slot
        /// breaks only the GUID conversion, since Convert.ToDecimal gives 0 and Convert.ToString
        /// gives an empty string, which Guid.Parse rejects.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateInvPrice(ArrayList paramList)
        {
            return HandleException(() =>
            {
                decimal percentValue = Convert.ToDecimal(paramList[0]);
                string priceCol = Convert.ToString(paramList[1]);
                string invCategory = Convert.ToString(paramList[2]);
                Guid priceID = Guid.Parse(Convert.ToString(paramList[3]));

                return _invPriceUpdaterService.UpdateInvPrice(percentValue, priceCol, invCategory,priceID);
            });

        }

      

    }
}
