/*
 * Exposes tax-code lookups and tax calculation as Web API actions, each forwarding to one
 * TaxCodeService created in the constructor. Several lookups come in pairs: a GET takes the id
 * directly, and a POST takes an ArrayList body whose first element is converted to the id type.
 * Every action passes its service call as a lambda to the inherited HandleException, which returns
 * the HttpResponseMessage.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers
{
    public class TaxCodeController : Common.ApiController
    {
        /// <summary>
        /// Created once per controller instance and used by every action.
        /// </summary>
        private readonly TaxCodeService _taxCodeService;

        public TaxCodeController()
        {
            _taxCodeService = new TaxCodeService();

        }
        [HttpGet]
        public HttpResponseMessage GetTaxCodesByJournals(int id)
        {
            return HandleException(() => _taxCodeService.GetTaxCodesByJournals(id));
        }

        [HttpPost]
        public HttpResponseMessage GetTaxCodesByJournals(ArrayList paramList)
        {
            // The indexer and Convert run inside the lambda, so an empty list or a non-numeric
            // first element throws within HandleException; a null first element converts to 0.
            return HandleException(() => _taxCodeService.GetTaxCodesByJournals(Convert.ToInt32(paramList[0])));
        }

        [HttpGet]
        public HttpResponseMessage GetAllTaxCodes()
        {
            return HandleException(() => _taxCodeService.GetAllTaxCodes());
        }

        [HttpGet]
        public HttpResponseMessage GetAllTaxAuthorities()
        {
            return HandleException(() => _taxCodeService.GetAllTaxAuthorities());
        }

        [HttpGet]
        public HttpResponseMessage GetTaxCodeDefinitionByCode(string id)
        {
            return HandleException(() => _taxCodeService.GetTaxCodeDefinitionByCode(id));
        }
        [HttpPost]
        public HttpResponseMessage GetTaxCodeDefinitionByCode(ArrayList paramList)
        {
            // Only the first element is read, and any extra elements are ignored.
            return HandleException(() => _taxCodeService.GetTaxCodeDefinitionByCode(Convert.ToString(paramList[0])));
        }
        [HttpGet]
        public HttpResponseMessage GetExpenseClaimTaxCodesByJournal(string id)
        {
            return HandleException(() => _taxCodeService.GetExpenseClaimTaxCodesByJournal(id));
        }

        [HttpPost]
        public HttpResponseMessage GetExpenseClaimTaxCodesByJournal(ArrayList paramList)
        {
            return HandleException(() => _taxCodeService.GetExpenseClaimTaxCodesByJournal(Convert.ToString(paramList[0])));
        }

        [HttpPost]
        public HttpResponseMessage GetTaxCodeByName(ArrayList paramList)
        {
            return HandleException(() => _taxCodeService.GetTaxCodeByName(Convert.ToString(paramList[0])));
        }

        /// <summary>
        /// AllowAnonymous lets this action run without an authenticated caller.
        /// </summary>
        [HttpPost, AllowAnonymous]
        public HttpResponseMessage GetCalculatedTaxData(InputTaxData inputTaxObject)
        {
            return HandleException(() => _taxCodeService.GetCalculatedTaxData(inputTaxObject));
        }
    }
}
