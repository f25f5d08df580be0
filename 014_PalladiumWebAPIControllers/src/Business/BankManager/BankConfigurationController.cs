/*
 * Exposes bank configuration reads, deletes and writes as controller actions that hand all their
 * work to one BankConfigurationService, built in the constructor and kept in
 * _bankConfigurationService. Each action returns the HttpResponseMessage that HandleException,
 * inherited from Common.ApiController, builds around a lambda calling the matching service method
 * with the request values unchanged. The three posted actions take an ArrayList body, turn its
 * first element into text with Convert.ToString and parse that text with Json.NET into
 * BankConfigurationEntity or StatementImportEntity before the service call.
 */
using Palladium.BusinessService.Business.BankManager;
using Palladium.Entities.Yodlee;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankConfigurationController : Common.ApiController
    {
        /// <summary>
        /// One service instance shared by every action of this controller object; it is assigned
        /// only in the constructor, so each action depends on that constructor having run.
        /// </summary>
        BankConfigurationService _bankConfigurationService;
        public BankConfigurationController()
        {
            // Built eagerly, so an exception from the BankConfigurationService constructor is
            // raised when the controller is created, outside any action's HandleException.
            _bankConfigurationService = new BankConfigurationService();
        }
 
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankConfigurationList()
        {
            return HandleException(() => { return _bankConfigurationService.GetBankConfigurationList(); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCountryList()
        {
            return HandleException(() => { return _bankConfigurationService.GetCountryList(); });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBankAccountList(int bankID)
        {
            // bankID reaches the service exactly as bound; no range or existence check happens in
            // this controller.
            return HandleException(() => { return _bankConfigurationService.GetBankAccountList(bankID); });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteBankConfiguration(int id)
        {
            return HandleException(() => { return _bankConfigurationService.DeleteBankConfiguration(id); });
        }
        [HttpGet]
        public HttpResponseMessage GetBankList(string CountryISOCode)
        {
            // CountryISOCode is forwarded unchanged, so its casing and format reach the service
            // exactly as the request supplied them.
            return HandleException(() => { return _bankConfigurationService.GetBankList(CountryISOCode); });
        }

        /// <summary>
        /// The body is read as an untyped list and only its first element is used; an empty list
        /// throws on the index inside HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveBankConfiguration(ArrayList paramList)
        {
            return HandleException(() => {
                BankConfigurationEntity BankConfigurationEntity = JsonConvert.DeserializeObject<BankConfigurationEntity>(Convert.ToString(paramList[0]));

                return _bankConfigurationService.SaveBankConfiguration(BankConfigurationEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateBankConfiguration(ArrayList paramList)
        {
            return HandleException(() => {
                // Same body decoding as SaveBankConfiguration, but the parsed entity goes to
                // UpdateBankConfiguration; a null or empty body fails the same way.
                BankConfigurationEntity BankConfigurationEntity = JsonConvert.DeserializeObject<BankConfigurationEntity>(Convert.ToString(paramList[0]));

                return _bankConfigurationService.UpdateBankConfiguration(BankConfigurationEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveAccountTransactions(ArrayList paramList)
        {
            return HandleException(() => {
                // The first element is parsed as StatementImportEntity, even though the local
                // keeps the name BankConfigurationEntity.
                StatementImportEntity BankConfigurationEntity = JsonConvert.DeserializeObject<StatementImportEntity>(Convert.ToString(paramList[0]));

                return _bankConfigurationService.SaveAccountTransactions(BankConfigurationEntity);
            });
        }
    }
}
