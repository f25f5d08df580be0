/*
 * Routes serviceable item operations to ServiceableItemsService: item history, owner creation from
 * a customer, saving an item with its optional field values, navigation by number, and reads of an
 * item, its optional fields or its images by code. It also covers deletion, an in-use check and
 * the highest job template id. Several lookups come in pairs, a GET taking the code as id and a
 * POST reading it from element 0 of an ArrayList body, and both reach the same service method.
 * Every action runs its service call inside a lambda passed to the inherited HandleException,
 * which builds the response.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class ServiceableItemsController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly ServiceableItemsService _serviceableItemsService;

        public ServiceableItemsController()
        {
            _serviceableItemsService = new ServiceableItemsService();
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemHistory(string id)
        {
            return HandleException<IEnumerable<ServiceableItemHistoryEntity>>(() =>
                {
                    return _serviceableItemsService.GetServiceableItemHistory(id);
                }
            );
        }

        /// <summary>
        /// Makes the same service call as the GET overload above. The code comes from element 0 of
        /// the posted array, and Convert.ToString turns a JSON number into its text.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetServiceableItemHistory(ArrayList paramList)
        {
            return HandleException<IEnumerable<ServiceableItemHistoryEntity>>(() =>
                {
                    return _serviceableItemsService.GetServiceableItemHistory
                    (Convert.ToString(paramList[0]));
                }
            );
        }

        /// <summary>
        /// Element 0 is the only value read; the service's Boolean result becomes the payload.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CreateOwnerFromCustomer(ArrayList paramList)
        {
            return HandleException<Boolean>(() =>
                {
                    return _serviceableItemsService.CreateOwnerFromCustomer
                    (Convert.ToString(paramList[0]));
                }
            );
        }

        [HttpPost]
        public HttpResponseMessage SaveServiceableItem(ArrayList paramList)
        {
            return HandleException<String>(() =>
                {
                    ServiceableItemsEntity serviceableItemsEntity = new ServiceableItemsEntity();
                    // Elements 0 and 1 carry JSON for the item and its optional-field values.
                    // Convert.ToString yields JSON text whether the element arrives as an encoded
                    // string or as a nested object, so either form deserializes here.
                    serviceableItemsEntity =
                    Newtonsoft.Json.JsonConvert
                    .DeserializeObject<ServiceableItemsEntity>(Convert.ToString(paramList[0]));

                    ObservableCollection<ServiceableItemTypeOptFieldsEntity> serviceableItemTypeOptFieldsEntities =
                        new ObservableCollection<ServiceableItemTypeOptFieldsEntity>();
                    serviceableItemTypeOptFieldsEntities =
                                        Newtonsoft.Json.JsonConvert
                                        .DeserializeObject<ObservableCollection<ServiceableItemTypeOptFieldsEntity>>
                                        (Convert.ToString(paramList[1]));

                    // Elements 2 and 3 go to the save as strings alongside the two deserialized
                    // objects, and the returned string is the payload.
                    return _serviceableItemsService.SaveServiceableItem(serviceableItemsEntity, serviceableItemTypeOptFieldsEntities,
                    Convert.ToString(paramList[2]), Convert.ToString(paramList[3]));
                }
            );
        }

        [HttpPost]
        public HttpResponseMessage NavigateServiceItemByNumber(ArrayList paramList)
        {
            return HandleException<String>(() =>
                {
                    // Element 0 is an integer cast to WSTransactionType with no range check, so a
                    // number matching no member still passes through. Element 1 is read as a
                    // string and element 2 as a Boolean, in that fixed order.
                    return _serviceableItemsService.NavigateServiceItemByNumber((Palladium.Common.Enums.WSTransactionType)Convert.ToInt32(paramList[0]), Convert.ToString(paramList[1]), Convert.ToBoolean(paramList[2]));
                }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetOptFieldsAndValueFromItemCode(string id)
        {
            return HandleException<IEnumerable<ServiceableItemTypeOptFieldsEntity>>(() =>
                {
                    return _serviceableItemsService.GetOptFieldsAndValueFromItemCode(id);
                }
            );
        }

        [HttpPost]
        public HttpResponseMessage GetOptFieldsAndValueFromItemCode(ArrayList paramList)
        {
            return HandleException<IEnumerable<ServiceableItemTypeOptFieldsEntity>>(() =>
            {
                return _serviceableItemsService.GetOptFieldsAndValueFromItemCode(Convert.ToString(paramList[0]));
            }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemsFromCode(string id)
        {
            return HandleException<ServiceableItemsEntity>(() =>
                {
                    return _serviceableItemsService.GetServiceableItemsFromCode(id);
                }
            );
        }

        /// <summary>
        /// Deletion is a GET keyed by the item code, returning the service's string result.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteServiceableItem(string id)
        {
            return HandleException<String>(() =>
                {
                    return _serviceableItemsService.DeleteServiceableItem(id);
                }
            );
        }

        [HttpGet]
        public HttpResponseMessage CheckServiceableItemIsInUsed(string id)
        {
            return HandleException<Boolean>(() =>
            {
                return _serviceableItemsService.CheckServiceableItemIsInUsed(id);
            }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetMaxJobTemplateID()
        {
            return HandleException<Int64>(() =>
            {
                return _serviceableItemsService.GetMaxJobTemplateID();
            }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemImgListFromCode(string id)
        {
            return HandleException<IEnumerable<ServiceableItemImgEntity>>(() =>
                {
                    return _serviceableItemsService.GetServiceableItemImgListFromCode(id);
                }
            );
        }
    }
}
