/*
 * Exposes the manufacturing post-WIP operations as HTTP POST actions. Each action takes one
 * ArrayList of positional arguments, converts each element to the type the service expects, and
 * forwards them to the single ManufacturePostWIPService held by the controller. Each action wraps
 * its conversions and its service call in a lambda handed to the inherited HandleException, which
 * produces the HttpResponseMessage from the lambda's result. The actions share no state beyond
 * that service field, and the controller imposes no call order among them. The only contract is
 * the position and type of each list element, which the client must match exactly; composite
 * arguments arrive as JSON text and are rebuilt with Json.NET.
 */
using Palladium.BusinessService.Manufacturing;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using System.Collections.Generic;
using Palladium.Entities.Manufacturing;
using System.Collections.ObjectModel;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Manufacturing.Processing
{
    /// <summary>
    /// Every public method is a POST action with the same shape: read paramList by index, convert
    /// each element, then return the service's result through HandleException.
    /// </summary>
    public class ManufacturePostWIPController : ApiController
    {
        /// <summary>
        /// One service object per controller instance, assigned in the constructor and used by
        /// every action; no action replaces it.
        /// </summary>
        ManufacturePostWIPService _manufacturePostWIPService;
        public ManufacturePostWIPController()
        {
            // The service is built with its parameterless constructor, so each controller instance
            // starts with its own service object.
            _manufacturePostWIPService = new ManufacturePostWIPService();
        }
        [HttpPost]
        public HttpResponseMessage ImageButtonEnabled(ArrayList paramList)
        {
            // Conversions run inside the lambda, so a missing element (ArgumentOutOfRangeException
            // from the ArrayList indexer) or an unparsable one is raised inside the delegate given
            // to HandleException, not before it runs. Every action below follows this pattern.
            return HandleException(() =>
            {
                // Convert.ToString turns a null element into an empty string, so a null row GUID
                // reaches the service as "" rather than null; the same holds for every string
                // argument in this controller.
                string p_RowGuid = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.ImageButtonEnabled(p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetManWorkCentres(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call needs no inputs from the list.
                return _manufacturePostWIPService.GetManWorkCentres();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetManJobPartNumberByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the job's row GUID, passed through as a string with no format check;
                // a value that is not a GUID reaches the service unchanged.
                string p_RowGuid = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetManJobPartNumberByJobID(p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetManJobworkCentreCodeByJobID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same single-element shape as GetManJobPartNumberByJobID: index 0 is the job row
                // GUID.
                string p_RowGuid = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetManJobworkCentreCodeByJobID(p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLngIdCountByJobId(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the row GUID and index 1 the part number. Swapping them would not
                // fail here, because both are plain strings, but the service would then query with
                // the values reversed.
                string p_RowGuid = Convert.ToString(paramList[0]);
                string p_strPartNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetLngIdCountByJobId(p_RowGuid, p_strPartNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInventoryItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Job id first, part number second; both stay strings, so no numeric check is made
                // on the job id.
                string p_JobId = Convert.ToString(paramList[0]);
                string p_PartNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInventoryItemData(p_JobId, p_PartNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLabourItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Labour code at index 0, work-centre code at index 1. The machinery and
                // recovery-cost lookups below use the same two-element layout with a different
                // code first.
                string p_strLabCode = Convert.ToString(paramList[0]);
                string p_strWorkCenterCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetLabourItemData(p_strLabCode, p_strWorkCenterCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetMachineryItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Machinery code at index 0, work-centre code at index 1.
                string p_strMachCode = Convert.ToString(paramList[0]);
                string p_strWorkCenterCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetMachineryItemData(p_strMachCode, p_strWorkCenterCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetRecoveryCostItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Recovery-cost number at index 0, work-centre code at index 1.
                string p_strRecoveryCostNumber = Convert.ToString(paramList[0]);
                string p_strWorkCenterCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetRecoveryCostItemData(p_strRecoveryCostNumber, p_strWorkCenterCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetWIPPickerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToDateTime parses a string element with the server's current culture, so
                // a day/month string can be read either way depending on that culture. A null
                // element becomes DateTime.MinValue, which leaves the lower bound of the range
                // open.
                DateTime p_DateFrom = Convert.ToDateTime(paramList[0]);
                DateTime p_DateTo = Convert.ToDateTime(paramList[1]);
                // Index 2 is the job name; a missing third element throws before the service is
                // called.
                string p_manJobName = Convert.ToString(paramList[2]);
                return _manufacturePostWIPService.GetWIPPickerData(p_DateFrom, p_DateTo, p_manJobName);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetManufactureWIPData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the job id as a string.
                string p_manJobID = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetManufactureWIPData(p_manJobID);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInventoryItemDataByDocId(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The four ByDocId lookups that follow share this layout: index 0 is the document
                // id.
                string p_docId = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetInventoryItemDataByDocId(p_docId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLabourItemDataByDocID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Document id at index 0.
                string p_docId = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetLabourItemDataByDocID(p_docId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetMachineryDataByDocID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Document id at index 0.
                string p_docId = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetMachineryDataByDocID(p_docId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetRecoveryCostDataByDocID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Document id at index 0.
                string p_docId = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetRecoveryCostDataByDocID(p_docId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetWIPInvSerialNumbers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_invSerPartNum = Convert.ToString(paramList[0]);
                // Convert.ToInt32 throws OverflowException for a number beyond Int32's range, for
                // example 3000000000. A floating value is rounded to the nearest integer with ties
                // to even, so 2.5 becomes 2. A null element becomes 0.
                int p_SerTrackingID = Convert.ToInt32(paramList[1]);
                return _manufacturePostWIPService.GetWIPInvSerialNumbers(p_invSerPartNum, p_SerTrackingID);
            });
        }
        [HttpPost]
        public HttpResponseMessage FetchStockUnitByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the inventory part number.
                string p_InvPartNum = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.FetchStockUnitByPartNumber(p_InvPartNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage FetchInvLocationByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_InvPartNum = Convert.ToString(paramList[0]);
                // Part number at index 0 and warehouse code at index 1.
                string p_WhseCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.FetchInvLocationByPartNumber(p_InvPartNum, p_WhseCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNavPreviousNumberData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Previous and next navigation share this layout: a prefix string at index 0 and a
                // view count at index 1.
                string p_PartCodePrefix = Convert.ToString(paramList[0]);
                // A null count becomes 0; a count string such as "abc" throws FormatException
                // inside the lambda.
                Int32 p_ViewCount = Convert.ToInt32(paramList[1]);
                return _manufacturePostWIPService.GetNavPreviousNumberData(p_PartCodePrefix, p_ViewCount);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNavNextNumberData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_PartCodePrefix = Convert.ToString(paramList[0]);
                // Same conversions as GetNavPreviousNumberData; only the service method differs.
                Int32 p_ViewCount = Convert.ToInt32(paramList[1]);
                return _manufacturePostWIPService.GetNavNextNumberData(p_PartCodePrefix, p_ViewCount);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetJournalDataByDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The document number stays a string, so leading zeros such as "0042" are
                // preserved.
                string p_Number = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetJournalDataByDocNumber(p_Number);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetJournalCenterDataByJournalID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Journal ids are read as Int64, so values beyond Int32's range are accepted; a
                // null element converts to 0.
                Int64 p_JournalID = Convert.ToInt64(paramList[0]);
                // Convert.ToBoolean accepts "True" or "False" in any letter case, and a numeric 1
                // gives true. The string "1" or "yes" throws FormatException. A null element gives
                // false.
                bool p_IsJournalMatch = Convert.ToBoolean(paramList[1]);
                return _manufacturePostWIPService.GetJournalCenterDataByJournalID(p_JournalID, p_IsJournalMatch);
            });
        }
        [HttpPost]
        public HttpResponseMessage DeleteJournalCenterDataByJournalID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same element layout as GetJournalCenterDataByJournalID, so one list can drive
                // both the read and the delete for the same journal.
                Int64 p_JournalID = Convert.ToInt64(paramList[0]);
                bool p_IsJournalMatch = Convert.ToBoolean(paramList[1]);
                return _manufacturePostWIPService.DeleteJournalCenterDataByJournalID(p_JournalID, p_IsJournalMatch);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialTypesData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the row GUID, as a string.
                string p_RowGuid = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetInvSerialTypesData(p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialExtData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number first, serial number second; GetSerialNumberTrackingIDCount below
                // takes the same two values in the opposite order.
                string p_SerPartNum = Convert.ToString(paramList[0]);
                string p_SerialNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInvSerialExtData(p_SerPartNum, p_SerialNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetSerialNumberTrackingIDCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Serial number at index 0 and part number at index 1, the reverse of
                // GetInvSerialExtData. Both are strings, so a client that swaps them gets no
                // conversion error.
                string p_SerialNumber = Convert.ToString(paramList[0]);
                string p_SerPartNum = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetSerialNumberTrackingIDCount(p_SerialNumber, p_SerPartNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetTopOneSerialNumberByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number at index 0, serial number at index 1.
                string p_InvPartNum = Convert.ToString(paramList[0]);
                string p_SerialNum = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetTopOneSerialNumberByPartNumber(p_InvPartNum, p_SerialNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvLotExtDataByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number at index 0, lot number at index 1.
                string p_strPartNumber = Convert.ToString(paramList[0]);
                string p_strLotNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInvLotExtDataByPartNumber(p_strPartNumber, p_strLotNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialExtByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number at index 0, serial number at index 1, the same layout as
                // FetchInvSerialExtData.
                string p_strPartNumber = Convert.ToString(paramList[0]);
                string p_strSerialNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInvSerialExtByPartNumber(p_strPartNumber, p_strSerialNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetPartNumberByLotNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the lot number.
                string p_strLotNumber = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetPartNumberByLotNumber(p_strLotNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetQuantityByLotNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Lot number first and part number second, the reverse of GetLotNumberByPartNumber
                // below.
                string p_strLotNumber = Convert.ToString(paramList[0]);
                string p_strPartNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetQuantityByLotNumber(p_strLotNumber, p_strPartNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLotNumberByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Part number first and lot number second.
                string p_strPartNumber = Convert.ToString(paramList[0]);
                string p_strLotNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetLotNumberByPartNumber(p_strPartNumber, p_strLotNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetManWIPFillDataSet(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Row GUID at index 0 and work-centre code at index 1.
                string p_RowGuid = Convert.ToString(paramList[0]);
                string p_wcCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetManWIPFillDataSet(p_RowGuid, p_wcCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialTypesDataByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the inventory part number.
                string p_InvPartNum = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetInvSerialTypesDataByPartNumber(p_InvPartNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetGLnumberByLabCode(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the labour code; the machinery variant below uses the same
                // shape.
                string p_strLabCode = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetGLnumberByLabCode(p_strLabCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetGLnumberByMachCode(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the machinery code.
                string p_strMachCode = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetGLnumberByMachCode(p_strMachCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetJournalEntDataByJourID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Journal id as Int64 at index 0 and entity as Int32 at index 1; an entity value
                // above Int32's range throws OverflowException.
                Int64 p_iJournalID = Convert.ToInt64(paramList[0]);
                int p_Entity = Convert.ToInt32(paramList[1]);
                return _manufacturePostWIPService.GetJournalEntDataByJourID(p_iJournalID, p_Entity);
            });
        }
        [HttpPost]
        public HttpResponseMessage SaveAllCenterData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Guid.Parse throws FormatException for text that is not a GUID. A null element
                // becomes an empty string through Convert.ToString and also fails here, so this
                // action needs index 0 to hold a real GUID.
                Guid p_Guid = Guid.Parse(Convert.ToString(paramList[0]));
                Int64 p_i64JouID = Convert.ToInt64(paramList[1]);
                int p_Entity = Convert.ToInt32(paramList[2]);
                // Convert.ToDecimal parses string elements with the current culture, so the
                // decimal separator must match the server's culture. The three totals at indexes 3
                // to 5 are passed as sent; no balance between debits and credits is checked here.
                decimal p_decTotalDebits = Convert.ToDecimal(paramList[3]);
                decimal p_decTotalCredits = Convert.ToDecimal(paramList[4]);
                decimal p_decTotalTransaction = Convert.ToDecimal(paramList[5]);
                string p_strLocCode = Convert.ToString(paramList[6]);
                // Host id at index 7; the list must hold at least eight elements, or the indexer
                // throws before the save is attempted.
                int p_hostID = Convert.ToInt32(paramList[7]);

                return _manufacturePostWIPService.SaveAllCenterData(p_Guid, p_i64JouID, p_Entity, p_decTotalDebits, p_decTotalCredits, p_decTotalTransaction, p_strLocCode, p_hostID);
            });
        }
        [HttpPost]
        public HttpResponseMessage ReadOpXmlData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The file path is passed to the service exactly as received, with no normalising
                // or existence check in this method.
                string p_FilePath = Convert.ToString(paramList[0]);
                string p_RowGuid = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.ReadOpXmlData(p_FilePath, p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage ReadDOXmlData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // File path, job id and part number at indexes 0 to 2, in that order.
                string p_FilePath = Convert.ToString(paramList[0]);
                string p_JobID = Convert.ToString(paramList[1]);
                string p_PartNumber = Convert.ToString(paramList[2]);
                return _manufacturePostWIPService.ReadDOXmlData(p_FilePath, p_JobID, p_PartNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvLocBinData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_InvPartNum = Convert.ToString(paramList[0]);
                string p_BinCode = Convert.ToString(paramList[1]);
                // Part number and bin code are strings, and index 2 is converted to Int32; a null
                // there becomes 0.
                int p_LngID = Convert.ToInt32(paramList[2]);
                return _manufacturePostWIPService.GetInvLocBinData(p_InvPartNum, p_BinCode, p_LngID);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetWorkCenterCodeByDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the document number.
                string p_DocNumber = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetWorkCenterCodeByDocNumber(p_DocNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNumberOfUsersByLocName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_LocName = Convert.ToString(paramList[0]);
                // Location name at index 0 and the final-word string at index 1.
                string p_Finalword = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetNumberOfUsersByLocName(p_LocName, p_Finalword);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNumberOfUsersByUserID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_LocReq = Convert.ToString(paramList[0]);
                string p_UserID = Convert.ToString(paramList[1]);
                // Three strings in this order: location request, user id, final word. The user-id
                // variant adds the middle element compared with GetNumberOfUsersByLocName.
                string p_Finalword = Convert.ToString(paramList[2]);
                return _manufacturePostWIPService.GetNumberOfUsersByUserID(p_LocReq, p_UserID, p_Finalword);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvExtBinPartNumberByLocName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Location name at index 0, part number at index 1.
                string p_LocName = Convert.ToString(paramList[0]);
                string p_strPartNumber = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInvExtBinPartNumberByLocName(p_LocName, p_strPartNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvDataByPartNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is labelled a row GUID, yet it is forwarded to a lookup by part number;
                // the value goes through unchanged in either case.
                string p_RowGuid = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetInvDataByPartNumber(p_RowGuid);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetIncompatibleStorageSubCatData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_strPartNumber = Convert.ToString(paramList[0]);
                string p_strLocCode = Convert.ToString(paramList[1]);
                string p_strBinCode = Convert.ToString(paramList[2]);
                // Four strings: part number, location code, bin code and message text, in that
                // order. The message is passed through to the service untouched.
                string p_strMessage = Convert.ToString(paramList[3]);
                return _manufacturePostWIPService.GetIncompatibleStorageSubCatData(p_strPartNumber, p_strLocCode, p_strBinCode, p_strMessage);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvSerialTypesDataByBarCode(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_strPartNumber = Convert.ToString(paramList[0]);
                // Part number at index 0 and barcode at index 1.
                string p_strBarCode = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetInvSerialTypesDataByBarCode(p_strPartNumber, p_strBarCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLoggedUserData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element, forwarded as a string.
                string p_spSerialNumber = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetLoggedUserData(p_spSerialNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNumberOfFileByFileName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element: the file name.
                string p_FileName = Convert.ToString(paramList[0]);
                return _manufacturePostWIPService.GetNumberOfFileByFileName(p_FileName);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCompanyData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call needs no inputs from the list.
                return _manufacturePostWIPService.GetCompanyData();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNextDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is read as Int64 and index 1 as the part number string; the same Int64
                // conversion is used by DocumentsDelete.
                Int64 p_sType = Convert.ToInt64(paramList[0]);
                string p_InvPartNum = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetNextDocNumber(p_sType, p_InvPartNum);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvExtData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_strRowGuid = Convert.ToString(paramList[0]);
                string p_strWhseCode = Convert.ToString(paramList[1]);
                string p_strLocCode = Convert.ToString(paramList[2]);
                // Row GUID, warehouse code and location code at indexes 0 to 2.
                return _manufacturePostWIPService.GetInvExtData(p_strRowGuid, p_strWhseCode, p_strLocCode);
            });
        }
        [HttpPost]
        public HttpResponseMessage FetchInvSerialExtData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_strPartNumber = Convert.ToString(paramList[0]);
                string p_strSerialNumber = Convert.ToString(paramList[1]);
                // Part number at index 0, serial number at index 1.
                return _manufacturePostWIPService.FetchInvSerialExtData(p_strPartNumber, p_strSerialNumber);
            });
        }
        [HttpPost]
        public HttpResponseMessage AddOrEditInvLotExt(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Nine positional values, indexes 0 to 8. Both dates go through
                // Convert.ToDateTime, so a null consumed date becomes DateTime.MinValue rather
                // than staying empty. The consumed flag sits at index 2, unlike the serial version
                // below, where it is at index 8.
                decimal p_decQuantity = Convert.ToDecimal(paramList[0]);
                DateTime p_dtProdDate = Convert.ToDateTime(paramList[1]);
                bool p_blnConsumed = Convert.ToBoolean(paramList[2]);
                DateTime p_dtConsumedDate = Convert.ToDateTime(paramList[3]);
                string p_strWhseCode = Convert.ToString(paramList[4]);
                string p_strLocation = Convert.ToString(paramList[5]);
                string p_strMODULE = Convert.ToString(paramList[6]);
                // The journal id is Int64 and the host id Int32; a host id above Int32's range
                // throws OverflowException.
                Int64 p_iJOU_ID = Convert.ToInt64(paramList[7]);
                int p_hostID = Convert.ToInt32(paramList[8]);

                return _manufacturePostWIPService.AddOrEditInvLotExt(p_decQuantity, p_dtProdDate, p_blnConsumed, p_dtConsumedDate, p_strWhseCode, p_strLocation, p_strMODULE, p_iJOU_ID, p_hostID);
            });
        }
        [HttpPost]
        public HttpResponseMessage AddOrEditInvSerialExt(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Eleven positional values, indexes 0 to 10. Unlike AddOrEditInvLotExt, the
                // consumed date at index 9 stays a string, and the layout puts warehouse and
                // location before module and journal id.
                decimal p_decQuantity = Convert.ToDecimal(paramList[0]);
                DateTime p_dtProdDate = Convert.ToDateTime(paramList[1]);
                string p_strWhseCode = Convert.ToString(paramList[2]);
                string p_strLocation = Convert.ToString(paramList[3]);
                string p_strMODULE = Convert.ToString(paramList[4]);
                Int64 p_iJOU_ID = Convert.ToInt64(paramList[5]);
                // The journal-entry id is converted to Int32 while the journal id just above is
                // Int64, so an entry id beyond Int32's range throws OverflowException.
                int p_iJE_ID = Convert.ToInt32(paramList[6]);
                string p_strBIN_CODE = Convert.ToString(paramList[7]);
                bool p_blnConsumed = Convert.ToBoolean(paramList[8]);
                string p_strConsumedDate = Convert.ToString(paramList[9]);
                int p_hostId = Convert.ToInt32(paramList[10]);

                return _manufacturePostWIPService.AddOrEditInvSerialExt(p_decQuantity, p_dtProdDate, p_strWhseCode, p_strLocation, p_strMODULE, p_iJOU_ID, p_iJE_ID, p_strBIN_CODE, p_blnConsumed, p_strConsumedDate,p_hostId);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCountOfLotNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string p_strLotNumber = Convert.ToString(paramList[0]);
                string p_strPartNo = Convert.ToString(paramList[1]);
                string p_strMODULE = Convert.ToString(paramList[2]);
                Int64 p_iJOU_ID = Convert.ToInt64(paramList[3]);
                // Lot number, part number, module and journal id, in that order.
                // GetInvLotExtQuantityByPartNum uses the identical layout.
                return _manufacturePostWIPService.GetCountOfLotNumber(p_strLotNumber, p_strPartNo, p_strMODULE, p_iJOU_ID);
            });
        }
        [HttpPost]
        public HttpResponseMessage DocumentsDelete(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single element read as Int64; a null element becomes 0 and is still passed to
                // the delete call.
                Int64 _sType = Convert.ToInt64(paramList[0]);
                return _manufacturePostWIPService.DocumentsDelete(_sType);
            });
        }
        [HttpPost]
        public HttpResponseMessage DocumentSearch(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 must be JSON text for a DocumentEntity; it is rebuilt with Json.NET, and
                // malformed JSON throws inside the lambda.
                DocumentEntity p_objDocEntity = JsonConvert.DeserializeObject<DocumentEntity>(Convert.ToString(paramList[0]));
                // Index 1, the field-name-with-operator string, is forwarded exactly as sent.
                string p_strFieldNameWithOperator = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.DocumentSearch(p_objDocEntity, p_strFieldNameWithOperator);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCountOfSerialNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Serial number at index 0, part number at index 1.
                string p_strSerialNumber = Convert.ToString(paramList[0]);
                string p_strPartNo = Convert.ToString(paramList[1]);
                return _manufacturePostWIPService.GetCountOfSerialNumber(p_strSerialNumber, p_strPartNo);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetInvLotExtQuantityByPartNum(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same four-element layout as GetCountOfLotNumber: lot, part, module, journal id.
                string p_strLotNumber = Convert.ToString(paramList[0]);
                string p_strPartNo = Convert.ToString(paramList[1]);
                string p_strMODULE = Convert.ToString(paramList[2]);
                Int64 p_iJOU_ID = Convert.ToInt64(paramList[3]);
                return _manufacturePostWIPService.GetInvLotExtQuantityByPartNum(p_strLotNumber, p_strPartNo, p_strMODULE,p_iJOU_ID);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetCoOptsRecords(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call needs no inputs from the list.
                return _manufacturePostWIPService.GetCoOptsRecords();
            });
        }
        [HttpPost]
        public HttpResponseMessage GetNegInvValue(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The service call needs no inputs from the list.
                return _manufacturePostWIPService.GetNegInvValue();
            });
        }
        [HttpPost]
        public HttpResponseMessage ProcessWIP(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // ProcessWIP reads twenty elements, indexes 0 to 19. Indexes 0 to 4, 11, 13 to 15
                // and 19 must be JSON text, deserialised with Json.NET into the listed types. The
                // rest are scalars converted as in the other actions. Each element is consumed at
                // a fixed index, so a single misplaced value shifts every later one.
                List<InvExtBinEntity> p_invExtBinList = JsonConvert.DeserializeObject<List<InvExtBinEntity>>(Convert.ToString(paramList[0]));
                ObservableCollection<InventoryWIPEntity> invWIPOCPickerValidation = JsonConvert.DeserializeObject<ObservableCollection<InventoryWIPEntity>>(Convert.ToString(paramList[1]));
                ObservableCollection<LabourEntity> labPickerValidation = JsonConvert.DeserializeObject<ObservableCollection<LabourEntity>>(Convert.ToString(paramList[2]));
                ObservableCollection<ManufactureMachineryEntity> macPickerValidation = JsonConvert.DeserializeObject<ObservableCollection<ManufactureMachineryEntity>>(Convert.ToString(paramList[3]));
                ObservableCollection<AccountPickerDisplayEntity> recoveryCostPickerValidation = JsonConvert.DeserializeObject<ObservableCollection<AccountPickerDisplayEntity>>(Convert.ToString(paramList[4]));
                string p_strWageIndicator = Convert.ToString(paramList[5]);
                string p_manJobID = Convert.ToString(paramList[6]);
                // As in SaveAllCenterData, Guid.Parse throws FormatException for anything that is
                // not GUID text, including an empty or null element.
                Guid p_Guid = Guid.Parse(Convert.ToString(paramList[7]));
                Int64 p_i64JouID = Convert.ToInt64(paramList[8]);
                // The journal date is parsed with the current culture, and a null element becomes
                // DateTime.MinValue.
                DateTime p_dtJouDate = Convert.ToDateTime(paramList[9]);
                string p_strJouRef = Convert.ToString(paramList[10]);
                ManufactureWorkCentreEntity wcSelectedItem = JsonConvert.DeserializeObject<ManufactureWorkCentreEntity>(Convert.ToString(paramList[11]));
                // The insert flag follows Convert.ToBoolean: "True" or "False" in any case; "1" as
                // a string throws.
                bool p_blnINSERT = Convert.ToBoolean(paramList[12]);
                // Index 13 is deserialised as AuthorizeTracking and index 15 as
                // AuthorizeTrackingEntity; the two lists are separate types and must be sent in
                // this order.
                List<AuthorizeTracking> p_authorizeTracking= JsonConvert.DeserializeObject<List<AuthorizeTracking>>(Convert.ToString(paramList[13]));

                List<SerialNumberAdjustEntity> p_SerialNumberCostdataList = JsonConvert.DeserializeObject<List<SerialNumberAdjustEntity>>(Convert.ToString(paramList[14]));
                List<AuthorizeTrackingEntity> p_lstTracking=JsonConvert.DeserializeObject<List<AuthorizeTrackingEntity>>(Convert.ToString(paramList[15]));
                // Indexes 16 to 18 are plain strings forwarded unchanged; the two message strings
                // are supplied by the caller, not built here.
                string p_NegInvVal = Convert.ToString(paramList[16]);
                string p_GLErrorMsg = Convert.ToString(paramList[17]);
                string p_LocalizedErrorMsg = Convert.ToString(paramList[18]);
                GLEntryHelperEntity p_objEntry = JsonConvert.DeserializeObject<GLEntryHelperEntity>(Convert.ToString(paramList[19]));
                // All twenty converted values go to the service in one call, in the same order
                // they were read.
                return _manufacturePostWIPService.ProcessWIP(p_invExtBinList, invWIPOCPickerValidation, labPickerValidation, macPickerValidation, recoveryCostPickerValidation, p_strWageIndicator, p_manJobID, p_Guid, p_i64JouID, p_dtJouDate, p_strJouRef,
                    wcSelectedItem, p_blnINSERT, p_authorizeTracking, p_SerialNumberCostdataList, p_lstTracking, p_NegInvVal, p_GLErrorMsg,p_LocalizedErrorMsg, p_objEntry);
            });
        }
    }
}
