/*
 * Serves stock count and inventory adjustment screens by forwarding requests to one
 * InvCountService instance. Lookups are GET actions whose bound parameters go straight to the
 * service, while the POST actions receive an ArrayList whose elements are read by position,
 * converted with System.Convert, and passed to the service in a fixed order. The inherited
 * HandleException helper receives each service call as a delegate and produces the
 * HttpResponseMessage. Apart from the service reference the controller keeps no state, so calls
 * can come in any order.
 */
using Palladium.BusinessService.Inventory;
using Palladium.BusinessService.Inventory.Reports;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    /// <summary>
    /// ApiController is unqualified here; System.Web.Http is not imported in this file, so the
    /// framework class of that name is not a candidate, and HandleException comes from the project
    /// base.
    /// </summary>
    public class InvCountController : ApiController
    {
        /// <summary>
        /// Assigned only in the constructor, giving each controller instance its own service; the
        /// field is not readonly, but nothing else in this class reassigns it.
        /// </summary>
        private InvCountService _invCountService;

        public InvCountController()
        {
            this._invCountService = new InvCountService();
        }

        #region Get  Method

        /// <summary>
        /// The result type given to HandleException must stay assignable from the service's return
        /// value, here a bool, and change with it if the service signature changes.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetNegInvMovingAvgFromCompanyOption()
        {
            return HandleException<bool>(() =>
            {
                return _invCountService.GetNegInvMovingAvgFromCompanyOption();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCategoryFromInvCat()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _invCountService.GetCategoryFromInvCat();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCoOptDetailsFromCompanyOption()
        {
            return HandleException< IEnumerable<CoOptEntity>>(() =>
            {
                return _invCountService.GetCoOptDetailsFromCompanyOption();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetManPromtekReadFromCoOpt()
        {
            return HandleException<bool>(() =>
            {
                return _invCountService.GetManPromtekReadFromCoOpt();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMaxAdjDoc()
        {
            return HandleException<long>(() =>
            {
                return _invCountService.GetMaxAdjDoc();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetBinComboForLocation(string location, string useName)
        {
            return HandleException<IEnumerable<InvLocationBinEntity>>(() =>
            {
                return _invCountService.GetBinComboForLocation(location, useName);
            });
        }

        /// <summary>
        /// isPrev and docNumber go to the service unchanged; how isPrev selects the returned ID is
        /// decided there.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetMinMaxAdjDocID(bool isPrev, string docNumber)
        {
            return HandleException<string>(() =>
            {
                return _invCountService.GetMinMaxAdjDocID(isPrev, docNumber);
            });
        }

        /// <summary>
        /// All nine filter values are forwarded in declared order; category and bin travel
        /// alongside categoryIndex and binIndex, and the controller does not check that each pair
        /// agrees, so the service sees both exactly as sent.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetStockCountItemList(string location, int categoryIndex, int binIndex, bool isQtyGreaterZero, bool isShowAllActive, bool isInactive, bool isSortDescription, string category, string bin)
        {
            return HandleException<IEnumerable<StockCountItemEntity>>(() =>
            {
                return _invCountService.GetStockCountItemList(location, categoryIndex, binIndex, isQtyGreaterZero, isShowAllActive, isInactive, isSortDescription, category, bin);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvAdjDocDetails(string docNumber)
        {
            return HandleException<IEnumerable<StockCountItemEntity>>(() =>
            {
                return _invCountService.GetInvAdjDocDetails(docNumber);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetSerialTypesDetailsForPartNumber(string partNumber)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                return _invCountService.GetSerialTypesDetailsForPartNumber(partNumber);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInventoryAdjustmentDetails(string docNumber)
        {
            return HandleException<InvAdjustmentsEntity>(() =>
            {
                return _invCountService.GetInventoryAdjustmentDetails(docNumber);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInventoryAdjustmentDocDetails(string docNumber)
        {
            return HandleException<IEnumerable<StockCountItemEntity>>(() =>
            {
                return _invCountService.GetInventoryAdjustmentDocDetails(docNumber);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvAdjDocDTSerial(string docNumber, int row)
        {
            return HandleException<IEnumerable<StockCountItemEntity>>(() =>
            {
                return _invCountService.GetInvAdjDocDTSerial(docNumber, row);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvExtData(string partNum, string locName, string binCode)
        {
            return HandleException<IEnumerable<InvEntity>>(() =>
            {
                return _invCountService.GetInvExtData(partNum, locName, binCode);
            });
        }

        /// <summary>
        /// binID is bound as a long; isLotControl, partnumber and location are passed on as
        /// received.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetSerialNumberData(bool isLotControl, string partnumber, string location, long binID)
        {
            return HandleException<IEnumerable<SerialNumberEntity>>(() =>
            {
                return _invCountService.GetSerialNumberData(isLotControl, partnumber, location, binID);
            });
        }
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvCountDataByPartNumber(string partNumber, string locName)
        {
            return HandleException<StockCountItemEntity>(() =>
            {
                return _invCountService.GetInvCountDataByPartNumber(partNumber, locName);
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCheckBinMisMatched()
        {
            return HandleException<string>(() =>
            {
                return _invCountService.GetCheckBinMisMatched();
            });
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvPartCount(string partNumber)
        {
            return HandleException<int>(() =>
            {
                return _invCountService.GetInvPartCount(partNumber);
            });
        }

        /// <summary>
        /// Returns an ADO.NET DataSet rather than typed entities; JournalID, module, buildDate and
        /// location reach the service in that order.
        /// </summary>
        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetInvCountPrintData(long JournalID, int module, DateTime buildDate, string location)
        {
            return HandleException<DataSet>(() =>
            {
                return _invCountService.GetInvCountPrintData(JournalID, module, buildDate, location);
            });
        }

        #endregion

        #region Post Method


        /// <summary>
        /// Each POST action reads paramList by index, so element order is the contract with the
        /// client, and a list that is too short throws ArgumentOutOfRangeException from the
        /// ArrayList indexer inside the delegate. Here only elements 0 and 1 are read, as serial
        /// type and location; the other three service arguments are fixed as null, null and 0, and
        /// any further elements are ignored.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertInvAdjDocDTSerial(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string serialType = Convert.ToString(paramList[0]);
                string location = Convert.ToString(paramList[1]);
                // The casts give the null literals their types, so the call binds to the signature
                // taking a string and a List<SerialNumberEntity>.
                return _invCountService.InsertInvAdjDocDTSerial(serialType, location, (string)null, (List<SerialNumberEntity>)null, 0);
            });
        }
        /// <summary>
        /// A POST despite the Get prefix, returning a decimal; for [true, "P-100", "MAIN", "42"]
        /// isLotControl is true, partNumber "P-100", locName "MAIN" and binID 42, since
        /// Convert.ToInt64 also parses numeric strings, while a null element would become false or
        /// 0 rather than throwing.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvLotExt(ArrayList paramList)
        {
            return HandleException<decimal>(() =>
            {
                bool isLotControl = Convert.ToBoolean(paramList[0]);
                string partNumber = Convert.ToString(paramList[1]);
                string locName = Convert.ToString(paramList[2]);
                long binID = Convert.ToInt64(paramList[3]);
                return _invCountService.GetInvLotExt(isLotControl, partNumber, locName, binID);
            });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvSerialType(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string serialInvType = Convert.ToString(paramList[0]);
                return _invCountService.GetInvSerialType(serialInvType);
            });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage CorrectInventoryStock(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                string partNumber = Convert.ToString(paramList[0]);
                return _invCountService.CorrectInventoryStock(partNumber);
            });
        }

        /// <summary>
        /// Fourteen positional elements, indices 0 to 13, must arrive in exactly this order.
        /// Element 0 is turned into a string and parsed by Json.NET as a JSON array of
        /// StockCountItemEntity, and when elements 1 and 9 arrive as strings Convert parses them
        /// using the server's current culture, so accepted date and decimal formats depend on it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveAdditionalCosts(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                ObservableCollection<StockCountItemEntity> entityList = JsonConvert.DeserializeObject<ObservableCollection<StockCountItemEntity>>(Convert.ToString(paramList[0]));
                DateTime entryDate = Convert.ToDateTime(paramList[1]);
                string comments = Convert.ToString(paramList[2]);
                int moduleNo = Convert.ToInt32(paramList[3]);
                string transState = Convert.ToString(paramList[4]);
                string referenceNumber = Convert.ToString(paramList[5]);
                string tableName = Convert.ToString(paramList[6]);
                string idColumn = Convert.ToString(paramList[7]);
                long refID = Convert.ToInt64(paramList[8]);
                decimal jeTotalValue = Convert.ToDecimal(paramList[9]);
                // The flags at indices 10 to 12 go through Convert.ToBoolean, which accepts
                // booleans and the text "True" or "False" in any case but throws FormatException
                // for other text such as "1".
                bool isConfigDebiting = Convert.ToBoolean(paramList[10]);
                bool isPostOnLines = Convert.ToBoolean(paramList[11]);
                bool isIBT = Convert.ToBoolean(paramList[12]);
                string poNumber = Convert.ToString(paramList[13]);
                // All fourteen values are passed on in the order they were read, with poNumber
                // last.
                return _invCountService.SaveAdditionalCosts(entityList, entryDate, comments, moduleNo, transState, referenceNumber, tableName, idColumn, refID, jeTotalValue, isConfigDebiting, isPostOnLines, isIBT, poNumber);
            });
        }

        /// <summary>
        /// category and partNumber come from elements 0 and 1; the result is a DataTable rather
        /// than a typed entity list.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvLocData(ArrayList paramList)
        {
            return HandleException<DataTable>(() =>
            {
                string category = Convert.ToString(paramList[0]);
                string partNumber = Convert.ToString(paramList[1]);
                return _invCountService.GetInvLocData(category, partNumber);
            });
        }

        #endregion
    }
}
