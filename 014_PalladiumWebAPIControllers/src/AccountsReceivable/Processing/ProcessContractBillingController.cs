using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Endpoints for a contract billing run: lookups, the invoices it selects, and term and
    /// proof-of-delivery updates on the documents it produces.
    /// </summary>
    public class ProcessContractBillingController : ApiController
    {
        private readonly ProcessContractBillingService _processContractBillingService;

        public ProcessContractBillingController()
        {
            _processContractBillingService = new ProcessContractBillingService();
        }

        /// <summary>
        /// Gets the contract types.
        /// </summary>
        public HttpResponseMessage GetContractTypes()
        {
            return HandleException(() => _processContractBillingService.GetContractTypes());
        }

        /// <summary>
        /// Gets the contract data.
        /// </summary>
        public HttpResponseMessage GetContractData(DateTime id, DateTime id1, String id2, Boolean id3, string id4)
        {
            // The five parameters are passed in order from the id through id4 route or query
            // values. Their meaning is defined by the service.
            return HandleException(() => _processContractBillingService.GetContractData(id, id1, id2, id3, id4));
        }

        /// <summary>
        /// Searches the contract billing invoices.
        /// </summary>
        /// <param name="id">The contract bill entity.</param>
        public HttpResponseMessage ContractBillingInvoiceSearch(ContractBillEntity id)
        {
            // The entity comes from the request body. No verb attribute is present, so the verb
            // follows from the method name's convention.
            return HandleException(() => _processContractBillingService.ContractBillingInvoiceSearch(id));
        }

        /// <summary>
        /// Gets the process count.
        /// </summary>
        public HttpResponseMessage GetProcessCount(string id)
        {
            return HandleException(() => _processContractBillingService.GetProcessCount(id));
        }

        /// <summary>
        /// Gets the contract bill types data.
        /// </summary>
        public HttpResponseMessage GetContractBillTypesData(string id)
        {
            return HandleException(() => _processContractBillingService.GetContractBillTypesData(id));
        }

        /// <summary>
        /// Gets the contract billing data.
        /// </summary>
        public HttpResponseMessage GetContractBillingData(Boolean id)
        {
            // The action name says Billing but the service method is GetContractBillData. Renaming
            // either side breaks the client route or the compile.
            return HandleException(() => _processContractBillingService.GetContractBillData(id));
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public HttpResponseMessage GetDescription(String id)
        {
            return HandleException(() => _processContractBillingService.GetDescription(id));
        }

        /// <summary>
        /// Gets the contract billing data DT.
        /// </summary>
        public HttpResponseMessage GetContractBillingDTData(String id, int id1, int id2, String id3)
        {
            // The two int values are bound from the query string. Non-numeric text causes a model
            // binding error before the service is called.
            return HandleException(() => _processContractBillingService.GetContractBillDTData(id, id1, id2, id3));
        }

        /// <summary>
        /// Gets the inv images count.
        /// </summary>
        public HttpResponseMessage GetInvImagesCount(string id)
        {
            return HandleException(() => _processContractBillingService.GetInvImgCount(id));
        }

        /// <summary>
        /// Gets the tax code ext data.
        /// </summary>
        public HttpResponseMessage GetTaxCodeExtData(string id)
        {
            return HandleException(() => _processContractBillingService.GetTaxCodeExtData(id));
        }

        /// <summary>
        /// Updates the contract bill dt terms.
        /// </summary>
        public HttpResponseMessage UpdateContractBillDTData(string id, DateTime id1, DateTime id2)
        {
            // Updates the terms on a contract bill document. id1 and id2 are two dates, and their
            // order and meaning are defined by the service.
            return HandleException(() => _processContractBillingService.UpdateContractBillDTData(id, id1, id2));
        }

        /// <summary>
        /// Gets the contract bill details.
        /// </summary>
        public HttpResponseMessage GetContractBillDetails(string id)
        {
            return HandleException(() => _processContractBillingService.GetContractBillDetails(id));
        }

        /// <summary>
        /// Gets the part number containers.
        /// </summary>
        public HttpResponseMessage GetPartNumberContainers()
        {
            return HandleException(() => _processContractBillingService.GetPartNumberContainers());
        }

        /// <summary>
        /// Updates the invoice document no pod required.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateInvoiceDocNoPODRequired(string contractDocID)
        {
            // A simple string on a POST action binds from the query string, not from the body.
            return HandleException(() => _processContractBillingService.UpdateInvoiceDocNoPODRequired(contractDocID));
        }
    }
}
