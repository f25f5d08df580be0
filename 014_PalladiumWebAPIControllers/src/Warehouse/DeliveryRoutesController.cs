/*
 * Serves create, read, update and delete for delivery routes and their attached file lists. Reads
 * take plain arguments, including an unpaged list and a paged, filtered list with a matching
 * count. Writes receive a positional ArrayList of JSON elements, which is deserialized with
 * Json.NET and handed to DeliveryRoutesService. Every action returns through HandleException.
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
    public class DeliveryRoutesController : Common.ApiController
    {
        private readonly DeliveryRoutesService _deliveryRoutesService;
        public DeliveryRoutesController()
        {
            _deliveryRoutesService = new DeliveryRoutesService();
        }
        /// <summary>
        /// This is the parameterless overload. Web API chooses between it and the paged overload by
        /// the query parameters the request supplies.
        /// </summary>
        public HttpResponseMessage GetDeliveryRoutes()
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.GetDeliveryRoutes();
            });
        }
        /// <summary>
        /// Passes the activity filter, page position and search text through unchanged, and the
        /// controller does no paging itself. For example:
        /// ?isActive=true&amp;pageNumber=2&amp;pageSize=25&amp;searchText=north.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDeliveryRoutes(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.GetDeliveryRoutes(isActive, pageNumber, pageSize, searchText);
            });
        }
        /// <summary>
        /// Takes the same filter and search text as the paged overload, so a client can use one set
        /// of query values for both calls.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDeliveryRouteDataCount(bool isActive, string SearchText)
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.GetDeliveryRouteDataCount(isActive, SearchText);
            });
        }
        public HttpResponseMessage GetDeliveryRoutesOptFields()
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.GetDeliveryRoutesOptFields();
            });
        }
        public HttpResponseMessage DeleteDeliveryRoute(string id)
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.DeleteDeliveryRoute(id);
            });
        }
        public HttpResponseMessage GetFilesDeliveryRoutes(string id)
        {
            return HandleException(() =>
            {
                return _deliveryRoutesService.GetFilesDeliveryRoutes(id);
            });
        }

        /// <summary>
        /// paramList is [route JSON, files JSON]. Each element is rendered to text with
        /// Convert.ToString and deserialized, then the files collection is copied to a List.
        /// </summary>
        public HttpResponseMessage AddDeliveryRoutes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryRoutesEntity deliveryRoutes = new DeliveryRoutesEntity();
                deliveryRoutes = JsonConvert.DeserializeObject<DeliveryRoutesEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryRoutesFEntity> filesDeliveryRoutes = new ObservableCollection<DeliveryRoutesFEntity>();
                filesDeliveryRoutes = JsonConvert.DeserializeObject<ObservableCollection<DeliveryRoutesFEntity>>(Convert.ToString(paramList[1]));
                // A JSON null in element 1 leaves filesDeliveryRoutes null, so ToList throws
                // inside HandleException.
                return _deliveryRoutesService.AddDeliveryRoutes(deliveryRoutes, filesDeliveryRoutes.ToList());
            });
        }

        /// <summary>
        /// Uses the same two JSON elements as AddDeliveryRoutes, with the target id at index 2. The
        /// service method it calls is UpdateDeliverRoutes.
        /// </summary>
        public HttpResponseMessage UpdateDeliveryRoutes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryRoutesEntity deliveryRoutes = new DeliveryRoutesEntity();
                deliveryRoutes = JsonConvert.DeserializeObject<DeliveryRoutesEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryRoutesFEntity> filesDeliveryRoutes = new ObservableCollection<DeliveryRoutesFEntity>();
                filesDeliveryRoutes = JsonConvert.DeserializeObject<ObservableCollection<DeliveryRoutesFEntity>>(Convert.ToString(paramList[1]));
                // A null element 2 becomes an empty id through Convert.ToString.
                string id = Convert.ToString(paramList[2]);
                return _deliveryRoutesService.UpdateDeliverRoutes(deliveryRoutes, filesDeliveryRoutes.ToList(), id);
            });
        }
    }
}
