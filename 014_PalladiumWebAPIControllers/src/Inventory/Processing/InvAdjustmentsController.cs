/*
 * Exposes inventory adjustment operations over HTTP by forwarding each action to the single
 * InvAdjustmentsService created in the constructor. GET actions take their arguments from the
 * route or query string and pass them through unchanged. POST actions receive a positional
 * ArrayList and convert each slot with Convert or JsonConvert before calling the service. Each
 * service call is handed as a delegate to the base class's HandleException, which produces the
 * HttpResponseMessage. Apart from unpacking arguments, the controller keeps no logic or state of
 * its own beyond that service instance.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;
using NorreLio.Obberen.Common.Settings;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.Inventory.Processing
{
    public class InvAdjustmentsController : ApiController
    {
        /// <summary>
        /// Created once per controller instance, and Web API builds a new controller for each
        /// request, so no service instance is reused across requests.
        /// </summary>
        readonly InvAdjustmentsService _invAdjustmentsService;

        public InvAdjustmentsController()
        {
            this._invAdjustmentsService = new InvAdjustmentsService();
        }

        [HttpGet]
        public HttpResponseMessage GetInvAdjustmentLocations(string id)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustmentLocations(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvAdjustCoOpts()
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustCoOpts());
        }
        [HttpGet]
        public HttpResponseMessage GetInvEmployeeList()
        {
            return HandleException(() => _invAdjustmentsService.GetInvEmployeeList());
        }

        [HttpGet]
        public HttpResponseMessage GetAllStatusTypes()
        {
            return HandleException(() => _invAdjustmentsService.GetAllStatusTypes());
        }
        [HttpGet]
        public HttpResponseMessage IsIREnforceSecurity()
        {
            return HandleException(() => _invAdjustmentsService.IsIREnforceSecurity());
        }
        [HttpGet]
        public HttpResponseMessage EmpFingerprintsCount(string empNumber)
        {
            return HandleException(() => _invAdjustmentsService.EmpFingerprintsCount(empNumber));
        }

        [HttpGet]
        public HttpResponseMessage EmpFingerprintsDetails(string empNumber)
        {
            return HandleException(() => _invAdjustmentsService.EmpFingerprintsDetails(empNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetAllRequisitionReasonReasons()
        {
            return HandleException(() => _invAdjustmentsService.GetAllRequisitionReasonReasons());
        }

        /// <summary>
        /// Web API binds all four values from the query string by these names, and none has a
        /// default, so a request missing any of them does not select this action.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApproveNonBudgetItemsUsedQty(DateTime startDate, DateTime endDate, string empNumber, string part)
        {
            return HandleException(() => _invAdjustmentsService.GetApproveNonBudgetItemsUsedQty(startDate, endDate, empNumber, part));
        }

        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitByLimit(decimal limit)
        {
            // The limit arrives as a decimal from the query string, so a value such as 250.75
            // keeps its fraction.
            return HandleException(() => _invAdjustmentsService.GetApprovalsDocLimitByLimit(limit));
        }

        /// <summary>
        /// This action has no verb attribute, and neither do the other unattributed actions here.
        /// Their names begin with Get, which Web API's naming convention maps to GET.
        /// </summary>
        public HttpResponseMessage GetNextDocNumberInvAdjustments(int id)
        {
            return HandleException(() => _invAdjustmentsService.GetNextDocNumberInvAdjustments(id));
        }

        public HttpResponseMessage GetDefaultInvAdjDetails()
        {
            return HandleException(() => _invAdjustmentsService.GetDefaultInvAdjDetails());
        }

        public HttpResponseMessage GetClearedFromInvIntReqDoc(string id)
        {
            return HandleException(() => _invAdjustmentsService.GetClearedFromInvIntReqDoc(id));
        }

        public HttpResponseMessage GetCountInvIssReqDoc(string id)
        {
            return HandleException(() => _invAdjustmentsService.GetCountInvIssReqDoc(id));
        }

        /// <summary>
        /// Both values come from the query string under the names id and id1.
        /// </summary>
        public HttpResponseMessage GetUserDataInvAdjustments(string id, int id1)
        {
            return HandleException(() => _invAdjustmentsService.GetUserDataInvAdjustments(id, id1));
        }

        [HttpPost]
        public HttpResponseMessage NavigateDocumentAdjustments(ArrayList paramList)
        {
            // Slots are read by position: 0 as a string, 1 as a flag and 2 as an integer. A
            // shorter list makes the indexer throw inside the delegate. A JSON null in a slot
            // converts to an empty string, false or 0 rather than failing.
            return HandleException(() =>
            {
                var id = Convert.ToString(paramList[0]);
                // Convert.ToBoolean accepts a JSON true or false, and also the strings "True" or
                // "false" in any letter case. A string such as "yes" throws FormatException.
                var id1 = Convert.ToBoolean(paramList[1]);
                var id2 = Convert.ToInt32(paramList[2]);
                return _invAdjustmentsService.NavigateDocumentAdjustments(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetNumberPartFromCreatedLotNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var id = Convert.ToString(paramList[0]);
                // Json.NET hands JSON numbers to an ArrayList as long or double, so
                // Convert.ToInt32 narrows them. For example, 7 stays 7, 7.5 rounds to 8, and
                // 3000000000 throws OverflowException.
                var id1 = Convert.ToInt32(paramList[1]);
                return _invAdjustmentsService.GetNumberPartFromCreatedLotNumber(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetLatestNextLotNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var id = Convert.ToString(paramList[0]);
                // Both slots are read as strings, so a numeric value is passed on as its text; for
                // example, 42 becomes "42".
                var id1 = Convert.ToString(paramList[1]);
                return _invAdjustmentsService.GetLatestNextLotNumber(id, id1);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvAdjustmentsDetails(string id, int id1, bool id2)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustmentsDetails(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage GetEmployeesPinNo(string empNumber)
        {
            return HandleException(() => _invAdjustmentsService.GetEmployeesPinNo(empNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetEmpNameByEmpNumber(string empNumber)
        {
            return HandleException(() => _invAdjustmentsService.GetEmpNameByEmpNumber(empNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetInvSelectedApproverUserName(string docNumber)
        {
            return HandleException(() => _invAdjustmentsService.GetInvSelectedApproverUserName(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetJournalIdFromCode(string docNumber)
        {
            return HandleException(() => _invAdjustmentsService.GetJournalIdFromCode(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetCompanyData()
        {
            return HandleException(() => _invAdjustmentsService.GetCompanyData());
        }

        [HttpGet]
        public HttpResponseMessage GetEmpItemBudgetDT(string empNumber, string part, string barcode, DateTime date)
        {
            return HandleException(() => _invAdjustmentsService.GetEmpItemBudgetDT(empNumber, part, barcode, date));
        }

        /// <summary>
        /// The date is bound from the query string like the others, and a client must send it under
        /// the name _date, with the underscore.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesPriceDataForAdjustment(string part, string transactionType, DateTime _date, string vendName)
        {
            return HandleException(() => _invAdjustmentsService.GetSalesPriceDataForAdjustment(part, transactionType, _date, vendName));
        }

        [HttpGet]
        public HttpResponseMessage GetApproverEmailAddress(string userName)
        {
            return HandleException(() => _invAdjustmentsService.GetApproverEmailAddress(userName));
        }

        /// <summary>
        /// Takes five query values, two of them named location and toLocation, and none of them is
        /// checked here.
        /// </summary>
        public HttpResponseMessage GetInvAdjustmentsGridData(string id, int id1, bool id2, string location, string toLocation)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustmentsGridData(id, id1, id2, location, toLocation));
        }

        [HttpPost]
        public HttpResponseMessage UpdateOrderDocPBitClearedOff(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null first slot yields an empty string here, which is passed on unchanged.
                var documentID = Convert.ToString(paramList[0]);
                return _invAdjustmentsService.UpdateOrderDocPBitClearedOff(documentID);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvIntReqDoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var intRequisitionId = Convert.ToString(paramList[0]);
                return _invAdjustmentsService.UpdateInvIntReqDoc(intRequisitionId);
            });
        }

        [HttpPost]
        public HttpResponseMessage uFillInvAdjustBranchTransferOrderData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Two string slots are forwarded in order, and neither is checked for empty text.
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _invAdjustmentsService.uFillInvAdjustBranchTransferOrderData(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage uFillInvAdjustInvData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 must convert to an integer. A string like "12" parses, while "12a" throws
                // FormatException inside the delegate.
                int id = Convert.ToInt32(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _invAdjustmentsService.uFillInvAdjustInvData(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage uFillInvAdjustInvIssReqDocDTBinData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                int id = Convert.ToInt32(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                return _invAdjustmentsService.uFillInvAdjustInvIssReqDocDTBinData(id, id1);
            });
        }

        /// <summary>
        /// Slot 0 is an integer and slots 1 and 2 are strings, in that order. Swapping the two
        /// string slots in a client still converts without error, so the service receives them in
        /// the wrong roles.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage uFillInvAdjustStockCountData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                int id = Convert.ToInt32(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                string id2 = Convert.ToString(paramList[2]);
                return _invAdjustmentsService.uFillInvAdjustStockCountData(id, id1, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage uFillInvAdjustStockCountSerialData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                int id = Convert.ToInt32(paramList[0]);
                // Slot 1 carries a list of InvAdjustmentsDocEntity. The client may send a nested
                // JSON array or a string holding JSON; either way, Convert.ToString yields JSON
                // text that is then parsed into an ObservableCollection.
                var id1 = JsonConvert.DeserializeObject<ObservableCollection<InvAdjustmentsDocEntity>>(Convert.ToString(paramList[1]));
                return _invAdjustmentsService.uFillInvAdjustStockCountSerialData(id, id1);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertIRApprovalTrackingDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The six positional slots map in order to the service's six parameters. Only slot
                // 2 is numeric and only slot 5 is a date.
                string id = Convert.ToString(paramList[0]);
                string id1 = Convert.ToString(paramList[1]);
                // A JSON number such as 12.5 arrives as a double and becomes 12.5m, while a string
                // is parsed with the server's current culture.
                decimal id2 = Convert.ToDecimal(paramList[2]);
                string id3 = Convert.ToString(paramList[3]);
                string id4 = Convert.ToString(paramList[4]);
                // Json.NET may already have turned an ISO date string into a DateTime, which
                // passes through as is. Any other string is parsed with the current culture.
                DateTime id5 = Convert.ToDateTime(paramList[5]);
                return _invAdjustmentsService.InsertIRApprovalTrackingDT(id, id1, id2, id3, id4, id5);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocDTSerialDataInvAdjustments(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string id = Convert.ToString(paramList[0]);
                // Slots 1 and 2 are both integers, so sending them in swapped order still converts
                // and reaches the service without error.
                var id1 = Convert.ToInt32(paramList[1]);
                var id2 = Convert.ToInt32(paramList[2]);
                return _invAdjustmentsService.GetOrderDocDTSerialDataInvAdjustments(id, id1, id2);
            });
        }

        [HttpGet]
        public HttpResponseMessage AllowProfitCenterAllocInvAdjustments(string id)
        {
            return HandleException(() => _invAdjustmentsService.AllowProfitCenterAllocInvAdjustments(id));
        }

        public HttpResponseMessage GetInvAdjustmentsInvExtData(string id, string id1)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustmentsInvExtData(id, id1));
        }

        /// <summary>
        /// The adjustment document type is bound from the query string as an enum, either by member
        /// name or by numeric value.
        /// </summary>
        public HttpResponseMessage GetInvAdjDetails(string id, string id1, string id2, string toLocation, string unit, string empNumber, mEnums.PL_AdjustmentDocType pL_AdjustmentDocType)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjDetails(id, id1, id2, toLocation, unit, empNumber, pL_AdjustmentDocType));
        }

        public HttpResponseMessage GetInvAdjustmentsSerialTypeData(string id)
        {
            return HandleException(() => _invAdjustmentsService.GetInvAdjustmentsSerialTypeData(id));
        }

        [HttpPost]
        public HttpResponseMessage FileRecordInvAdjIntReq(ArrayList paramList)
        {
            // The first slot is converted to JSON text and deserialized into
            // InvAdjustmentsHelperEntity before the service files the record.
            return HandleException(() => _invAdjustmentsService.FileRecordInvAdjIntReq(JsonConvert.DeserializeObject<InvAdjustmentsHelperEntity>(Convert.ToString(paramList[0]))));
        }
        [HttpPost]
        public HttpResponseMessage FileRecordInvAdjIssReq(ArrayList paramList)
        {
            return HandleException(() => _invAdjustmentsService.FileRecordInvAdjIssReq(JsonConvert.DeserializeObject<InvAdjustmentsHelperEntity>(Convert.ToString(paramList[0]))));
        }
        [HttpPost]
        public HttpResponseMessage FileRecordInvAdjAdjustments(ArrayList paramList)
        {
            var invAdjustmentsHelperEntity = JsonConvert.DeserializeObject<InvAdjustmentsHelperEntity>(Convert.ToString(paramList[0]));
            return HandleException(() => _invAdjustmentsService.FileRecordInvAdjAdjustments(invAdjustmentsHelperEntity));
        }

        [HttpPost]
        public HttpResponseMessage FileRecordInvBranchTransferOrder(ArrayList paramList)
        {
            // Uses the same helper entity as the other file actions. A first slot that is not
            // valid JSON for that entity makes JsonConvert throw.
            return HandleException(() => _invAdjustmentsService.FileRecordInvBranchTransferOrder(JsonConvert.DeserializeObject<InvAdjustmentsHelperEntity>(Convert.ToString(paramList[0]))));
        }

        [HttpPost]
        public HttpResponseMessage UpdateInvTrfOrdDoc(ArrayList paramList)
        {
            // Needs at least three slots, and a fourth or later slot is ignored.
            return HandleException(() => _invAdjustmentsService.UpdateInvTrfOrdDoc(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2])));
        }

        [HttpPost]
        public HttpResponseMessage RemoveInvIntReqDoc(ArrayList paramList)
        {
            // Only the first two slots are read, and any extra slots are ignored.
            return HandleException(() => _invAdjustmentsService.RemoveInvIntReqDoc(Convert.ToString(paramList[0]), Convert.ToString(paramList[1])));
        }

        [HttpGet]
        public HttpResponseMessage GetInvDocJournalData(string id)
        {
            // As in the other single-argument GET actions, id is taken from the query string or
            // route and passed through without checks.
            return HandleException(() => _invAdjustmentsService.GetInvDocJournalData(id));
        }

        [HttpGet]
        public HttpResponseMessage CheckInventoryItemExistCount(string id)
        {
            return HandleException(() => _invAdjustmentsService.CheckInventoryItemExistCount(id));
        }

        [HttpGet]
        public HttpResponseMessage GetInvTrfOrdDocForUserName(string id)
        {
            return HandleException(() => _invAdjustmentsService.GetInvTrfOrdDocForUserName(id));
        }
    }
}
