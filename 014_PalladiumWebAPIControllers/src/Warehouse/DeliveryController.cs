using Newtonsoft.Json;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    /// <summary>
    /// Endpoints for delivery drivers and for paged service type lists. Each paged list has a
    /// matching count action that takes the same isActive and search text.
    /// </summary>
    public class DeliveryController : Common.ApiController
    {
        private readonly DeliveryService _deliveryService;

        public DeliveryController()
        {
            _deliveryService = new DeliveryService();
        }

        public HttpResponseMessage GetDeliveryDrivers()
        {
            /// <summary>   Gets delivery drivers. </summary>
            /// <remarks>   Gets Delivery drivers. </remarks>
            /// <returns>   The collection of Delivery Drivers. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetDeliveryDrivers();
            });
        }

        public HttpResponseMessage GetDeliveryDriversOptFields()
        {
            /// <summary>   Gets the delivery drivers optional fields. </summary>
            /// <returns>   The optional fields. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetDeliveryDriversOptFields();
            });
        }

        public HttpResponseMessage DeleteDeliveryDriver(string id)
        {
            /// <summary>   Deletes the Delivery Driver. </summary>
            /// <param name="id">   The Delivery Driver Code. </param>
            /// <returns>   A bool. </returns>

            return HandleException(() =>
            {
                return _deliveryService.DeleteDeliveryDriver(id);
            });
        }

        /// <summary>
        /// pageNumber and pageSize go to the service unchanged. Their base and bounds are set
        /// there, and this method does not check them.
        /// </summary>
        public HttpResponseMessage GetDeliveryDriversData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            /// <summary>   Gets delivery drivers data. </summary>
            /// <param name="isActive">
            /// true to get active records.
            /// </param>
            /// <param name="pageNumber">   The page number. </param>
            /// <param name="pageSize">     Size of the page. </param>
            /// <param name="searchText">   The search text. </param>
            /// <returns>   The delivery drivers data. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetDeliveryDriversData(isActive, pageNumber, pageSize, searchText);
            });
        }

        public HttpResponseMessage GetServiceTypeListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            /// <summary>   Gets service type list data. </summary>
            /// <param name="isActive">
            /// true to get active records.
            /// </param>
            /// <param name="pageNumber">   The page number. </param>
            /// <param name="pageSize">     Size of the page. </param>
            /// <param name="searchText">   The search text. </param>
            /// <returns>   The service type list data. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetServiceTypeListData(isActive, pageNumber, pageSize, searchText);
            });
        }

        /// <summary>
        /// Use the same isActive and search text as GetServiceTypeListData so the count matches the
        /// paged rows.
        /// </summary>
        public HttpResponseMessage GetServiceTypeListDataCount(bool isActive, string SearchText)
        {
            /// <summary>   Gets the count of ServiceType by search text. </summary>
            /// <param name="isActive">   true to active. </param>
            /// <param name="SearchText">   The search text. </param>
            /// <returns>   The ServiceType count. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetServiceTypeListDataCount(isActive, SearchText);
            });
        }

        /// <summary>
        /// Use the same isActive and search text as GetDeliveryDriversData so the count matches the
        /// paged rows.
        /// </summary>
        public HttpResponseMessage GetDeliveryDriversDataCount(bool isActive, string SearchText)
        {
            /// <summary>   Gets the count of Delivery Driver by search text. </summary>
            /// <remarks>   Gets the Deliver driver count by search Text. </remarks>
            /// <param name="isActive">   true to active. </param>
            /// <param name="SearchText">   The search text. </param>
            /// <returns>   The Delivery Driver count. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetDeliveryDriversDataCount(isActive, SearchText);
            });
        }

        public HttpResponseMessage GetFilesDeliveryDrivers(string id)
        {
            /// <summary>   Gets Delivery driver Files. </summary>
            /// <remarks>   Gets the Delivery driver Files. </remarks>
            /// <param name="id">   The Id of the Delivery driver files. </param>
            /// <returns>   The All Delivery driver Files. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetFilesDeliveryDrivers(id);
            });
        }

        public HttpResponseMessage AddDeliveryDrivers(System.Collections.ArrayList paramList)
        {
            /// <summary>   Adds delivery drivers. </summary>
            /// <remarks>   Adds the Delivery Driver
            /// and Delivery Drivers File entities. </remarks>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   A string. </returns>

            return HandleException(() =>
            {
                // The initial instance is discarded. paramList[0] is the driver as a JSON string,
                // and an empty entry yields null.
                DeliveryDriversEntity deliveryDriversEntity = new DeliveryDriversEntity();
                deliveryDriversEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<DeliveryDriversEntity>
                    (Convert.ToString(paramList[0]));

                Collection<DeliveryDriversFEntity> deliveryDriversFEntity = new Collection<DeliveryDriversFEntity>();
                // paramList[1] is a JSON array of the driver's file records. If deserialization
                // returns null, the ToList call below throws ArgumentNullException.
                deliveryDriversFEntity = Newtonsoft.Json.JsonConvert.DeserializeObject
                    <Collection<DeliveryDriversFEntity>>(Convert.ToString(paramList[1]));

                return _deliveryService.AddDeliveryDrivers(deliveryDriversEntity, deliveryDriversFEntity.ToList());
            });
        }

        public HttpResponseMessage UpdateDeliveryDrivers(System.Collections.ArrayList paramList)
        {
            /// <summary>   Updates the delivery drivers. </summary>
            /// <remarks>   Updates the Delivery Driver. </remarks>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   A string. </returns>

            return HandleException(() =>
            {
                DeliveryDriversEntity deliveryDriversEntity = new DeliveryDriversEntity();
                deliveryDriversEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<DeliveryDriversEntity>
                    (Convert.ToString(paramList[0]));

                Collection<DeliveryDriversFEntity> deliveryDriversFEntity = new Collection<DeliveryDriversFEntity>();
                deliveryDriversFEntity = Newtonsoft.Json.JsonConvert.DeserializeObject
                    <Collection<DeliveryDriversFEntity>>(Convert.ToString(paramList[1]));

                // paramList[2] is passed unchanged to UpdateDeliveryDrivers. A null entry becomes
                // an empty string.
                string hdUpdateForm = Convert.ToString(paramList[2]);

                return _deliveryService.UpdateDeliveryDrivers(deliveryDriversEntity, deliveryDriversFEntity.ToList(), hdUpdateForm);
            });
        }

        public HttpResponseMessage GetServiceTypeList()
        {
            /// <summary>   GetServiceTypeList. </summary>
            /// <returns>   A list of ServiceType. </returns>

            return HandleException(() =>
            {
                return _deliveryService.GetServiceTypeList();
            });
        }
    }
}
