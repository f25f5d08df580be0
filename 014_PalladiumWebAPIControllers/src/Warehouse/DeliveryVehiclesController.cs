/*
 * Serves create, read, update and delete for delivery vehicles and their file lists, plus a
 * filtered count. Reads pass their arguments straight through. Adds and updates take a positional
 * ArrayList whose JSON elements are deserialized with Json.NET before reaching
 * DeliveryVehiclesService. Every action returns through HandleException.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class DeliveryVehiclesController : Common.ApiController
    {
        private readonly DeliveryVehiclesService _deliveryVehiclesService;
        public DeliveryVehiclesController()
        {
            _deliveryVehiclesService = new DeliveryVehiclesService();
        }
        public HttpResponseMessage GetDeliveryVehicles()
        {
            return HandleException(() =>
            {
                return _deliveryVehiclesService.GetDeliveryVehicles();
            });
        }
        public HttpResponseMessage GetDeliveryVehiclesOptFields()
        {
            return HandleException(() =>
            {
                return _deliveryVehiclesService.GetDeliveryVehiclesOptFields();
            });
        }
        /// <summary>
        /// The id is forwarded unchanged; this action does no validation of its own.
        /// </summary>
        public HttpResponseMessage DeleteDeliveryVehicle(string id)
        {
            return HandleException(() =>
            {
                return _deliveryVehiclesService.DeleteDeliveryVehicle(id);
            });
        }
        public HttpResponseMessage GetFilesDeliveryVehicles(string id)
        {
            return HandleException(() =>
            {
                return _deliveryVehiclesService.GetFilesDeliveryVehicles(id);
            });
        }

        /// <summary>
        /// paramList is [vehicle JSON, files JSON]. Convert.ToString gives text for
        /// DeserializeObject whether an element is a token or a string.
        /// </summary>
        public HttpResponseMessage AddDeliveryVehicles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryVehiclesEntity deliveryVehicle = new DeliveryVehiclesEntity();
                deliveryVehicle = JsonConvert.DeserializeObject<DeliveryVehiclesEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryVehiclesFEntity> filesDeliveryVehicles = new ObservableCollection<DeliveryVehiclesFEntity>();
                filesDeliveryVehicles = JsonConvert.DeserializeObject<ObservableCollection<DeliveryVehiclesFEntity>>(Convert.ToString(paramList[1]));
                // A JSON null in element 1 leaves the files collection null, so ToList throws
                // inside HandleException.
                return _deliveryVehiclesService.AddDeliveryVehicles(deliveryVehicle, filesDeliveryVehicles.ToList());
            });
        }

        /// <summary>
        /// Same layout as AddDeliveryVehicles, plus the target id at index 2. The service method it
        /// calls is UpdateDeliverVehicles.
        /// </summary>
        public HttpResponseMessage UpdateDeliveryVehicles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryVehiclesEntity deliveryVehicle = new DeliveryVehiclesEntity();
                deliveryVehicle = JsonConvert.DeserializeObject<DeliveryVehiclesEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryVehiclesFEntity> filesDeliveryVehicles = new ObservableCollection<DeliveryVehiclesFEntity>();
                filesDeliveryVehicles = JsonConvert.DeserializeObject<ObservableCollection<DeliveryVehiclesFEntity>>(Convert.ToString(paramList[1]));
                string id = Convert.ToString(paramList[2]);
                return _deliveryVehiclesService.UpdateDeliverVehicles(deliveryVehicle, filesDeliveryVehicles.ToList(), id);
            });
        }

        /// <summary>
        /// Unlike the route and method count actions, this one has no [HttpGet]. Its two
        /// simple-type arguments still bind from the URI by Web API's default.
        /// </summary>
        public HttpResponseMessage GetDeliveryVehiclesDataCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
                return _deliveryVehiclesService.GetDeliveryVehiclesDataCount(isActive, SearchText);
            });
        }
    }
}
