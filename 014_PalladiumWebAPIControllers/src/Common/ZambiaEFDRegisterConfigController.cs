/*
 * Serves EFD and ESD register configuration, tax lists, invoice records and user mappings,
 * forwarding each action to a ZambiaEFDRegisterConfigService built in the constructor. Read
 * actions take no arguments or a single string, which is passed through as is. Write actions read
 * only the first element of an ArrayList. That element is either JSON text that Newtonsoft
 * deserializes into the matching entity, or an integer id for the two deletes. The conversion sits
 * inside the lambda handed to HandleException, which produces every response.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Common
{
    public class ZambiaEFDRegisterConfigController : ApiController
    {

        /// <summary>
        /// Created once per controller instance and shared by every action.
        /// </summary>
        private ZambiaEFDRegisterConfigService _zambiaEFDRegisterConfigService;
        public ZambiaEFDRegisterConfigController()
        {
            _zambiaEFDRegisterConfigService = new ZambiaEFDRegisterConfigService();
        }
        #region Get ZAmbia EFD register Setting By Environment
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDRegisterConfig()
        {
            return HandleException(() => _zambiaEFDRegisterConfigService.GetEFDRegisterConfig());
        }
        #endregion

        #region Get ZAmbia EFD register Settings
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDRegisterSettings()
        {
            return HandleException(() => _zambiaEFDRegisterConfigService.GetEFDRegisterSettings());
        }
        #endregion

        #region Get All EFD RegisterConfig
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllEFDRegisterConfig()
        {
            return HandleException(() => _zambiaEFDRegisterConfigService.GetAllEFDRegisterConfig());
        }
        #endregion

        #region Get InvItemtax List

        [System.Web.Mvc.HttpGet]

        public HttpResponseMessage GetInvItemTax()
        {

            return HandleException(() => _zambiaEFDRegisterConfigService.GetInvItemTax());

        }

        #endregion

        #region Get TaxCode List

        [System.Web.Mvc.HttpGet]

        public HttpResponseMessage GetAllTaxCode()
        {

            return HandleException(() => _zambiaEFDRegisterConfigService.GetAllTaxCode());

        }

        #endregion

        #region Get ESD User list
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetUserListForESD()
        {

            return HandleException(() => _zambiaEFDRegisterConfigService.GetUserListForESD());

        }

        #endregion

        #region Get EFD Setting By User
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetESDSettingsByUser(string userName)
        {

            // The only read action here that takes a filter; userName is passed to the service
            // unchanged.
            return HandleException(() => _zambiaEFDRegisterConfigService.GetESDSettingsByUser(userName));

        }

        #endregion


        #region ADD UPDATE ZAMBIA EFD REGISTER SETTINGS CONFIG
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage AddUpdateEFDRegisterConfig(ArrayList paramList)
        {
            // Element 0 must be EFDRegisterSettingsEntity JSON, while AddUpdateESDRegisterConfig
            // expects ZambiaEFDRegisterConfigEntity JSON. Newtonsoft ignores unmatched properties
            // by default, so sending the wrong shape leaves those fields at their defaults instead
            // of failing.
            return HandleException(() => _zambiaEFDRegisterConfigService.AddUpdateEFDRegisterConfig(JsonConvert.DeserializeObject<EFDRegisterSettingsEntity>(Convert.ToString(paramList[0]))));

        }
        #endregion 

        #region ADD UPDATE ZAMBIA EFD REGISTER CONFIG(LEVEL 2) SETTINGS CONFIG
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage AddUpdateESDRegisterConfig(ArrayList paramList)
        {
            return HandleException(() => _zambiaEFDRegisterConfigService.AddUpdateESDRegisterConfig(JsonConvert.DeserializeObject<ZambiaEFDRegisterConfigEntity>(Convert.ToString(paramList[0]))));

        }
        #endregion

        #region Get EFD Invoice DOC
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDInvoiceDoc(string invoiceDoc)
        {

            // Looks up a record by the invoice document string taken from the query.
            return HandleException(() => _zambiaEFDRegisterConfigService.GetEFDInvoiceDoc(invoiceDoc));

        }

        #endregion

        #region ADD  ZAMBIA EFD INVOICE
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage AddEFDInvoiceDetails(ArrayList paramList)
        {
            // The invoice record arrives as EFDInvoiceEntity JSON text in element 0.
            return HandleException(() => _zambiaEFDRegisterConfigService.AddEFDInvoiceDetails(JsonConvert.DeserializeObject<EFDInvoiceEntity>(Convert.ToString(paramList[0]))));

        }
        #endregion
        #region UPDATE ZAMBIA EFD ORDER DETAIL IN Document Order
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateTransactionOrderNumberData(ArrayList paramList)
        {
            // The payload in element 0 is deserialized as TaxCodeEntity, so the client must
            // serialize that type for this order-number update.
            return HandleException(() => _zambiaEFDRegisterConfigService.UpdateTransactionOrderNumberData(JsonConvert.DeserializeObject<TaxCodeEntity>(Convert.ToString(paramList[0]))));

        }
        #endregion

        #region DELETE  ZAMBIA EFD REGISTER CONFIG
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteEFDRegisterConfig(ArrayList paramList)
        {
            // Convert.ToInt32 reads the configuration id from element 0. A numeric string such as
            // "7" becomes 7, while a value outside the Int32 range throws OverflowException inside
            // the delegate.
            return HandleException(() => _zambiaEFDRegisterConfigService.DeleteEFDRegisterConfig(Convert.ToInt32(paramList[0])));

        }
        #endregion

        #region Get EFD User Map List
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllESDUserMappingList()
        {

            return HandleException(() => _zambiaEFDRegisterConfigService.GetAllESDUserMappingList());

        }

        #endregion

        #region ADD UPDATE ZAMBIA EFD USER MAPPING
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage AddUpdateESDUserMapping(ArrayList paramList)
        {
            // Follows the same add-or-update pattern as the register config actions, using
            // ESDUserMappingEntity JSON.
            return HandleException(() => _zambiaEFDRegisterConfigService.AddUpdateESDUserMapping(JsonConvert.DeserializeObject<ESDUserMappingEntity>(Convert.ToString(paramList[0]))));

        }
        #endregion

        #region DELETE  ZAMBIA EFD USER MAPPING
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteESDUserMapping(ArrayList paramList)
        {
            // Deletes a user mapping by the integer id in element 0, converted the same way as in
            // DeleteEFDRegisterConfig.
            return HandleException(() => _zambiaEFDRegisterConfigService.DeleteESDUserMapping(Convert.ToInt32(paramList[0])));

        }
        #endregion

    }
}
