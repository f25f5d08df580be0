/*
 * Lists, adds, edits and deletes contract types through a ContractTypeService created in the
 * constructor. Listing and deleting come in as GETs with plain parameters. Add and edit come as
 * POSTs whose ArrayList body carries the entity as a JSON string in its first element. Each action
 * runs inside the inherited HandleException, which produces the HttpResponseMessage.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// Class to handle all the web api calls releted to contract types
    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class ContractTypeController : ApiController
    {
        #region Fields
        ContractTypeService _contractTypeService;
        #endregion
        #region Constructor

        /// <summary>
        /// Intiatializes class 
        /// </summary>
        public ContractTypeController()
        {
            _contractTypeService = new ContractTypeService();
        }
        #endregion
        #region HTTPGET

        /// <summary>
        /// contract type  API call to data send to client - GET 
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetAllContractTypes()
        {
            return HandleException(() =>
            {
                return _contractTypeService.GetAllContractTypes();
            });
        }

        /// <summary>
        /// Deletion is keyed only by the contract type name from the request, and this action
        /// answers GET requests.
        /// </summary>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage DeleteContractTypes(string ContractTypesName)
        {
            return HandleException(() =>
            {
                return _contractTypeService.DeleteContractTypes(ContractTypesName);
            });
        }
        #endregion

        #region Post
        [HttpPost]
        public HttpResponseMessage AddContractTypes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first body element is turned into text with Convert.ToString and then parsed
                // by Json.NET into a ContractTypeEntity. The client must therefore send the entity
                // serialized as a string inside an array; any further elements are never read.
                ContractTypeEntity contractTypeEntity = JsonConvert.DeserializeObject<ContractTypeEntity>(Convert.ToString(paramList[0]));
                return _contractTypeService.AddContractTypes(contractTypeEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage EditContractTypes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Parsed the same way as in AddContractTypes; all edited values come from that
                // first element.
                ContractTypeEntity contractTypeEntity = JsonConvert.DeserializeObject<ContractTypeEntity>(Convert.ToString(paramList[0]));
                return _contractTypeService.EditContractTypes(contractTypeEntity);
            });
        }
        #endregion
    }
}
