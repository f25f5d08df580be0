/*
 * Forwards vendor import, default-account, journal and balance requests to a
 * VendorsImportExportService built once per controller instance. Every action passes its call as a
 * lambda to the inherited HandleException, whose result becomes the response. List parameters
 * marked FromUri are bound from the query string. Only the ArrayList overload of ImportVendors
 * does work of its own, rebuilding a vendor collection from JSON text and reading a home currency
 * before it delegates. The controller holds no state besides the service and enforces no order
 * between calls.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class VendorsImportExportController : ApiController
    {
        private readonly VendorsImportExportService _vendorsImportExportService;
       

        public VendorsImportExportController()
        {
            _vendorsImportExportService = new VendorsImportExportService();
        }

        public HttpResponseMessage GetVendorsData()
        {
            return HandleException(() => _vendorsImportExportService.GetVendorsData());
        }
        
        public HttpResponseMessage ImportVendors(ArrayList paramList)
        {
            // Element 0 is turned back into text and parsed as a JSON array. This parse and the
            // conversions below run outside the lambda, so malformed JSON or a missing element
            // throws before HandleException is reached.
            var jObject = JArray.Parse(paramList[0].ToString());

            var vendorEntities = ((JArray)jObject).ToObject<ObservableCollection<VendorEntity>>();

            // Element 1 may be any value, and Convert.ToString turns null into an empty string.
            var homeCurrency = Convert.ToString(paramList[1]);
            return HandleException(() => _vendorsImportExportService.ImportVendors(vendorEntities, homeCurrency));
        }

        [HttpPost]
        public HttpResponseMessage ImportVendors(VendorEntity vendor, string homeCurrency, int itemIndex)
        {
            return HandleException(() => _vendorsImportExportService.ImportVendors(vendor, homeCurrency, itemIndex));
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultAccountsForAPPrepay()
        {
            return HandleException(() => _vendorsImportExportService.GetDefaultAccountsForAPPrepay());
        }

        [HttpGet]
        public HttpResponseMessage UpdateAccountsFlags([FromUri] List<VendorEntity> vendorEntities, [FromUri] List<VendorEntity> updatedVendorEntities, [FromUri] List<VendorEntity> oldVendorEntities)
        {
            return HandleException(() => _vendorsImportExportService.UpdateAccountsFlags(vendorEntities, updatedVendorEntities, oldVendorEntities));
        }

        [HttpGet]
        public HttpResponseMessage CheckAPPrepayFlagUpdatedCorrectly(string strDefaultAPAccount, string strDefaultPrepayAccount)
        {
            return HandleException(() => _vendorsImportExportService.CheckAPPrepayFlagUpdatedCorrectly(strDefaultAPAccount, strDefaultPrepayAccount));
        }

        [HttpGet]
        public HttpResponseMessage IsAllowControlAccAP()
        {
            return HandleException(() => _vendorsImportExportService.IsAllowControlAccAP());
        }

        [HttpGet]
        public HttpResponseMessage SetVendorsAccountsToDefaultAccounts([FromUri] List<VendorEntity> vendorEntities)
        {
            return HandleException(() => _vendorsImportExportService.SetVendorsAccountsToDefaultAccounts(vendorEntities));
        }

        [HttpGet]
        public HttpResponseMessage GetVendorssWithAccountNumbers(string[] arrayVendNames)
        {
            return HandleException(() => _vendorsImportExportService.GetVendorssWithAccountNumbers(arrayVendNames));
        }

        [HttpGet]
        public HttpResponseMessage GetVendorDueBalance(string strVendName,  int intAccountType)
        {
            return HandleException(() => _vendorsImportExportService.GetVendorDueBalance(strVendName, intAccountType));
        }

        [HttpGet]
        public HttpResponseMessage CreateJournalEntriesToBalanceAccounts([FromUri] List<VendorEntity> updatedVendorEntities, [FromUri] List<VendorEntity> oldVendorEntities)
        {
            return HandleException(() => _vendorsImportExportService.CreateJournalEntriesToBalanceAccounts(updatedVendorEntities, oldVendorEntities));
        }

        [HttpGet]
        public HttpResponseMessage UpdateVendorsAccounts([FromUri] List<VendorEntity> vendorEntities)
        {
            return HandleException(() => _vendorsImportExportService.UpdateVendorsAccounts(vendorEntities));
        }


        [HttpGet]
        public HttpResponseMessage GetVendorJournalDate(string strVendName, int intAccountType)
        {
            return HandleException(() => _vendorsImportExportService.GetVendorJournalDate(strVendName, intAccountType));
        }
    }
}
