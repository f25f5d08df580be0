/*
 * Exposes one GET action that returns the list of serviceable item types from
 * ServiceableItemTypePickerService. The service call runs inside a lambda handed to the inherited
 * HandleException, which builds the HttpResponseMessage.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class ServiceableItemTypePickerController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly ServiceableItemTypePickerService _serviceableItemTypePickerService;

        public ServiceableItemTypePickerController()
        {
            // Web API's default activator builds a controller per request, so each request gets
            // its own service instance.
            _serviceableItemTypePickerService = new ServiceableItemTypePickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemTypeList()
        {
            return HandleException<IEnumerable<ServiceableItemTypesEntity>>(() =>
                {
                    return _serviceableItemTypePickerService.GetServiceableItemTypeList();
                }
            );
        }
    }
}
