/*
 * Exposes three POST actions for the inventory transaction report. Each takes a positional
 * ArrayList from the client, converts its elements to typed values and passes them to one
 * RptInvTransService, which the constructor creates and keeps in a field. The item action uses
 * eleven flags and strings. The summary and detail actions take a JSON list of InventoryEntity at
 * index 0, followed by twelve more values that end in a date range. Each action's work runs inside
 * HandleException, which produces the HttpResponseMessage from the service result.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService.Inventory.Reports;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvTransController : ApiController
    {
        /// <summary>
        /// Created once per controller instance in the constructor and shared by all three actions;
        /// nothing reassigns it afterwards.
        /// </summary>
        private RptInvTransService _rptInvTransService;

        public RptInvTransController()
        {
            _rptInvTransService = new RptInvTransService();
        }

        [HttpPost]
        public HttpResponseMessage GetRptInvTransItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The element order is the whole contract with the client, since nothing checks
                // names. Convert.ToBoolean turns a null element into false and parses text such as
                // "True", but throws FormatException for other text such as "1". A missing element
                // throws ArgumentOutOfRangeException from the ArrayList indexer.
                var itemType = Convert.ToBoolean(paramList[0]);
                var finished = Convert.ToBoolean(paramList[1]);
                var raw = Convert.ToBoolean(paramList[2]);
                var makeItem = Convert.ToBoolean(paramList[3]);
                var buyItem = Convert.ToBoolean(paramList[4]);
                var subassemblies = Convert.ToBoolean(paramList[5]);
                var common = Convert.ToBoolean(paramList[6]);
                // costingMethod and partList stay strings; Convert.ToString gives an empty string
                // for a null element, so the service never receives null for them.
                var costingMethod = Convert.ToString(paramList[7]);
                var includeInactive = Convert.ToBoolean(paramList[8]);
                var partList = Convert.ToString(paramList[9]);
                var allRecords = Convert.ToBoolean(paramList[10]);

                return _rptInvTransService.GetRptInvTransItemData(
                    itemType,
                    finished,
                    raw,
                    makeItem,
                    buyItem,
                    subassemblies,
                    common,
                    costingMethod,
                    includeInactive,
                    partList,
                    allRecords);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptInvTransSummaryReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 must hold the selected items as JSON text for a collection of
                // InventoryEntity; the value is converted to a string first and then deserialized.
                var item = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                var finished = Convert.ToBoolean(paramList[1]);
                var raw = Convert.ToBoolean(paramList[2]);
                var makeItem = Convert.ToBoolean(paramList[3]);
                var buyItem = Convert.ToBoolean(paramList[4]);
                var subassemblies = Convert.ToBoolean(paramList[5]);
                var common = Convert.ToBoolean(paramList[6]);
                // With no itemType or costingMethod in this layout, includeInactive moves to index
                // 7 and allRecords to 8. An item-data array therefore cannot be resent here
                // unchanged.
                var includeInactive = Convert.ToBoolean(paramList[7]);
                var allRecords = Convert.ToBoolean(paramList[8]);
                var cbAQOHInventoryValue = Convert.ToBoolean(paramList[9]);
                var cbBQAtTransactionDate = Convert.ToBoolean(paramList[10]);
                // Convert.ToDateTime gives DateTime.MinValue for a null element and parses text
                // using the current culture, so the client's date format must match the server's.
                var dtFrom = Convert.ToDateTime(paramList[11]);
                var dtTo = Convert.ToDateTime(paramList[12]);

                return _rptInvTransService.GetRptInvTransSummaryReportData(item, finished, raw, makeItem, buyItem, subassemblies, common, includeInactive, allRecords, cbAQOHInventoryValue, cbBQAtTransactionDate, dtFrom, dtTo);
            });
        }

        /// <summary>
        /// The detail report takes the same arguments, in the same order, as the summary.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRptInvTransDetailsReportData(ArrayList paramList)
        {
            // Every element is converted inline, in the service's parameter order, so indexes 0 to
            // 12 map one-to-one onto its arguments.
            return HandleException(() => _rptInvTransService.GetRptInvTransDetailsReportData(JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0])),
                Convert.ToBoolean(paramList[1]), Convert.ToBoolean(paramList[2]), Convert.ToBoolean(paramList[3]), Convert.ToBoolean(paramList[4]),
                Convert.ToBoolean(paramList[5]), Convert.ToBoolean(paramList[6]), Convert.ToBoolean(paramList[7]), Convert.ToBoolean(paramList[8]),
                Convert.ToBoolean(paramList[9]), Convert.ToBoolean(paramList[10]), Convert.ToDateTime(paramList[11]), Convert.ToDateTime(paramList[12])));
        }
    }
}
