using Palladium.BusinessService.CRM;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.CRM
{
    /// <summary>
    /// Thin HTTP front for ActionsTypeService. Each action hands its service call to
    /// HandleException from the project's own ApiController base. The alias above picks that base
    /// over System.Web.Http.ApiController. HandleException then builds the HttpResponseMessage.
    /// </summary>
    public class ActionTypeController : ApiController
    {
        private ActionsTypeService _actionsTypeService;

        public ActionTypeController()
        {
            // Web API creates a controller for each request, so each request gets its own service
            // instance.
            _actionsTypeService = new ActionsTypeService();
        }       

        /// <summary>
        /// Gets the list of Actions Type
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetActionTypeList()
        {
            // There is no verb attribute, but the Get prefix makes this action answer HTTP GET by
            // Web API convention.
            return HandleException(() =>
            {
                return _actionsTypeService.GetActionTypeList();
            });
        }

        /// <summary>
        /// Gets the Actions Type based on its name
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetActionTypeListByName(ActionsTypeEntity actionsTypeEntity)
        {
            return HandleException(() =>
            {
                // The entity is a complex type, so Web API binds it from the request body. It
                // reaches the service unchecked, even when the body is missing.
                return _actionsTypeService.GetActionTypeListByName(actionsTypeEntity);
            });
        }

        /// <summary>
        /// Inserts the Actions Type
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertActionType(ActionsTypeEntity actionsTypeEntity)
        {
            return HandleException(() =>
            {
                return _actionsTypeService.InsertActionType(actionsTypeEntity);
            });
        }

        /// <summary>
        /// Updates the Actions Type
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateActionType(ActionsTypeEntity actionsTypeEntity)
        {
            return HandleException(() =>
            {
                return _actionsTypeService.UpdateActionType(actionsTypeEntity);
            });
        }

        /// <summary> 
        /// Deletes an Actions Type based on Actions Type Name.
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteActionType(ActionsTypeEntity actionsTypeEntity)
        {
            return HandleException(() =>
            {
                return _actionsTypeService.DeleteActionType(actionsTypeEntity);                
            });
        }
    }
}
