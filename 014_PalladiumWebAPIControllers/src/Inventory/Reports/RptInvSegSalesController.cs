/*
 * Supports a segment-sales report through POST actions that mirror the segment-movement controller
 * but call RptInvSegSalesService. Lookup actions return customer data, item data per segment
 * level, segment data and a count. The report action unpacks a twenty-one-slot list that is laid
 * out differently from the movement report's. Each action converts slots with Convert or
 * JsonConvert inside a lambda and returns what the inherited HandleException produces for it. The
 * constructor-created service field is the only state.
 */
using Palladium.BusinessService.Inventory.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSegSalesController : ApiController
    {
        /// <summary>
        /// Created with the controller and shared by every action without being replaced.
        /// </summary>
        private RptInvSegSalesService _rptInvSegSalesService;
        public RptInvSegSalesController()
        {
            _rptInvSegSalesService = new RptInvSegSalesService();
        }

        /// <summary>
        /// Five slots in the same order as the movement controller's customer action: include flag,
        /// level-one flag, customer string, area flag, and the customer source string. Null slots
        /// become false or an empty string.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesCustomerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool custInclude = Convert.ToBoolean(paramList[0]);
                bool isCustLevelOne = Convert.ToBoolean(paramList[1]);
                string customer = Convert.ToString(paramList[2]);
                bool areaSub = Convert.ToBoolean(paramList[3]);
                string sqlCustFrom = Convert.ToString(paramList[4]);
                return _rptInvSegSalesService.GetRptInvSegSalesCustomerData(custInclude, isCustLevelOne, customer, areaSub, sqlCustFrom);
            });
        }

        /// <summary>
        /// Takes nothing from paramList; the service result is returned as it is.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvNumConvCount(ArrayList paramList)
        {
            return HandleException(() => {
                return _rptInvSegSalesService.GetInvNumConvCount();
            });
        }

        /// <summary>
        /// Also reads no slots; only the service call runs inside the lambda.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetSegmentData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptInvSegSalesService.GetSegmentData();
            });
        }

        /// <summary>
        /// The four item-segment actions read one five-slot layout: the level flag, then
        /// select-all, area and generic-brand flags, then the item source string in slot 4.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesItemSeg1Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOne = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemFrom = Convert.ToString(paramList[4]);
                return _rptInvSegSalesService.GetRptInvSegSalesItemSeg1Data(isItemLevelSegOne, isSelectAllItem, areaSub, itemGenericBrand, sqlItemFrom);
            });
        }

        /// <summary>
        /// Identical slot order to segment 1; only the level flag's meaning and the service method
        /// change.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesItemSeg2Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneAndTwo = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemFrom = Convert.ToString(paramList[4]);
                return _rptInvSegSalesService.GetRptInvSegSalesItemSeg2Data(isItemLevelSegOneAndTwo, isSelectAllItem, areaSub, itemGenericBrand, sqlItemFrom);
            });
        }

        /// <summary>
        /// sqlItemForm here holds the same slot 4 string that segments 1 and 2 call sqlItemFrom.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesItemSeg3Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneTwoAndThree = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemForm = Convert.ToString(paramList[4]);
                return _rptInvSegSalesService.GetRptInvSegSalesItemSeg3Data(isItemLevelSegOneTwoAndThree, isSelectAllItem, areaSub, itemGenericBrand, sqlItemForm);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesItemSeg4Data(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isItemLevelSegOneTwoThreeAndFour = Convert.ToBoolean(paramList[0]);
                bool isSelectAllItem = Convert.ToBoolean(paramList[1]);
                bool areaSub = Convert.ToBoolean(paramList[2]);
                bool itemGenericBrand = Convert.ToBoolean(paramList[3]);
                string sqlItemForm = Convert.ToString(paramList[4]);
                return _rptInvSegSalesService.GetRptInvSegSalesItemSeg4Data(isItemLevelSegOneTwoThreeAndFour, isSelectAllItem, areaSub, itemGenericBrand, sqlItemForm);
            });
        }

        /// <summary>
        /// Expects twenty-one slots in a different layout from the movement report. Two flags come
        /// first, which shifts the ten JSON collections to slots 2 to 11. Seven segment and
        /// customer flags fill slots 12 to 18, and the dates are slots 19 and 20. There are no area
        /// slots. A list built for one report does not fit the other.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSegSalesReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 1 is the customer segment-one column flag. It stays apart from isCust2 to
                // isCust4, which come later at slots 16 to 18.
                bool isCustLocSum = Convert.ToBoolean(paramList[0]);
                bool isCustSegmentOneColumnOne = Convert.ToBoolean(paramList[1]);
                // Slots 2 to 9 are InventoryEntity JSON texts in the same order as the movement
                // report: the full list, include and exclude pairs for segments one to three, and
                // an include-only list for segment four.
                var inventoryList = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[2]));
                var includeSegmentOne = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[3]));
                var excludeSegmentOne = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[4]));
                var includeSegmentTwo = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[5]));
                var excludeSegmentTwo = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[6]));
                var includeSegmentThree = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[7]));
                var excludeSegmentThree = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[8]));
                var includeSegmentFour = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.InventoryEntity>>(Convert.ToString(paramList[9]));
                // Slots 10 and 11 are the customer include and exclude collections, parsed as
                // CustomerEntity.
                var includeSegmentCustomer = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.CustomerEntity>>(Convert.ToString(paramList[10]));
                var excludeSegmentCustomer = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.CustomerEntity>>(Convert.ToString(paramList[11]));
                // isSeg1 to isSeg4 and isCust2 to isCust4 are read in slot order and passed to the
                // service straight after the customer lists.
                bool isSeg1 = Convert.ToBoolean(paramList[12]);
                bool isSeg2 = Convert.ToBoolean(paramList[13]);
                bool isSeg3 = Convert.ToBoolean(paramList[14]);
                bool isSeg4 = Convert.ToBoolean(paramList[15]);
                bool isCust2 = Convert.ToBoolean(paramList[16]);
                bool isCust3 = Convert.ToBoolean(paramList[17]);
                bool isCust4 = Convert.ToBoolean(paramList[18]);
                // Parsed with the server's current culture; a null slot gives DateTime.MinValue.
                DateTime fromDate = Convert.ToDateTime(paramList[19]);
                DateTime toDate = Convert.ToDateTime(paramList[20]);
                return _rptInvSegSalesService.GetRptInvSegSalesReportData(isCustLocSum, isCustSegmentOneColumnOne, inventoryList, includeSegmentOne, excludeSegmentOne,
                                                                            includeSegmentTwo, excludeSegmentTwo, includeSegmentThree, excludeSegmentThree, includeSegmentFour,
                                                                            includeSegmentCustomer, excludeSegmentCustomer, isSeg1, isSeg2, isSeg3, isSeg4, isCust2, isCust3,
                                                                            isCust4, fromDate, toDate);
            });
        }
    }
}
