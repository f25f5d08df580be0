/*
 * Serves the delivery picker by passing its two actions through to a DeliveryPickerService created
 * per controller instance, with each result wrapped by HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class DeliveryPickerController : Common.ApiController
    {
        private readonly DeliveryPickerService _deliveryPickerService;

        public DeliveryPickerController()
        {
            _deliveryPickerService = new DeliveryPickerService();
        }
        [HttpGet]
        public HttpResponseMessage GetDeliveryOptFields()
        {
            return HandleException(()=>_deliveryPickerService.GetDeliveryOptFields());
        }
        [HttpPost]
        public HttpResponseMessage GetDeliveryList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 goes through Convert.ToInt16, so a value outside -32768 to 32767
                // throws OverflowException. Element 1 is unboxed with a direct cast and must
                // already be a bool; a string such as "true" or a null raises an exception
                // instead.
                var completed = Convert.ToInt16(paramList[0]);
                var excludeCompleteDeliveries = (bool)paramList[1];
                return _deliveryPickerService.GetDeliveryList(completed, excludeCompleteDeliveries);
            });
        }
    }
}
