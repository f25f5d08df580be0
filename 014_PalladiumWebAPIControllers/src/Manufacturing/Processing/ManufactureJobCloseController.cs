/*
 * Exposes manufacturing job-close operations as POST actions. Each action receives a positional
 * ArrayList from a JavaScript caller, converts its elements by index into typed values and
 * forwards them to one shared ManufactureJobCloseService. Every action puts both the conversion
 * and the service call inside a lambda handed to HandleException, which produces the
 * HttpResponseMessage from it. The controller holds no state besides the service instance, so it
 * imposes no order between calls. The only contract with the caller is the element order inside
 * each list: a missing or misplaced element shifts every value after it.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

using Palladium.BusinessService;
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Manufacturing;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.Manufacturing;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;

#endregion Using Directives

namespace Palladium.WebAPI.Controllers.Manufacturing.Processing
{
    /// <summary>
    /// HandleException is not declared in this class, so it comes from this base type; every action
    /// depends on it to build its response.
    /// </summary>
    public class ManufactureJobCloseController : ApiController
    {
        #region Variable Delaration

        /// <summary>
        /// The controller's only collaborator. It is assigned once in the constructor and never
        /// reassigned, so all actions on a given instance call the same service object.
        /// </summary>
        ManufactureJobCloseService _manufactureJobCloseService;

        /// <summary>
        /// The service is built with new rather than passed in, so substituting another
        /// implementation means editing this constructor.
        /// </summary>
        public ManufactureJobCloseController()
        {
            _manufactureJobCloseService = new ManufactureJobCloseService();
        }

        #endregion Variable Delaration

        #region Javascript Call Methods

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetReferenceByJobID(ArrayList paramList)
        {
            // The index reads sit inside the lambda, so an empty list (ArgumentOutOfRangeException
            // from paramList[0]) or a null list is raised within HandleException rather than
            // before it.
            return HandleException(() =>
            {
                // Convert.ToString maps a null element to an empty string, so a job ID sent as
                // null reaches the service as an empty string rather than null.
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetReferenceByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetQuantityByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same contract as the previous action: only index 0 is read and any extra
                // elements are ignored.
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetQuantityByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManJobByProdDataByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManJobByProdDataByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetPostAmountByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Takes the job ID alone; the part-number variant below needs a second element.
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetPostAmountByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetPostAmountByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the job ID and index 1 is the part number; a one-element list throws
                // at index 1 inside the lambda.
                var strJobID = Convert.ToString(paramList[0]);
                var strPartNumber = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetPostAmountByPartNumber(strJobID, strPartNumber);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManWIPCompInvAmountByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The four WIP amount actions share this exact shape: a job ID at index 0. Only
                // the service method each one calls differs.
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManWIPCompInvAmountByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManWIPCompLabAmountByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManWIPCompLabAmountByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManWIPCompMachAmountByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManWIPCompMachAmountByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManWIPCompOverheadAmountByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strJobID = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManWIPCompOverheadAmountByJobID(strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManJobTypeValue(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is read as a part number here, not as a job ID like the preceding
                // actions.
                string strPartNumber = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetManJobTypeValue(strPartNumber);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetNavPreviousNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 turns a null element into 0 and a string such as "125" into 125;
                // non-numeric text throws FormatException.
                Int64 iRecordID = Convert.ToInt64(paramList[0]);
                return _manufactureJobCloseService.GetNavPreviousNumber(iRecordID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManJobCloseDataByJourID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same single Int64 record ID as the navigation actions, with the same null-to-0
                // behaviour.
                Int64 iRecordID = Convert.ToInt64(paramList[0]);
                return _manufactureJobCloseService.GetManJobCloseDataByJourID(iRecordID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetUserEnteredData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                Int64 iRecordID = Convert.ToInt64(paramList[0]);
                return _manufactureJobCloseService.GetUserEnteredData(iRecordID);
            });
        }
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetNavNextNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Mirrors GetNavPreviousNumber: one Int64 at index 0.
                Int64 iRecordID = Convert.ToInt64(paramList[0]);
                return _manufactureJobCloseService.GetNavNextNumber(iRecordID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetSerialNumberData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the serial number and index 1 the part number. The next action uses
                // the same order.
                var strSerialNo = Convert.ToString(paramList[0]);
                var partNumber = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetSerialNumberData(strSerialNo, partNumber);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetSerialNumberDataByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strSerialNo = Convert.ToString(paramList[0]);
                var PartNumber = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetSerialNumberDataByPartNumber(strSerialNo, PartNumber);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCountOfUserName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The year-month value stays a string and is not checked for format here; the
                // service receives whatever text was sent.
                var strUserName = Convert.ToString(paramList[0]);
                var strYearMonth = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetCountOfUserName(strUserName, strYearMonth);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetPartNumberByLocName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number first and location second, the same order GetInvSerTypesData and
                // GetLatestNextLotNumberForJobClose use.
                string strPartNumber = Convert.ToString(paramList[0]);
                string strLocationName = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetPartNumberByLocName(strPartNumber, strLocationName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvSerTypesData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var partnumber = Convert.ToString(paramList[0]);
                var locationName = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetInvSerTypesData(partnumber, locationName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetLatestNextLotNumberForJobClose(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PartNumber = Convert.ToString(paramList[0]);
                string strLocationName = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetLatestNextLotNumberForJobClose(PartNumber, strLocationName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvDataByPartNum(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PartNumber = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetInvDataByPartNum(PartNumber);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ReadEN_XMLData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the lot number and index 1 the query text; both are forwarded
                // unchanged.
                string LotNumber = Convert.ToString(paramList[0]);
                string Query = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.ReadEN_XMLData(LotNumber, Query);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvBinDataByBinCode(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This action puts the location first, then the part number, then the bin code.
                // That differs from the part-then-location order of the inventory lookups above,
                // so callers must not reuse those lists.
                string strLocationName = Convert.ToString(paramList[0]);
                string partNumber = Convert.ToString(paramList[1]);
                string BinCode = Convert.ToString(paramList[2]);
                return _manufactureJobCloseService.GetInvBinDataByBinCode(strLocationName, partNumber, BinCode);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SetupGLJournalEntry(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first three elements must be JSON text, or objects whose string form is
                // JSON, because each one is converted to a string and then deserialized with
                // Newtonsoft.
                SalesHelperEntity objSalesHelperEntity = JsonConvert.DeserializeObject<SalesHelperEntity>(Convert.ToString(paramList[0]));
                InvEntry objInvEntry = JsonConvert.DeserializeObject<InvEntry>(Convert.ToString(paramList[1]));
                // Deserialized as an ObservableCollection, so index 2 must hold a JSON array of
                // closed-job objects rather than a single object.
                ObservableCollection<ManClosedJobEntity> objManClosedJobCollection = JsonConvert.DeserializeObject<ObservableCollection<ManClosedJobEntity>>(Convert.ToString(paramList[2]));
                // Convert.ToDecimal parses strings with the server's current culture, so "12.50"
                // and "12,50" can give different results depending on that culture. A null element
                // becomes 0.
                Decimal dMaterial = Convert.ToDecimal(paramList[3]);
                // Convert.ToBoolean accepts "true" or "False" in any case and maps null to false.
                // Text such as "1" or "yes" throws FormatException.
                bool FGFlag = Convert.ToBoolean(paramList[4]);
                decimal overheadAmount = Convert.ToDecimal(paramList[5]);
                decimal totalAmount = Convert.ToDecimal(paramList[6]);
                // Seven arguments are passed in list order. The material, overhead and total
                // amounts are supplied by the caller and are not recomputed here.
                return _manufactureJobCloseService.SetupGLJournalEntry(objSalesHelperEntity, objInvEntry, objManClosedJobCollection, dMaterial, FGFlag, overheadAmount, totalAmount);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCountOflngIDByFileName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strFileName = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetCountOflngIDByFileName(strFileName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvBinData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strLocationName = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetInvBinData(strLocationName);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCountOfJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the job ID and index 1 the year-month string, the same shape as
                // GetCountOfUserName.
                string JobID = Convert.ToString(paramList[0]);
                string strYearMonth = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetCountOfJobID(JobID, strYearMonth);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SaveManCloseJobBin(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Properties absent from the JSON keep the default values the entity gives them
                // after deserialization.
                var objInvDocDTBinEntity = JsonConvert.DeserializeObject<InvDocDTBinEntity>(Convert.ToString(paramList[0]));
                return _manufactureJobCloseService.SaveManCloseJobBin(objInvDocDTBinEntity);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvSerExtData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same part-then-location layout as GetInvSerTypesData.
                var partnumber = Convert.ToString(paramList[0]);
                var locationName = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.GetInvSerExtData(partnumber, locationName);
            });
        }

        #region Method used to get pricelist data

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetInvPriceListdata(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strLocationName = Convert.ToString(paramList[0]);
                return _manufactureJobCloseService.GetInvPriceListdata(strLocationName);
            });
        }

        #endregion Method used to get pricelist data

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetPricelistItemDetails(ArrayList paramList)  //Added new menthod to Implemented Lazy Loading
        {
            return HandleException(() =>
            {
                // The two paging pairs are converted differently: iPageSkip and iPageTake become
                // integers (for example "40" becomes 40), while the grid's current skip and take
                // stay as text and are not checked as numbers here.
                string strFields = Convert.ToString(paramList[0]);
                int iPageSkip = Convert.ToInt32(paramList[1]);
                int iPageTake = Convert.ToInt32(paramList[2]);
                string strGridCurentSkip = Convert.ToString(paramList[3]);
                string strGridCurentTake = Convert.ToString(paramList[4]);
                // A null element becomes an empty string, and Guid.Parse throws FormatException on
                // that or on malformed text. Index 5 must therefore hold a valid GUID.
                Guid guPricelistID = Guid.Parse(Convert.ToString(paramList[5]));
                return _manufactureJobCloseService.GetPricelistItemDetails(strFields, iPageSkip, iPageTake, strGridCurentSkip, strGridCurentTake, guPricelistID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetPricelistItemDetailsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses exactly the same six-element layout as GetPricelistItemDetails; only the
                // service method differs.
                string strFields = Convert.ToString(paramList[0]);
                int iPageSkip = Convert.ToInt32(paramList[1]);
                int iPageTake = Convert.ToInt32(paramList[2]);
                string strGridCurentSkip = Convert.ToString(paramList[3]);
                string strGridCurentTake = Convert.ToString(paramList[4]);
                Guid guPricelistID = Guid.Parse(Convert.ToString(paramList[5]));
                return _manufactureJobCloseService.GetPricelistItemDetailsData(strFields, iPageSkip, iPageTake, strGridCurentSkip, strGridCurentTake, guPricelistID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateInvPriceData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strLocationName = Convert.ToString(paramList[0]);
                // The price list ID at index 1 goes through Guid.Parse, so it cannot be left empty
                // even when only the location matters.
                Guid pricelistTocheck = Guid.Parse(Convert.ToString(paramList[1]));
                string strPartNumber = Convert.ToString(paramList[2]);
                // Despite the i prefix, this value is a decimal, so a price of 12.75 keeps its
                // fraction.
                decimal iUnitPrice = Convert.ToDecimal(paramList[3]);
                return _manufactureJobCloseService.UpdateInvPriceData(strLocationName, pricelistTocheck, strPartNumber, iUnitPrice);
            });
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateManJobDataByDocId(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt32 throws OverflowException above 2,147,483,647, so document IDs
                // sent here must fit in Int32, unlike the Int64 record IDs used elsewhere.
                int iDocid = Convert.ToInt32(paramList[0]);
                string strJobID = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.UpdateManJobDataByDocId(iDocid, strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateManWIPData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-element layout as UpdateManJobDataByDocId: a document ID, then a job
                // ID.
                int iDocid = Convert.ToInt32(paramList[0]);
                string strJobID = Convert.ToString(paramList[1]);
                return _manufactureJobCloseService.UpdateManWIPData(iDocid, strJobID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateInvData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strPartNumber = Convert.ToString(paramList[0]);
                // Index 0 is the part number and index 1 the cost, parsed as a culture-dependent
                // decimal.
                decimal cost = Convert.ToDecimal(paramList[1]);
                return _manufactureJobCloseService.UpdateInvData(strPartNumber, cost);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertManJobByProdData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strJobID = Convert.ToString(paramList[0]);
                string strUserName = Convert.ToString(paramList[1]);
                string strProductPartNumber = Convert.ToString(paramList[2]);
                String strLocationName = Convert.ToString(paramList[3]);
                // In this action the quantity comes last, after the location. The serial variant
                // below reverses those two, putting the quantity at index 3 and the location at
                // index 4.
                decimal dQtyManufactured = Convert.ToDecimal(paramList[4]);
                return _manufactureJobCloseService.InsertManJobByProdData(strJobID, strUserName, strProductPartNumber, strLocationName, dQtyManufactured);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertManJobByProdSerialData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strJobID = Convert.ToString(paramList[0]);
                string strUserName = Convert.ToString(paramList[1]);
                string strProductPartNumber = Convert.ToString(paramList[2]);
                decimal dQtyManufactured = Convert.ToDecimal(paramList[3]);
                string strLocationName = Convert.ToString(paramList[4]);
                bool isFromKIT = Convert.ToBoolean(paramList[5]);
                // Convert.ToDateTime parses text with the current culture and turns a null element
                // into DateTime.MinValue, so an absent start time does not fail here.
                DateTime PromtekJobRunStartTime = Convert.ToDateTime(paramList[6]);
                int iActivityID = Convert.ToInt32(paramList[7]);
                // The old journal ID is read as Int64 at index 8; 0 results when the element is
                // null.
                Int64 lngOldManJobJourID = Convert.ToInt64(paramList[8]);
                return _manufactureJobCloseService.InsertManJobByProdSerialData(strJobID, strUserName, strProductPartNumber, dQtyManufactured, strLocationName, isFromKIT, PromtekJobRunStartTime, iActivityID, lngOldManJobJourID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertSerialNumberTrackingData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strSerialNo = Convert.ToString(paramList[0]);
                string partNumber = Convert.ToString(paramList[1]);
                string strUserName = Convert.ToString(paramList[2]);
                DateTime dtJobCloseTime = Convert.ToDateTime(paramList[3]);
                // If this element arrives as a floating number, Convert.ToInt32 rounds it to the
                // nearest even integer (2.5 becomes 2, 3.5 becomes 4). If it arrives as text, it
                // must be a whole number or a FormatException is raised.
                int iQuantity = Convert.ToInt32(paramList[4]);
                string strLocation = Convert.ToString(paramList[5]);
                // The current journal ID at index 6 is read as Int32, while the old journal ID at
                // index 12 is read as Int64. Values above Int32 range at index 6 throw
                // OverflowException.
                int manJobJourID = Convert.ToInt32(paramList[6]);
                decimal unitCost = Convert.ToDecimal(paramList[7]);
                string unitCostReason = Convert.ToString(paramList[8]);
                int trxSource = Convert.ToInt32(paramList[9]);
                bool isSerialTrackingOn_MFG = Convert.ToBoolean(paramList[10]);
                DateTime promtekJobRunStartTime = Convert.ToDateTime(paramList[11]);
                Int64 iOldManJobJourID = Convert.ToInt64(paramList[12]);
                // The thirteen elements, indices 0 to 12, map one-to-one onto the service
                // parameters in list order.
                return _manufactureJobCloseService.InsertSerialNumberTrackingData(strSerialNo, partNumber, strUserName, dtJobCloseTime, iQuantity, strLocation, manJobJourID, unitCost, unitCostReason, trxSource, isSerialTrackingOn_MFG, promtekJobRunStartTime, iOldManJobJourID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage InsertManJobCloseData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string jobID = Convert.ToString(paramList[0]);
                string userName = Convert.ToString(paramList[1]);
                DateTime dtJobCloseTime = Convert.ToDateTime(paramList[2]);
                DateTime postingDate = Convert.ToDateTime(paramList[3]);
                string strLocation = Convert.ToString(paramList[4]);
                // This journal ID is again converted to Int32, so it is bounded the same way as in
                // InsertSerialNumberTrackingData.
                int lngManJobJourID = Convert.ToInt32(paramList[5]);
                decimal totalqtymanufactured = Convert.ToDecimal(paramList[6]);
                decimal totalmaterialamount = Convert.ToDecimal(paramList[7]);
                decimal totallaboramount = Convert.ToDecimal(paramList[8]);
                decimal totalmachineamount = Convert.ToDecimal(paramList[9]);
                // The Int64 document ID sits at index 10, between the machine amount and the
                // overhead amount. A caller building the list has to keep it in that slot, or
                // every amount after it shifts.
                Int64 lngDocID = Convert.ToInt64(paramList[10]);
                decimal totaloverheadamount = Convert.ToDecimal(paramList[11]);
                decimal TotalAmount = Convert.ToDecimal(paramList[12]);
                // The quantity before the change travels alongside the new total at index 6, so
                // the service receives both values.
                decimal dQtyBeforeChange = Convert.ToDecimal(paramList[13]);
                bool isFromKIT = Convert.ToBoolean(paramList[14]);
                // All bin codes arrive as one string at index 15 and are passed on without being
                // split here.
                string actualBinCodes = Convert.ToString(paramList[15]);
                return _manufactureJobCloseService.InsertManJobCloseData(jobID, userName, dtJobCloseTime,postingDate,strLocation, lngManJobJourID, totalqtymanufactured, totalmaterialamount, totallaboramount, totalmachineamount,lngDocID, totaloverheadamount, TotalAmount,dQtyBeforeChange, isFromKIT, actualBinCodes);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCountOfUserNameByUserID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strUserName = Convert.ToString(paramList[0]);
                string strYearMonth = Convert.ToString(paramList[1]);
                // The third element stays a string despite its i prefix, so a numeric ID is sent
                // as text.
                string iID = Convert.ToString(paramList[2]);
                return _manufactureJobCloseService.GetCountOfUserNameByUserID(strUserName, strYearMonth, iID);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManJobCloseDataByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string jobID = Convert.ToString(paramList[0]);
                // Index 0 is the job ID and index 1 a record ID as Int64.
                Int64 iRecordID = Convert.ToInt64(paramList[1]);
                return _manufactureJobCloseService.GetManJobCloseDataByJobID(jobID, iRecordID);
            });
        }

        #region Check Serial/Lot Inv Settings
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCountOfInvSerialLotType(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The list is never read, so a caller may send an empty list.
                return _manufactureJobCloseService.GetCountOfInvSerialLotType();
            });
        }
        #endregion

        #region Promtek
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetManPromtekIntegrationValue(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Like GetCountOfInvSerialLotType, this action ignores paramList and only forwards
                // the service result.
                return _manufactureJobCloseService.GetManPromtekIntegrationValue();
            });
        }
        #endregion

        #endregion Javascript Call Methods
    }
}
