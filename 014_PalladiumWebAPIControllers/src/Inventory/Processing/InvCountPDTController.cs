/*
 * Exposes the InvCountPDT stock-count operations as Web API actions. Each action forwards its
 * query-bound arguments to InvCountPDTService inside a lambda given to the inherited
 * HandleException, which returns the HttpResponseMessage. Lookups are keyed mostly by part number
 * or barcode together with a selected location; further actions build lists and a report, save a
 * count entity and delete counts per location. The service instance made in the constructor is the
 * only state the controller holds, and no action changes its arguments before forwarding them.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;


namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    /// <summary>
    /// Fully qualified because System.Web.Http, which is also imported, declares its own
    /// ApiController, so the short name would be ambiguous.
    /// </summary>
    public class InvCountPDTController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and used by every action of this instance.
        /// </summary>
        private InvCountPDTService _invCountPDTService;

        public InvCountPDTController()
        {
            this._invCountPDTService = new InvCountPDTService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvCountPDTLocation(string userName)
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetInvCountPDTLocation(userName: userName);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetStockCountPDTInvData(string barcode, string selectedLocation)
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetStockCountPDTInvData(barcode: barcode, selectedLocation: selectedLocation);
            });
        }

        public HttpResponseMessage GetInvCountPDTDefaultBinLocation(string partNumber, string selectedLocation)
        {
            // Unlike the named-argument calls around it, this call passes its arguments
            // positionally, so their order must match the service signature.
            return HandleException(() => this._invCountPDTService.GetInvCountPDTDefaultBinLocation(partNumber, selectedLocation));
        }

        public HttpResponseMessage GetInvCountPDTExtBinData(string partNumber, string selectedLocation, string bin)
        {
            // Positional as well: part number, then location, then bin.
            return HandleException(() => this._invCountPDTService.GetInvCountPDTExtBinData(partNumber, selectedLocation, bin));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvCountPDTListData(string selectedLocation, bool IsScannedOnly)
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetInvCountPDTListData(selectedLocation: selectedLocation, IsScannedOnly: IsScannedOnly);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvStockCountPDTBinLoc(string partNumber, string selectedLocation)
        {
            return HandleException(() =>
            {
                // The partNumber query value is passed as the service's Bin argument.
                return this._invCountPDTService.GetInvStockCountPDTBinLoc(Bin: partNumber, selectedLocation: selectedLocation);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvCountPDTScannedData(string PartNumber, string Loc)
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetInvCountPDTScannedData(PartNumber: PartNumber, Loc: Loc);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvStockCountPDTReportData(long lngJournalID, string selectedLocation, DateTime value, bool IsNew, string strCriteria = "")
        {
            return HandleException(() =>
            {
                // strCriteria defaults to an empty string, so a request that omits it sends ""
                // rather than null to the service.
                return this._invCountPDTService.GetInvStockCountPDTReportData(
                    lngJournalID: lngJournalID, selectedLocation: selectedLocation, value: value, IsNew: IsNew, strCriteria: strCriteria);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage InvStockCountPDTInsertUpdate(InvCountPDTEntity invcount, bool isUpdate)
        {
            return HandleException(() =>
            {
                // The entity and isUpdate flag are forwarded untouched; the controller does not
                // decide between insert and update.
                return this._invCountPDTService.InvStockCountPDTInsertUpdate(invcount: invcount, isUpdate: isUpdate);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetStockCountPDTBinData(string barcode, string loc, string number, string binCode)
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetStockCountPDTBinData(barcode: barcode, loc: loc, number: number, binCode: binCode);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCountPDTPart()
        {
            return HandleException(() =>
            {
                return this._invCountPDTService.GetCountPDTPart();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage DeleteInvCountPDT(string selectedLocation)
        {
            return HandleException(() =>
            {
                // The deletion is keyed only by the selected location string.
                return this._invCountPDTService.DeleteInvCountPDT(selectedLocation: selectedLocation);
            });
        }

    }
}
