/*
 * Exposes inventory-transfer operations over HTTP, with each action forwarding to one
 * InvTransferService instance held in a field initializer. Most POST actions unpack an untyped
 * ArrayList by position inside the lambda given to the inherited HandleException, convert each
 * element with System.Convert, and call the matching service method. A few bodies carry nested
 * JSON strings that Json.NET deserializes before the call. GetInventoryTransferDoc differs because
 * it converts its list before HandleException is entered. GET actions bind simple id values from
 * the request and pass them through unchanged.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using InvTransferDocEntity = Palladium.Entities.Inventory.InvTransferDocEntity;
using InvTransferDocDTEntity = Palladium.Entities.Inventory.InvTransferDocDTEntity;

namespace Palladium.WebAPI.Controllers.Inventory
{
    public class InvTransferController : Common.ApiController
    {

        /// <summary>
        /// Initialized once per controller instance; every action on that instance shares this one
        /// service object.
        /// </summary>
        private readonly InvTransferService _objInvTransferService = new InvTransferService();

       
        /// <summary>
        /// Expects two elements, a start bound and an end bound. An element that is null or
        /// converts to an empty string leaves its bound null; otherwise Convert.ToDateTime parses
        /// it. For example, a body of ["", someDate] sends startDate as null and endDate as the
        /// parsed date.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryTransferDoc(List<object> paramList)
        {
            // The empty check matters because Convert.ToDateTime("") throws FormatException and a
            // null element converts to DateTime.MinValue; testing the string first turns both
            // cases into null. This conversion runs before HandleException is called, so a
            // malformed date or a list shorter than two elements throws from the action itself.
            DateTime? startDate = null;
            if (!string.IsNullOrEmpty(Convert.ToString(paramList[0])))
                startDate = Convert.ToDateTime(paramList[0]);
            DateTime? endDate = null;
            if (!string.IsNullOrEmpty(Convert.ToString(paramList[1])))
                endDate = Convert.ToDateTime(paramList[1]);
            return HandleException(() => _objInvTransferService.GetInventoryTransferDoc(startDate, endDate));
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryTransferDocData(string id)
        {
            return HandleException(() => _objInvTransferService.GetInventoryTransferDocData(id));
        }



        /// <summary>
        /// The whole entity is bound from the request body and passed on as bound, with no checks
        /// here.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProcessInvTransfer(InvTransferDocEntity invTransferDoc)
        {
            return HandleException(() => _objInvTransferService.ProcessInvTransfer(invTransferDoc));
        }

        [HttpPost]
        public HttpResponseMessage GetInvSerialTypesDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string serialType = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInvSerialTypesDataList(serialType);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvSerialTypeDataByPartNum(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partNum = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInvSerialTypeDataByPartNum(partNum);
            });
        }

        /// <summary>
        /// Takes five positional elements: an integer id, a location, a document date, an acting
        /// date and an assignment number. Convert.ToDateTime maps a null element to
        /// DateTime.MinValue instead of failing, so a missing date reaches the service as that
        /// value.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvTransCopyData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                int id = Convert.ToInt32(paramList[0]);
                string locationId = Convert.ToString(paramList[1]);
                DateTime docDate = Convert.ToDateTime(paramList[2]);
                DateTime actingDate = Convert.ToDateTime(paramList[3]);
                string docAssnNum = Convert.ToString(paramList[4]);
                return _objInvTransferService.GetInvTransCopyData(id, locationId, docDate, actingDate, docAssnNum);
            });
        }

        /// <summary>
        /// qtyOrd goes through Convert.ToDecimal, so a number like 2.5 keeps its fraction. rowNum
        /// goes through Convert.ToInt32, which rounds to even, so 2.5 becomes 2.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateSOlinesToInvTrfOrdDocDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docAssnNum = Convert.ToString(paramList[0]);
                decimal qtyOrd = Convert.ToDecimal(paramList[1]);
                int rowNum = Convert.ToInt32(paramList[2]);
                return _objInvTransferService.UpdateSOlinesToInvTrfOrdDocDT(docAssnNum, qtyOrd, rowNum);
            });
        }

        /// <summary>
        /// This action and the two-string and three-string lookups below forward their values in
        /// list order. The client must send the elements in the order the service method declares
        /// its parameters.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryExtDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _objInvTransferService.GetInventoryExtDataList(id,id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvExtBin(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _objInvTransferService.GetInvExtBin(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _objInvTransferService.GetInventoryDataList(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partNum = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInvCount(partNum);
            });
        }

        /// <summary>
        /// Unpacks 24 positional elements, indexes 0 to 23. Elements 1, 9 and 12 are JSON text
        /// nested in the array; they are deserialized separately into a collection of detail rows,
        /// a GL helper entity and a collection of serial-number strings. The other elements are
        /// converted directly.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RecordInvTransfer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                InvTransferDocDTEntity recordModel = new InvTransferDocDTEntity();
                DateTime actingDate = Convert.ToDateTime(paramList[0]);
                // Element 1 must be a string holding a JSON array of detail rows.
                // DeserializeObject throws when that text is not valid JSON, and the failure
                // happens inside the lambda.
                var invTransferDocDTEntity = JsonConvert.DeserializeObject<ObservableCollection<InvTransferDocDTEntity>>(Convert.ToString(paramList[1]));
                string transType = Convert.ToString(paramList[2]);
                string docAssnNum = Convert.ToString(paramList[3]);
                int transID = Convert.ToInt32(paramList[4]);
                int slsPersonID = Convert.ToInt32(paramList[5]);
                int correctionID = Convert.ToInt32(paramList[6]);
                bool restock = Convert.ToBoolean(paramList[7]);
                string memo = Convert.ToString(paramList[8]);
                GLEntryHelperEntity glEntryHelperEntity = JsonConvert.DeserializeObject<GLEntryHelperEntity>(Convert.ToString(paramList[9]));
                var serialTracked = Convert.ToString(paramList[10]);
                var serialType = Convert.ToString(paramList[11]);
                ObservableCollection<string> serialNumCol = JsonConvert.DeserializeObject<ObservableCollection<String>>(Convert.ToString(paramList[12]));
                string logUser = Convert.ToString(paramList[13]);
                bool isChkBoxInspection = Convert.ToBoolean(paramList[14]);
                bool hasNoSerial = Convert.ToBoolean(paramList[15]);
                // refID uses Convert.ToInt64, so ids beyond the Int32 range survive here. transID,
                // slsPersonID and correctionID use Convert.ToInt32 and throw OverflowException for
                // values above 2,147,483,647.
                long refID = Convert.ToInt64(paramList[16]);
                decimal docRate = Convert.ToDecimal(paramList[17]);
                DateTime docDate = Convert.ToDateTime(paramList[18]);
                bool isAdjustBySerial = Convert.ToBoolean(paramList[19]);
                string currID = Convert.ToString(paramList[20]);
                string bin = Convert.ToString(paramList[21]);
                bool sourceDocWeight = Convert.ToBoolean(paramList[22]);
                string currentDocNum = Convert.ToString(paramList[23]);
              
                // Arguments follow the reading order, starting with the newly constructed
                // recordModel. Keep this order aligned with the service signature, since many
                // neighbours share a type and a swap would still compile.
                return _objInvTransferService.RecordInvTransfer(recordModel, actingDate, invTransferDocDTEntity, transType, docAssnNum, transID, slsPersonID, correctionID, restock, memo, glEntryHelperEntity, serialTracked, serialType, serialNumCol, logUser, isChkBoxInspection, hasNoSerial,  refID,  docRate,  docDate,  isAdjustBySerial,  currID,  bin,  sourceDocWeight,  currentDocNum);
            });       
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryExtBinData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string id2 = Convert.ToString(paramList[2]);
                return _objInvTransferService.GetInventoryExtBinData(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvPartNumberCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string partNum = Convert.ToString(paramList[2]);
                return _objInvTransferService.GetInvPartNumberCount(id,id1, partNum);
            });
        }

        [HttpPost]
        public HttpResponseMessage SetInvTrfDoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                bool isCheckInspection = Convert.ToBoolean(paramList[2]);
                return _objInvTransferService.SetInvTrfDoc(id, id1,isCheckInspection);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSOClearBTO(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetSOClearBTO(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetIsInvTrfDocCleared(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetIsInvTrfDocCleared(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvTrfDocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInvTrfDocData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryTrfDocDataSerial(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInventoryTrfDocDataSerial(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryTrfDocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInventoryTrfDocData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvTrfDocDTSerialData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                return _objInvTransferService.GetInvTrfDocDTSerialData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetNegInvValue(ArrayList paramList)
        {
            return HandleException(() =>
            {
              
                return _objInvTransferService.GetNegInvValue();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvLocBinSecByUserName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string id2 = Convert.ToString(paramList[2]);
                return _objInvTransferService.GetInvLocBinSecByUserName(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvLocBinSec(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _objInvTransferService.GetInvLocBinSec(id,id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvExtBinDataByBinLocName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string id2 = Convert.ToString(paramList[2]);
                return _objInvTransferService.GetInvExtBinDataByBinLocName(id, id1, id2);
            });
        }

        /// <summary>
        /// The acting date is element 3. A null there becomes DateTime.MinValue, while a string
        /// that is not a date throws FormatException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SetSOtoInvTrfOrdDoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string id2 = Convert.ToString(paramList[2]);
                DateTime actingDate = Convert.ToDateTime(paramList[3]);
                return _objInvTransferService.SetSOtoInvTrfOrdDoc(id,id1, id2,actingDate);
            });

        }

        /// <summary>
        /// Although this action is marked HttpPost, DocID is a simple type. By Web API default it
        /// binds from the query string or route, not from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvTransferLoggedUserData(string DocID)
        {
            return HandleException(() => _objInvTransferService.GetInvTransferLoggedUserData(DocID));
        }

        /// <summary>
        /// The parameterless GET calls GetNextInvTrfId with 0, while the POST overload below takes
        /// that value from element 0.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetNextInvTrfDocId()
        {
            return HandleException(() => _objInvTransferService.GetNextInvTrfId(0));
        }

        /// <summary>
        /// A null first element converts to 0, which makes the same call as the GET overload. An
        /// empty list throws inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetNextInvTrfDocId(ArrayList paramList)
        {
            return HandleException(() => _objInvTransferService.GetNextInvTrfId(Convert.ToInt32(paramList[0])));
        }

       
        [HttpGet]
        public HttpResponseMessage GetTransferID(int transType)
        {
            return HandleException(() => _objInvTransferService.GetTransferID(transType));
        }

        [HttpGet]
        public HttpResponseMessage GetInvLocations(string id)
        {
            return HandleException(() => _objInvTransferService.GetInvLocations(id));
        }

        /// <summary>
        /// id1 is optional and defaults to 0, so a request carrying only id calls
        /// GetNextDocNumber(id, 0).
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetNextDocNumber(long id, long id1=0)
        {
            return HandleException(() => _objInvTransferService.GetNextDocNumber(id,id1));
        }

        [HttpGet]
        public HttpResponseMessage GetSerialLotTypesCount()
        {
            return HandleException(() => _objInvTransferService.GetSerialLotTypesCount());
        }

        /// <summary>
        /// Calls the same service method as GetInventoryTransferDocByDocNumber below, so both
        /// routes return the same result for the same id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvTransferDocument(string id)
        {
            return HandleException(() =>_objInvTransferService.GetInventoryTransferDocByDocNumber(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryTransferDocByDocNumber(string id)
        {
            return HandleException(() => _objInvTransferService.GetInventoryTransferDocByDocNumber(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvTrfDocByDocNumberForConvert(string id)
        {
            return HandleException(() => _objInvTransferService.GetInvTrfDocByDocNumberForConvert(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryTransferDocDTByDocNumber(string id)
        {
            return HandleException(() => _objInvTransferService.GetInventoryTransferDocDTByDocNumber(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvTransferDocSerialDataByDocNumber(string id, int id1)
        {
            return HandleException(() => _objInvTransferService.GetInvTransferDocSerialDataByDocNumber(id, id1));
        }

        /// <summary>
        /// Element 0 is cast with (string) rather than converted. A null stays null, and a
        /// non-string element such as a number throws InvalidCastException. Element 1 becomes
        /// boolNextPrevious through Convert.ToBoolean, and element 2 becomes the transfer type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage NavigateDocumentByNumberInvTransfer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string docNum = (string)paramList[0];
                bool boolNextPrevious = Convert.ToBoolean(paramList[1]);
                int invTransType =Convert.ToInt32(paramList[2]);
                return _objInvTransferService.NavigateDocumentByNumberInvTransfer(docNum, boolNextPrevious, invTransType);
            });          
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryDataInvTransfer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                InventoryDataEntity invDataObj = new InventoryDataEntity();
                // Element 0 must be a JSON string describing an InventoryDataEntity, and the
                // deserialized object is what reaches the service.
                invDataObj = JsonConvert.DeserializeObject<InventoryDataEntity>(Convert.ToString(paramList[0]));
                return _objInvTransferService.GetInventoryDataInvTransfer(invDataObj);
            });
            
        }

        [HttpGet]
        public HttpResponseMessage GetInventoryExtData(string id, string id1)
        {
            return HandleException(() => _objInvTransferService.GetInventoryExtData(id, id1));
        }


        [HttpGet]
        public HttpResponseMessage GetInvTransferSerialType(string id)
        {
            return HandleException(() => _objInvTransferService.GetInvTransferSerialType(id));
        }

        [HttpGet]
        public HttpResponseMessage GetWmsImportData()
        {
            return HandleException(() => _objInvTransferService.GetWmsImportData());
        }
    }
}
