/*
 * Supports a segment-movement report through POST actions on RptInvSegMovementService. Lookup
 * actions return customer data, item data for segment levels one to four, segment data and a
 * count. A report action takes collections of InventoryEntity and CustomerEntity with column
 * flags, a date range and area settings. Every action unpacks a positional ArrayList with Convert
 * and JsonConvert, forwards the typed values, and returns what the inherited HandleException
 * produces for that work. The service field set in the constructor is the only state.
 */
using Palladium.BusinessService.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSegMovementController : ApiController
    {
        /// <summary>
        /// Constructed with the controller and used by all actions; none of them reassigns it.
        /// </summary>
        private RptInvSegMovementService _rptInvSegMovementService;
        public RptInvSegMovementController()
        {
            _rptInvSegMovementService = new RptInvSegMovementService();
        }

        /// <summary>
        /// Five slots: two flags, the customer string, the area flag, and a string passed to the
        /// service unchanged as sqlCustFrom. Null slots become false or an empty string. A shorter
        /// list throws ArgumentOutOfRangeException inside the lambda.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementCustomerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool custInclude = Convert.ToBoolean(paramList[0]);
                bool isCustLevelOne = Convert.ToBoolean(paramList[1]);
                string customer = Convert.ToString(paramList[2]);
                bool areaSub = Convert.ToBoolean(paramList[3]);
                string sqlCustFrom = Convert.ToString(paramList[4]);
                return _rptInvSegMovementService.GetRptInvSegMovementCustomerData(custInclude, isCustLevelOne, customer, areaSub, sqlCustFrom);
            });
        }

        /// <summary>
        /// Reads nothing from paramList and returns the service's result as it is.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvNumConvCount(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptInvSegMovementService.GetInvNumConvCount();
            });
        }

        /// <summary>
        /// Like GetInvNumConvCount, this calls the service with no arguments taken from the posted
        /// list.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetSegmentData(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptInvSegMovementService.GetSegmentData();
            });
        }

        /// <summary>
        /// The four item-segment actions share one five-slot layout. Slot 0 is the level flag,
        /// whose name grows with the segment number. Slots 1 to 3 are the select-all, area and
        /// generic-brand flags. Slot 4 is the string given to the service as the item source.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementItemSeg1Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOne = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemFrom = Convert.ToString(paramList[4]);
                return _rptInvSegMovementService.GetRptInvSegMovementItemSeg1Data(isItemLevelSegOne, isSelectAllItem, areaSub, itemGenericBrand, sqlItemFrom);
            });
        }

        /// <summary>
        /// Same layout as segment 1; only the meaning of slot 0 and the service method differ.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementItemSeg2Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneAndTwo = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemFrom = Convert.ToString(paramList[4]);
                return _rptInvSegMovementService.GetRptInvSegMovementItemSeg2Data(isItemLevelSegOneAndTwo, isSelectAllItem, areaSub, itemGenericBrand, sqlItemFrom);
            });
        }

        /// <summary>
        /// The local is named sqlItemForm here and in segment 4, but it comes from the same slot 4
        /// as sqlItemFrom in segments 1 and 2.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementItemSeg3Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneTwoAndThree = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemForm = Convert.ToString(paramList[4]);
                return _rptInvSegMovementService.GetRptInvSegMovementItemSeg3Data(isItemLevelSegOneTwoAndThree, isSelectAllItem, areaSub, itemGenericBrand, sqlItemForm);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementItemSeg4Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneTwoThreeAndFour = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemForm = Convert.ToString(paramList[4]);
                return _rptInvSegMovementService.GetRptInvSegMovementItemSeg4Data(isItemLevelSegOneTwoThreeAndFour, isSelectAllItem, areaSub, itemGenericBrand, sqlItemForm);
            });
        }

        /// <summary>
        /// Expects twenty-one slots. Slots 0 to 7 are JSON texts of InventoryEntity collections:
        /// the full item list, include and exclude pairs for segments one to three, and an
        /// include-only list for segment four. Slots 8 and 9 are include and exclude CustomerEntity
        /// collections. Slots 10 to 16 are column flags, 17 and 18 the date range, 19 the area flag
        /// and 20 the area name.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegMovementReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Each slot is turned into text by Convert.ToString before Json.NET parses it. If
                // any slot fails to parse, the exception stops the lambda before the service call.
                var inventoryList = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[0]));
                var includeSegmentOne = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[1]));
                var excludeSegmentOne = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[2]));
                var includeSegmentTwo = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[3]));
                var excludeSegmentTwo = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[4]));
                var includeSegmentThree = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[5]));
                var excludeSegmentThree = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[6]));
                // Segment four has only an include list and no exclude list is read for it, which
                // is why the customer lists begin at slot 8 rather than 9.
                var includeSegmentFour = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[7]));
                var includeSegmentCustomer = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.CustomerEntity>>(Convert.ToString(paramList[8]));
                var excludeSegmentCustomer = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.CustomerEntity>>(Convert.ToString(paramList[9]));
                // Four item column flags (slots 10 to 13) come before three customer column flags
                // (slots 14 to 16). They are passed to the service in that same order.
                bool isItemSegmentOneColumnOne = Convert.ToBoolean(paramList[10]);
                bool isItemSegmentOneColumnTwo = Convert.ToBoolean(paramList[11]);
                bool isItemSegmentOneColumnThree = Convert.ToBoolean(paramList[12]);
                bool isItemSegmentOneColumnFour = Convert.ToBoolean(paramList[13]);
                bool isCustomerSegmentOneColumnOne = Convert.ToBoolean(paramList[14]);
                bool isCustomerSegmentOneColumnTwo = Convert.ToBoolean(paramList[15]);
                bool isCustomerSegmentOneColumnThree = Convert.ToBoolean(paramList[16]);
                // Both dates are parsed with the server's current culture. A null slot yields
                // DateTime.MinValue instead of an error.
                DateTime fromDate = Convert.ToDateTime(paramList[17]);
                DateTime toDate = Convert.ToDateTime(paramList[18]);
                // The area flag and the area name close the list; a null name slot becomes an
                // empty string.
                bool isAreaSub = Convert.ToBoolean(paramList[19]);
                string areaName = Convert.ToString(paramList[20]);
                return _rptInvSegMovementService.GetRptInvSegMovementReportData(inventoryList, includeSegmentOne, excludeSegmentOne,
                                                                                includeSegmentTwo, excludeSegmentTwo, includeSegmentThree, excludeSegmentThree, includeSegmentFour,
                                                                                includeSegmentCustomer, excludeSegmentCustomer, isItemSegmentOneColumnOne, isItemSegmentOneColumnTwo,
                                                                                isItemSegmentOneColumnThree, isItemSegmentOneColumnFour, isCustomerSegmentOneColumnOne, isCustomerSegmentOneColumnTwo,
                                                                                isCustomerSegmentOneColumnThree, fromDate, toDate, isAreaSub, areaName);
            });
        }
    }
}
