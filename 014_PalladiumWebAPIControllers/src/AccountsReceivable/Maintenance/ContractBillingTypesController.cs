/*
 * Serves contract billing type maintenance: a list lookup, a paged and searchable listing, a
 * count, save, delete and an invoice search. Each action hands its ContractBillingTypesService
 * call to the inherited HandleException and returns that result. Listing parameters come from the
 * query string, while save binds its entity from the request body.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Maintenance
{
    public class ContractBillingTypesController : ApiController
    {
        private readonly ContractBillingTypesService _contractBillingTypesService;

        public ContractBillingTypesController()
        {
            _contractBillingTypesService = new ContractBillingTypesService();
        }

        [HttpGet]
        public HttpResponseMessage GetContractBillingType()
        {
            return HandleException(() => _contractBillingTypesService.GetContractBillingType());
        }
        /// <summary>
        /// There is no attribute, so the Get prefix makes this a GET action. All four arguments
        /// bind from the query string by name, so SearchText must match that casing or binding
        /// rules.
        /// </summary>
        public HttpResponseMessage GetContractBillingTypeData(bool isActive, int pageNumber, int pageSize, string SearchText)
        {
            return HandleException(() => _contractBillingTypesService.GetContractBillingTypeData(isActive, pageNumber, pageSize, SearchText));
        }

        /// <summary>
        /// The parameter is named id but is a complex type, so Web API binds it from the request
        /// body rather than the URI.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveContractBill(ContractBillingTypesEntity id)
        {
            return HandleException(() => _contractBillingTypesService.SaveContractBill(id));
        }

        [HttpPost]
        public HttpResponseMessage ContractBillInvoiceSearch(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ContractBillInvoiceEntity data = new ContractBillInvoiceEntity();
                // Element 0 of the posted array is stringified and then deserialized, so either a
                // JSON string or an embedded JSON object is accepted.
                data = JsonConvert.DeserializeObject<ContractBillInvoiceEntity>(Convert.ToString(paramList[0]));
                return _contractBillingTypesService.ContractBillInvoiceSearch(data);
            }
             );
        }
        public HttpResponseMessage GetContractBillingTypeCount(bool isActive)
        {
            // Only the active flag comes from the caller. The search text argument is fixed to an
            // empty string here.
            return HandleException(() => _contractBillingTypesService.GetContractBillingTypeCount(isActive,""));
        }
        /// <summary>
        /// Deletion runs on GET with the key taken from the URI.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage ContractBillingTypeDelete(string id)
        {
            return HandleException(() => _contractBillingTypesService.ContractBillingTypeDelete(id));
        }

    }
}
