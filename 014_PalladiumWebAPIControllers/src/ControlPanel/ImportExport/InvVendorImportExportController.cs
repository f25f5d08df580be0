/*
 * Exposes the control panel's HTTP endpoints for importing and exporting inventory vendor data,
 * vendor lookups, vendor mappings and promotional pricing. Each action hands its inputs to one
 * InvVendorImpExpService created in the constructor and runs that call through the base class's
 * HandleException. POST actions that take an ArrayList read their arguments by position, so
 * callers must send values in the order each action reads them. Actions that take JSON arrays
 * re-parse them into entity sequences before calling the service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class InvVendorImportExportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        /// <summary>
        /// Created once in the constructor and shared by every action on this controller instance.
        /// </summary>
        private readonly InvVendorImpExpService _impVendorImpExpService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to InvVendorImportExportController BL Service for InvVendorImportExport
        /// </summary>
        public InvVendorImportExportController()
        {
            _impVendorImpExpService = new InvVendorImpExpService();
        }

        #region InvVendorImpExp

        /// <summary>
        /// Returns an InvVendor List available in the Vendor MIS Data File
        /// </summary>
        /// <returns>InvVendor Data from Vendor MIS Data File</returns>
        [HttpPost]
        public HttpResponseMessage GetInvVendor(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A direct cast, so index 0 must hold a string or the cast throws.
                var fileName = (string) paramList[0];
                // Index 1 goes through Convert.ToString and then Guid.Parse, so it must hold GUID
                // text and a malformed value throws.
                var utcUserSessionNetPosId = Guid.Parse(Convert.ToString(paramList[1]));
                return _impVendorImpExpService.GetInvVendor(fileName, utcUserSessionNetPosId);
            });

        }

        /// <summary>
        /// Returns a Vendor available in the Microsoft Dynamic NAV Company
        /// </summary>
        /// <param name="paramList">Vendor Name</param>
        /// <returns>Vendor</returns>
        [HttpPost]
        public HttpResponseMessage GetVendor(ArrayList paramList)
        {
            return HandleException(() => 
            {
                var vendName = (string)paramList[0];
                return _impVendorImpExpService.GetVendor(vendName);
            });
        }

        public HttpResponseMessage GetVendorMapping(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendName = (string)paramList[0];
                return _impVendorImpExpService.GetVendor(vendName);
            });
        }
        /// <summary>
        /// Imports a Inventory Vendor to NetPOS
        /// </summary>
        /// <param name="paramList">New Indexed Array</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage ImportInvVendor(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // ToString turns index 0 into JSON text, whether it arrived as a string or as an
                // already-parsed array, and JArray.Parse then maps it to InvVendorEntity items.
                var invVendor = JArray.Parse(paramList[0].ToString()).ToObject<IEnumerable<InvVendorEntity>>();
                var currencyCode = Convert.ToString(paramList[1]);
                // For string input, Convert.ToDateTime parses using the server's current culture.
                var sessionDate = Convert.ToDateTime(paramList[2]);

                return _impVendorImpExpService.ImportInvVendor(invVendor, currencyCode, sessionDate);
            });
            
        }

        [HttpPost]
        public HttpResponseMessage GetVendorMapping(string textNumber)
        {
            // Unlike the other actions, this one passes the result type explicitly as
            // HandleException's generic argument.
            return this.HandleException<InvVendorMappingEntity>(() =>
            {
                return _impVendorImpExpService.GetVendorMapping(textNumber);
            });
        }
        #endregion

        [HttpGet]
        public HttpResponseMessage GetAllVendorList()
        {
            return HandleException(() => _impVendorImpExpService.GetAllVendorList());
        }

        [HttpGet]
        public HttpResponseMessage GetDatesbyVendors(string vendorName)
        {
            return HandleException(() => _impVendorImpExpService.GetDatesbyVendors(vendorName));
        }

        /// <summary>
        /// [FromUri] fills the entity's properties from query-string values, because a GET request
        /// carries no body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPromoPriceBydate([FromUri] VendDatesImportExportEntity SelectedDate)
        {
            return HandleException(() => _impVendorImpExpService.GetPromoPriceBydate(SelectedDate));
        }

        [HttpGet]
        public HttpResponseMessage GetPromoPriceByVendor(string VendorName)
        {
            return HandleException(() => _impVendorImpExpService.GetPromoPriceByVendor(VendorName));
        }

        /// <summary>
        /// Imports a Inventory Vendor to NetPOS
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage ImportInvVendor(InvVendorEntity invVendor, string currencyCode,[FromUri] VendDatesImportExportEntity PromotionalPricingEntity, DateTime dteSessionDate, bool isUpdatePreferred)
        {
            return HandleException(() =>
            {
                // The service takes isUpdatePreferred before the pricing entity, which is not the
                // order this action declares its parameters in.
                return _impVendorImpExpService.ImportInvVendor(invVendor, currencyCode, dteSessionDate, isUpdatePreferred, PromotionalPricingEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadInvVendorMapping(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is cast directly, so it must hold a string.
                var textNumber = (string)paramList[0];
                return _impVendorImpExpService.LoadVendMapping(textNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddUpdateMapping(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var textNumber = Convert.ToString(paramList[0]);
                // Index 1 is a JSON array of VendorMappingEntity items, handled the same way as
                // the vendor list in ImportInvVendor.
                var vendorMapping = JArray.Parse(paramList[1].ToString()).ToObject<IEnumerable<VendorMappingEntity>>();
                // Convert.ToBoolean accepts either a boolean or the text "true" or "false", and
                // other text throws.
                var isVendorImport = Convert.ToBoolean(paramList[2]);

                return _impVendorImpExpService.AddUpdateMapping(textNumber, vendorMapping, isVendorImport);
            });

        }

    }
}
