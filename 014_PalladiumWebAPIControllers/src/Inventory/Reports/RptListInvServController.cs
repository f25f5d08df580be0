/*
 * Serves the inventory list report with two POST actions that unpack positional ArrayLists and
 * forward them to a RptListInvServService created in the constructor. GetItemData loads candidate
 * items from eleven type, costing and filter values. GetRptListInvSerReportData receives the
 * chosen items back as JSON for a collection of InventoryEntity, plus eight flags, and returns the
 * report data. HandleException produces both responses from the service results.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using Palladium.BusinessService.Inventory.Reports;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

using Test = Palladium.WebAPI.Controllers;
using Newtonsoft.Json;
namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptListInvServController : ApiController
    {
        private RptListInvServService _rptListInvServService;

        public RptListInvServController()
        {
            _rptListInvServService = new RptListInvServService();
        }

        [HttpPost]
        public HttpResponseMessage GetItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same eleven-element layout as the item action of the inventory transaction
                // controller: seven type flags, the costingMethod string at 7, includeInactive at
                // 8, the partList string at 9 and allRecords at 10.
                var itemType = Convert.ToBoolean(paramList[0]);
                var finished = Convert.ToBoolean(paramList[1]);
                var raw = Convert.ToBoolean(paramList[2]);
                var makeItem = Convert.ToBoolean(paramList[3]);
                var buyItem = Convert.ToBoolean(paramList[4]);
                var subassemblies = Convert.ToBoolean(paramList[5]);
                var common = Convert.ToBoolean(paramList[6]);
                var costingMethod = Convert.ToString(paramList[7]);
                var includeInactive = Convert.ToBoolean(paramList[8]);
                var partList = Convert.ToString(paramList[9]);
                var allRecords = Convert.ToBoolean(paramList[10]);

                return _rptListInvServService.GetItemData(itemType, finished, raw, makeItem, buyItem, subassemblies, common, costingMethod, includeInactive, partList, allRecords);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptListInvSerReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is JSON text, converted to a string before deserializing. Without
                // itemType and costingMethod, includeInactive shifts to index 7 and allRecords to
                // 8, so the arrays for the two actions are not interchangeable.
                var item = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                var finished = Convert.ToBoolean(paramList[1]);
                var raw = Convert.ToBoolean(paramList[2]);
                var makeItem = Convert.ToBoolean(paramList[3]);
                var buyItem = Convert.ToBoolean(paramList[4]);
                var subassemblies = Convert.ToBoolean(paramList[5]);
                var common = Convert.ToBoolean(paramList[6]);
                var includeInactive = Convert.ToBoolean(paramList[7]);
                var allRecords = Convert.ToBoolean(paramList[8]);

                return _rptListInvServService.GetRptListInvSerReportData(item, finished, raw, makeItem, buyItem, subassemblies, common, includeInactive, allRecords);
            });
        }
    }
}
