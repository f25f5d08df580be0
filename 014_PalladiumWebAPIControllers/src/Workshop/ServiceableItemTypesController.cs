/*
 * Maps HTTP actions onto ServiceableItemTypesService to list serviceable item types, read one by
 * code, delete, save and count uses, and also to list field types. Most actions run their service
 * call in a lambda passed to the inherited HandleException, which produces the response. The save
 * action instead unpacks a positional ArrayList itself and builds its own OK response.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class ServiceableItemTypesController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly ServiceableItemTypesService _serviceableItemTypesService;

        public ServiceableItemTypesController()
        {
            _serviceableItemTypesService = new ServiceableItemTypesService();
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemTypes()
        {
            return HandleException<IEnumerable<ServiceableItemTypesEntity>>(() =>
                {
                    return _serviceableItemTypesService.GetServiceableItemTypes();
                }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetFieldTypeList()
        {
            return HandleException<IEnumerable<FieldTypeMasterEntity>>(() =>
            {
                return _serviceableItemTypesService.GetFieldTypeList();
            }
            );
        }

        /// <summary>
        /// Deletion is exposed as a GET taking the id, and the service's string result becomes the
        /// response payload.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteServiceableItemType(string id)
        {
            return HandleException<String>(() =>
                {
                    return _serviceableItemTypesService.DeleteServiceableItemType(id);
                }
            );
        }

        [HttpPost]
        public HttpResponseMessage SaveServiceableItemType(ArrayList paramList)
        {

            // Element 6 must arrive as a JSON array, which Json.NET leaves as a JArray inside the
            // ArrayList; any other shape makes this cast throw before the save runs.
            List<ServiceableItemTypeOptFieldsEntity> valueList = ((Newtonsoft.Json.Linq.JArray)paramList[6]).ToObject<List<ServiceableItemTypeOptFieldsEntity>>();
            // Positions are fixed as the inline labels show. A null element converts to 0 or false
            // rather than failing, and a JSON number such as 1 becomes true for the flags.
            _serviceableItemTypesService
                .SaveServiceableItemType(
                    /*TypeID*/ Convert.ToInt64(paramList[0]),
                    /*TypeCode*/ Convert.ToString(paramList[1]),
                    /*TypeDesc*/ Convert.ToString(paramList[2]),
                    /*ISInactive*/ Convert.ToBoolean(paramList[3]),
                    /* rights user group string*/Convert.ToString(paramList[4]),
                    /*WarrantyReminderExpire*/Convert.ToBoolean(paramList[5]),
                    /*OptFieldsValue*/valueList,
                    /* WarrantyPeriod */ Convert.ToDecimal(paramList[7])
                    );

            // This action does not go through HandleException, so it answers 200 with true
            // whenever the service call returns; an exception from the conversions or the save
            // propagates out of the action.
            return Request.CreateResponse<bool>(HttpStatusCode.OK, true);
        }

        [HttpGet]
        public HttpResponseMessage GetServiceableItemTypesFromCode(string id)
        {
            return HandleException<ServiceableItemTypesEntity>(() =>
                {
                    return _serviceableItemTypesService.GetServiceableItemTypesFromCode(id);
                }
            );
        }

        [HttpGet]
        public HttpResponseMessage GetCountOfServiceableItemTypeInUsed(Int64 id)
        {
            return HandleException<Int32>(() =>
                {
                    return _serviceableItemTypesService.GetCountOfServiceableItemTypeInUsed(id);
                }
            );
        }
    }
}
