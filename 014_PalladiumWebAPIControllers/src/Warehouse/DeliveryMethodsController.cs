/*
 * Serves create, read, update and delete for delivery methods and their file, rate-service and
 * rate-billing child lists. Read actions take simple arguments from the URI. Write actions receive
 * a positional ArrayList whose first four elements hold JSON for the method and its three child
 * collections. Those elements are deserialized with Json.NET and passed to DeliveryMethodsService
 * as lists, and the update also reads the record id at index 4. Every action returns through
 * HandleException.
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
    public class DeliveryMethodsController : Common.ApiController
    {
        private readonly DeliveryMethodsService _deliveryMethodsService;
        public DeliveryMethodsController()
        {
            _deliveryMethodsService = new DeliveryMethodsService();
        }
        public HttpResponseMessage GetDeliveryMethods()
        {
            return HandleException(() =>
            {
                // Passes the fixed arguments false, 0, 0 and an empty string, so no request input
                // reaches this query. GetDeliveryMethodsCount, by contrast, takes its inactive
                // flag and search text from the caller.
                return _deliveryMethodsService.GetDeliveryMethods(false, 0, 0, "");
            });
        }
        /// <summary>
        /// Both simple parameters bind from the query string, for example
        /// ?IsInactive=true&amp;SearchText=abc.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDeliveryMethodsCount(bool IsInactive, string SearchText)
        {
            return HandleException(() =>
            {
                return _deliveryMethodsService.GetDeliveryMethodsCount(IsInactive, SearchText);
            });
        }
        public HttpResponseMessage GetDeliveryMethodsOptFields()
        {
            return HandleException(() =>
            {
                return _deliveryMethodsService.GetDeliveryMethodsOptFields();
            });
        }
        /// <summary>
        /// The id string is forwarded unchanged; this action does no validation of its own.
        /// </summary>
        public HttpResponseMessage DeleteDeliveryMethod(string id)
        {
            return HandleException(() =>
            {
                return _deliveryMethodsService.DeleteDeliveryMethod(id);
            });
        }
        public HttpResponseMessage GetFilesDeliveryMethods(string id)
        {
            return HandleException(() =>
            {
                return _deliveryMethodsService.GetFilesDeliveryMethods(id);
            });
        }
        public HttpResponseMessage GetRateServicesAndBillingDeliveryMethods(string id)
        {
            return HandleException(() =>
            {
                return _deliveryMethodsService.GetRateServicesAndBillingDeliveryMethods(id);
            });
        }

        /// <summary>
        /// Expects paramList as [method JSON, files JSON, rate services JSON, billing JSON].
        /// Convert.ToString turns each element into JSON text for DeserializeObject, whether the
        /// element arrived as a token or as a string.
        /// </summary>
        public HttpResponseMessage AddDeliveryMethods(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryMethodsEntity deliveryMethod = new DeliveryMethodsEntity();
                deliveryMethod = JsonConvert.DeserializeObject<DeliveryMethodsEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryMethodsFEntity> filesDeliveryMethods = new ObservableCollection<DeliveryMethodsFEntity>();
                filesDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodsFEntity>>(Convert.ToString(paramList[1]));
                ObservableCollection<DeliveryMethodRatesServicesEntity> ratesServicesDeliveryMethods = new ObservableCollection<DeliveryMethodRatesServicesEntity>();
                ratesServicesDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodRatesServicesEntity>>(Convert.ToString(paramList[2]));
                ObservableCollection<DeliveryMethodRateBillingEntity> billingDeliveryMethods = new ObservableCollection<DeliveryMethodRateBillingEntity>();
                billingDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodRateBillingEntity>>(Convert.ToString(paramList[3]));
                // ToList copies each ObservableCollection into a List for the service. A JSON null
                // in any of elements 1 to 3 leaves that collection null, and ToList then throws
                // inside HandleException.
                return _deliveryMethodsService.AddDeliveryMethods(deliveryMethod, filesDeliveryMethods.ToList(), ratesServicesDeliveryMethods.ToList(), billingDeliveryMethods.ToList());
            });
        }

        /// <summary>
        /// Uses the same four-element layout as AddDeliveryMethods, with the id of the record to
        /// update at index 4, passed separately from the deserialized entity.
        /// </summary>
        public HttpResponseMessage UpdateDeliveryMethods(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DeliveryMethodsEntity deliveryMethod = new DeliveryMethodsEntity();
                deliveryMethod = JsonConvert.DeserializeObject<DeliveryMethodsEntity>(Convert.ToString(paramList[0]));
                ObservableCollection<DeliveryMethodsFEntity> filesDeliveryMethods = new ObservableCollection<DeliveryMethodsFEntity>();
                filesDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodsFEntity>>(Convert.ToString(paramList[1]));
                ObservableCollection<DeliveryMethodRatesServicesEntity> ratesServicesDeliveryMethods = new ObservableCollection<DeliveryMethodRatesServicesEntity>();
                ratesServicesDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodRatesServicesEntity>>(Convert.ToString(paramList[2]));
                ObservableCollection<DeliveryMethodRateBillingEntity> billingDeliveryMethods = new ObservableCollection<DeliveryMethodRateBillingEntity>();
                billingDeliveryMethods = JsonConvert.DeserializeObject<ObservableCollection<DeliveryMethodRateBillingEntity>>(Convert.ToString(paramList[3]));
                // A null element 4 becomes an empty string here rather than null.
                string id = Convert.ToString(paramList[4]);
                // The three child lists are passed alongside the id. What the service does with
                // existing children is not decided in this action.
                return _deliveryMethodsService.UpdateDeliveryMethods(deliveryMethod, filesDeliveryMethods.ToList(), ratesServicesDeliveryMethods.ToList(), billingDeliveryMethods.ToList(), id);
            });
        }
    }
}
