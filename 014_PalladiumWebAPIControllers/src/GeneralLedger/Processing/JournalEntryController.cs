/*
 * Serves general-ledger journal entry operations as Web API actions, and each action passes
 * straight through to one JournalEntryService method. GET actions take simple values bound from
 * the query string. Most POST actions take an untyped ArrayList and rebuild typed arguments from
 * it by position, using Convert calls or by parsing one element as JSON into an entity or
 * collection. Each action hands a lambda to the inherited HandleException and returns the
 * HttpResponseMessage it gives back. The service's result goes to HandleException unchanged. The
 * only state the actions share is the service instance created in the constructor.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.CommonEntity.GAAP;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.ObjectModel;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    /// <summary>
    /// The base type is written out in full because both System.Web.Http and
    /// Palladium.WebAPI.Controllers.Common are imported, and a bare ApiController would be
    /// ambiguous between them.
    /// </summary>
    public class JournalEntryController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region "Global Declaration"
        /// <summary>
        /// Every action delegates to this service. It is assigned once in the constructor and never
        /// reassigned, so the lambdas below can use it without a null check.
        /// </summary>
        JournalEntryService _journalEntryService;
        public JournalEntryController()
        {
            // Created directly rather than passed in, so the controller is tied to the concrete
            // JournalEntryService. Under Web API's default activation a controller instance
            // handles one request, so each request works with its own service object.
            _journalEntryService = new JournalEntryService();
        }
        #endregion

        #region "Function Defination"

        #region "Public Methods"
        //GetMaxJENumber
        [HttpGet]
        public HttpResponseMessage GetMaxJENumber()
        {
            // The lambda's result goes to the inherited HandleException, and that call's
            // HttpResponseMessage is what the client receives. Every action below uses the same
            // wrapping, so a change to response shape belongs in that base method, not in each
            // action.
            return HandleException(() =>
            {
                // Takes no input and adds no caching. Each request asks the service afresh, so the
                // value reflects the state at the time of the call.
                var response = _journalEntryService.GetMaxJENumber();
                return response;
            });
        }

        //GetDistinctPurchAcct
        [HttpGet]
        public HttpResponseMessage GetDistinctPurchAcct()
        {
            // Parameterless lookup. The service result is handed on unchanged, with no filtering
            // or shaping here.
            return HandleException(() =>
            {
                var response = _journalEntryService.GetDistinctPurchAcct();
                return response;
            });
        }

        //GetCoOptJournalDetails
        [HttpGet]
        public HttpResponseMessage GetCoOptJournalDetails()
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetCoOptJournalDetails();
                return response;
            });
        }

        //GetTenderTypeDetails
        [HttpGet]
        public HttpResponseMessage GetTenderTypeDetails()
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetTenderTypeDetails();
                return response;
            });
        }

        //GetTaxCodeForDefCBReceipts
        [HttpGet]
        public HttpResponseMessage GetTaxCodeForDefCBReceipts()
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetTaxCodeForDefCBReceipts();
                return response;
            });
        }

        //GetTopGAAPStoreSetupDetails
        [HttpGet]
        public HttpResponseMessage GetTopGAAPStoreSetupDetails()
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetTopGAAPStoreSetupDetails();
                return response;
            });
        }

        //GetDistinctSalesAcct
        [HttpGet]
        public HttpResponseMessage GetDistinctSalesAcct()
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetDistinctSalesAcct();
                return response;
            });
        }

        //GetNextGLANumber
        [HttpGet]
        public HttpResponseMessage GetNextGLANumber()
        {
            // Like GetMaxJENumber, this action keeps nothing between calls. Each request gets
            // whatever the service returns at that moment.
            return HandleException(() =>
            {
                var response = _journalEntryService.GetNextGLANumber();
                return response;
            });
        }

        //GetMinMaxJEDocID
        [HttpGet]
        public HttpResponseMessage GetMinMaxJEDocID(string docNumber, bool isPrev)
        {
            // Both values are bound from the query string. isPrev is a non-nullable bool, so it is
            // passed as a real true or false and never as null.
            return HandleException(() =>
            {
                var response = _journalEntryService.GetMinMaxJEDocID(docNumber, isPrev);
                return response;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproverUserName(string docNumber)
        {
            // The lambda here is in expression form, with the same effect as the block form used
            // elsewhere: the service result goes straight to HandleException.
            return HandleException(() => _journalEntryService.GetApproverUserName(docNumber));
        }

        [HttpGet]
        public HttpResponseMessage GetDataForNotificationForJE(string docNumber)
        {
            return HandleException(() => _journalEntryService.GetDataForNotificationForJE(docNumber));
        }

        /// <summary>
        /// Although named Get, this action is POST because its three arguments come from the body
        /// list rather than the query string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDataJournalEntryDocApprovalPendingDTApplied(ArrayList paramList)
        {
            // Body list layout: index 0 and 1 are strings, index 2 is an int. Convert.ToString of
            // a null element gives an empty string and Convert.ToInt32 of null gives 0, so missing
            // values reach the service as defaults. A list shorter than three elements throws
            // ArgumentOutOfRangeException inside the lambda, before the service is called.
            return HandleException(() => _journalEntryService.GetDataJournalEntryDocApprovalPendingDTApplied(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToInt32(paramList[2])));
        }

        [HttpPost]
        public HttpResponseMessage SaveRecordApproval(ArrayList paramList)
        {
            // Twelve positional values, indices 0 to 11, map to the service signature in order.
            // Strings sit at 0, 1, 2, 7 and 11; booleans at 3, 5 and 9; JSON text for an
            // ObservableCollection of JournalEntryEntity at 4; a decimal at 6; a long at 8; and a
            // date at 10. If two same-typed values are swapped in the client's list, both still
            // convert and reach the wrong parameters without error. A null at index 10 becomes
            // DateTime.MinValue.
            return HandleException(() => _journalEntryService.SaveRecordApproval(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2]), Convert.ToBoolean(paramList[3]),
                JsonConvert.DeserializeObject<ObservableCollection<JournalEntryEntity>>(Convert.ToString(paramList[4])), Convert.ToBoolean(paramList[5]), Convert.ToDecimal(paramList[6]), Convert.ToString(paramList[7]),
                Convert.ToInt64(paramList[8]), Convert.ToBoolean(paramList[9]), Convert.ToDateTime(paramList[10]), Convert.ToString(paramList[11])));
        }

        //GetJourIDByDocNumber
        [HttpGet]
        public HttpResponseMessage GetJourIDByDocNumber(string documentId)
        {
            // The query key is documentId even though the service method takes a document number.
            // Clients must send the value under the name documentId for Web API to bind it.
            return HandleException(() =>
            {
                var response = _journalEntryService.GetJourIDByDocNumber(documentId);
                return response;
            });
        }

        //GetVendTransDetails
        [HttpGet]
        public HttpResponseMessage GetVendTransDetails(string docNumber, long journalID, bool isVerify)
        {
            return HandleException(() =>
            {
                // Takes the same three query parameters as GetCustTransDetails below. The two
                // actions differ only in which service method they call.
                var response = _journalEntryService.GetVendTransDetails(docNumber, journalID, isVerify);
                return response;
            });
        }
        [HttpGet]
        public HttpResponseMessage GetCustTransDetails(string docNumber, long journalID, bool isVerify)
        {
            return HandleException(() =>
            {
                // Customer counterpart of GetVendTransDetails. It uses the same parameter names
                // and types, so a client can switch between them by changing only the action name.
                var response = _journalEntryService.GetCustTransDetails(docNumber, journalID, isVerify);
                return response;
            });
        }
        //GetJournalEntryDocREDetails
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocREDetails(string reName)
        {
            return HandleException(() =>
            {
                // Looks up by reName. GetJournalEntryDocREDT and DeleteJornalEntryDocREForReName
                // take the same key, so one reName value can drive all three calls.
                var response = _journalEntryService.GetJournalEntryDocREDetails(reName);
                return response;
            });
        }

        //GetJournalEntryDocREDetailsForJELoadApprovalDoc
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocREDetailsForJELoadApprovalDoc(string SQDocID)
        {
            return HandleException(() =>
            {
                // Keyed by SQDocID instead of reName. The parameter name is exactly the query key
                // clients must send.
                var response = _journalEntryService.GetJournalEntryDocREDetailsForJELoadApprovalDoc(SQDocID);
                return response;
            });
        }

        //GetJournalEntryDocREDT
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocREDT(string reName)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetJournalEntryDocREDT(reName);
                return response;
            });
        }

        //GetJournalEntryDocREDTLoadApprovalDoc
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocREDTLoadApprovalDoc(string SQDocID)
        {
            return HandleException(() =>
            {
                // GET twin of the POST action of the same name below. Both reach the same service
                // method with one string; this one reads it from the query string.
                var response = _journalEntryService.GetJournalEntryDocREDTLoadApprovalDoc(SQDocID);
                return response;
            });
        }

        //GetJournalEntryDocREDTLoadApprovalDoc
        [HttpPost]
        public HttpResponseMessage GetJournalEntryDocREDTLoadApprovalDoc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // POST form of the action above. The string comes from index 0 of the body list,
                // and Convert.ToString turns a null element into an empty string before the
                // service sees it. Web API tells the two overloads apart by HTTP verb.
                var response = _journalEntryService.GetJournalEntryDocREDTLoadApprovalDoc
                    (
                        Convert.ToString(paramList[0])
                    );
                return response;
            });
        }

        //GetUserDataForJE
        [HttpGet]
        public HttpResponseMessage GetUserDataForJE(string docNumber)
        {
            return HandleException(() =>
            {
                // Single query value docNumber. GetRequsitionUser and GetDataForNotificationForJE
                // take the same kind of key.
                var response = _journalEntryService.GetUserDataForJE(docNumber);
                return response;
            });
        }

        //UpdateJournal
        [HttpGet]
        public HttpResponseMessage UpdateJournal(long journalID, string comment, bool isReverse, DateTime reversingDate)
        {
            return HandleException(() =>
            {
                // reversingDate is parsed from query text, so its format must be one DateTime can
                // read. It is passed whether or not isReverse is set, and the controller does not
                // check the two against each other.
                var response = _journalEntryService.UpdateJournal(journalID, comment, isReverse, reversingDate);
                return response;
            });
        }

        //UpdatetblJournalEntryDocApprovalPending
        [HttpGet]
        public HttpResponseMessage UpdatetblJournalEntryDocApprovalPending(string SQDocID)
        {
            return HandleException(() =>
            {
                // SQDocID comes from the query string and is passed as is. Any change made by this
                // call is decided wholly by the service.
                var response = _journalEntryService.UpdatetblJournalEntryDocApprovalPending(SQDocID);
                return response;
            });
        }

        //GetGLNumberFromAccount
        [HttpGet]
        public HttpResponseMessage GetGLNumberFromAccount(string type)
        {
            return HandleException(() =>
            {
                // One string query value. The controller adds nothing to the service result.
                var response = _journalEntryService.GetGLNumberFromAccount(type);
                return response;
            });
        }

        //GetAccClassFromAccountsLY
        [HttpGet]
        public HttpResponseMessage GetAccClassFromAccountsLY(string glContraAmount)
        {
            return HandleException(() =>
            {
                // GetAccClassFromAccountsLY, GetAccClassFromAccounts and their ForGLContaAccount
                // variants all take one glContraAmount string, and each calls a differently named
                // service method.
                var response = _journalEntryService.GetAccClassFromAccountsLY(glContraAmount);
                return response;
            });
        }

        //JournalEntryDocDTDetailsForDocID
        [HttpGet]
        public HttpResponseMessage JournalEntryDocDTDetailsForDocID(string docNumber)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.JournalEntryDocDTDetailsForDocID(docNumber);
                return response;
            });
        }

        //SaveRecordApprovaltblApprovalsDocLimit
        [HttpGet]
        public HttpResponseMessage SaveRecordApprovaltblApprovalsDocLimit(string SqlGRoupId)
        {
            return HandleException(() =>
            {
                // SqlGRoupId arrives as a string from the query string and is not parsed as a
                // number here.
                var response = _journalEntryService.SaveRecordApprovaltblApprovalsDocLimit(SqlGRoupId);
                return response;
            });
        }

        //GetJournalEntryDocDetailsForDocID
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocDetailsForDocID(string docNumber)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetJournalEntryDocDetailsForDocID(docNumber);
                return response;
            });
        }

        //GetGLNumberCountFromAccountsDept
        [HttpGet]
        public HttpResponseMessage GetGLNumberCountFromAccountsDept(string intAccount, int intDept)
        {
            return HandleException(() =>
            {
                // The account is passed as text and the department as an int. Both travel in the
                // query string and keep this order in the service call.
                var response = _journalEntryService.GetGLNumberCountFromAccountsDept(intAccount, intDept);
                return response;
            });
        }

        //GetAccClassFromAccountsLYForGLContaAccount
        [HttpGet]
        public HttpResponseMessage GetAccClassFromAccountsLYForGLContaAccount(string glContraAmount)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetAccClassFromAccountsLYForGLContaAccount(glContraAmount);
                return response;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitDataJE(string docNumber, int groupId, int approverType)
        {
            return HandleException(() =>
            {
                // groupId comes before approverType here. UpdateApproverStatus reads approverType
                // at index 1 and groupId at index 2, so clients building both calls must not reuse
                // one order.
                var response = _journalEntryService.GetApprovalsDocLimitDataJE(docNumber, groupId, approverType);
                return response;
            });
        }

        //GetRequsitionUser
        [HttpGet]
        public HttpResponseMessage GetRequsitionUser(string docNumber)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetRequsitionUser(docNumber);
                return response;
            });
        }

        //GetPendingApprovelCount
        [HttpGet]
        public HttpResponseMessage GetPendingApprovelCount()
        {
            return HandleException(() =>
            {
                // No parameters; the count is whatever the service computes for the current
                // request.
                var response = _journalEntryService.GetPendingApprovelCount();
                return response;
            });
        }

        //JournalDocsListRefrshForm2Sales
        [HttpGet]
        public HttpResponseMessage JournalDocsListRefrshForm2Sales(bool IsCreditNote)
        {
            return HandleException(() =>
            {
                // IsCreditNote is the only input. The service alone decides which list each value
                // yields.
                var response = _journalEntryService.JournalDocsListRefrshForm2Sales(IsCreditNote);
                return response;
            });
        }

        //GetAccClassFromAccounts
        [HttpGet]
        public HttpResponseMessage GetAccClassFromAccounts(string glContraAmount)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetAccClassFromAccounts(glContraAmount);
                return response;
            });
        }

        //GetJournalEntryDocDTAppliedDetails
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocDTAppliedDetails(string docNumber, int lineNo)
        {
            return HandleException(() =>
            {
                // docNumber and lineNo are passed together from the query string. lineNo must be a
                // whole number to bind.
                var response = _journalEntryService.GetJournalEntryDocDTAppliedDetails(docNumber, lineNo);
                return response;
            });
        }

        //InserttblJournalEntryDocApprovalPending
        [HttpGet]
        public HttpResponseMessage InserttblJournalEntryDocApprovalPending(string SQstrReqQuoteDocID, string SQstrNewPODocID, decimal SQdecDocTotalIncl, string SQstrDocCreatorUsername, string SQstrApproverUsername, DateTime SQdteDocCreationDate, DateTime SQdteDateofApproval, string SQstrDeclineReasonCodeText, bool SQblnShowStatus)
        {
            return HandleException(() =>
            {
                // Nine query values are bound and passed in the same order. A decimal and two
                // DateTimes are parsed from URI text, so clients must format them in a way those
                // types accept.
                var response = _journalEntryService.InserttblJournalEntryDocApprovalPending(SQstrReqQuoteDocID, SQstrNewPODocID, SQdecDocTotalIncl, SQstrDocCreatorUsername, SQstrApproverUsername, SQdteDocCreationDate, SQdteDateofApproval, SQstrDeclineReasonCodeText, SQblnShowStatus);
                return response;
            });
        }

        //GetAccClassFromAccountsForGLContaAccount
        [HttpGet]
        public HttpResponseMessage GetAccClassFromAccountsForGLContaAccount(string glContraAmount)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetAccClassFromAccountsForGLContaAccount(glContraAmount);
                return response;
            });
        }

        //GetVendorDataByVendors
        [HttpGet]
        public HttpResponseMessage GetVendorDataByVendors(string vendor)
        {
            return HandleException(() =>
            {
                // Single vendor string from the query. GetCustomerDataByCustomers below mirrors
                // this for customers.
                var response = _journalEntryService.GetVendorDataByVendors(vendor);
                return response;
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerDataByCustomers(string customer)
        {
            return HandleException(() =>
            {
                var response = _journalEntryService.GetCustomerDataByCustomers(customer);
                return response;
            });
        }

        //GetJournalEntryDocDTData
        [HttpGet]
        public HttpResponseMessage GetJournalEntryDocDTData(string DocID)
        {
            return HandleException(() =>
            {
                // The parameter is named DocID, and clients must use that exact key.
                var response = _journalEntryService.GetJournalEntryDocDTData(DocID);
                return response;
            });
        }

        //GetGLNumberCountFromAccounts
        [HttpGet]
        public HttpResponseMessage GetGLNumberCountFromAccounts(string intAccount)
        {
            return HandleException(() =>
            {
                // Account-only form of GetGLNumberCountFromAccountsDept, with no department value.
                var response = _journalEntryService.GetGLNumberCountFromAccounts(intAccount);
                return response;
            });
        }

        //DeleteJornalEntryDocREForReName
        [HttpPost]
        public HttpResponseMessage DeleteJornalEntryDocREForReName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads the same reName used by the GET lookups, but from index 0 of the POST
                // list. An empty list throws before the service is reached, so no delete is
                // attempted.
                string reName = Convert.ToString(paramList[0]);
                var response = _journalEntryService.DeleteJornalEntryDocREForReName
                                (
                                    reName
                                );
                return response;
            });
        }

        //UpdateApproverStatus
        [HttpPost]
        public HttpResponseMessage UpdateApproverStatus(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout is index 0 document id text, index 1 approverType, index 2 groupId, index
                // 3 GroupSequence. Both ints go through Convert.ToInt32, so numeric text like "7"
                // is accepted, while "7.0" as text throws FormatException.
                string SQstrNewPODocID = Convert.ToString(paramList[0]);
                int approverType = Convert.ToInt32(paramList[1]);
                int groupId = Convert.ToInt32(paramList[2]);
                // GroupSequence stays text and is not parsed as a number here.
                string GroupSequence = Convert.ToString(paramList[3]);

                var response = _journalEntryService.UpdateApproverStatus(SQstrNewPODocID, approverType, groupId, GroupSequence);
                return response;
            });
        }

        //JournalEntryHelperEntitys
        [HttpPost]
        public HttpResponseMessage JournalEntryHelperEntitys(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 holds JSON for a JournalEntryHelperEntity. Convert.ToString gives its
                // text, and JsonConvert builds the entity from it; under Json.NET's default
                // settings, JSON properties with no matching member are ignored.
                JournalEntryHelperEntity jouernalEntryHelperEntity = JsonConvert.DeserializeObject<JournalEntryHelperEntity>(Convert.ToString(paramList[0]));
                var response = _journalEntryService.JournalEntryHelperEntitys
                                (
                                    jouernalEntryHelperEntity
                                );
                return response;
            });
        }

        //RecordJournalEntry
        [HttpPost]
        public HttpResponseMessage RecordJournalEntry(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Parses its payload exactly like JournalEntryHelperEntitys above. The two actions
                // take an identical payload and differ only in the service method they call.
                JournalEntryHelperEntity jouernalEntryHelperEntity = JsonConvert.DeserializeObject<JournalEntryHelperEntity>(Convert.ToString(paramList[0]));
                var response = _journalEntryService.RecordJournalEntry(jouernalEntryHelperEntity);
                return response;
            });
        }

        //DocumentSearch
        [HttpPost]
        public HttpResponseMessage DocumentSearch(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is JSON for a DocumentEntity. DocumentSave below parses its payload the
                // same way, so a search payload and a save payload share one shape.
                DocumentEntity documentEntity = JsonConvert.DeserializeObject<DocumentEntity>(Convert.ToString(paramList[0]));
                var response = _journalEntryService.DocumentSearch(documentEntity);
                return response;
            });
        }

        //DocumentDelete
        [HttpPost]
        public HttpResponseMessage DocumentDelete(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null at index 0 becomes ID 0 through Convert.ToInt64, so the service receives
                // 0 rather than an error. A floating value is rounded half to even: 41.5 becomes
                // 42 and 42.5 becomes 42.
                long ID = Convert.ToInt64(paramList[0]);
                var response = _journalEntryService.DocumentDelete
                                (ID);
                return response;
            });
        }

        //DocumentSave
        [HttpPost]
        public HttpResponseMessage DocumentSave(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same parsing as DocumentSearch. If the text is the JSON literal null,
                // DeserializeObject returns null and the service receives a null entity.
                DocumentEntity documentEntity = JsonConvert.DeserializeObject<DocumentEntity>(Convert.ToString(paramList[0]));
                var response = _journalEntryService.DocumentSave(documentEntity);
                return response;
            });
        }

        //GetCountFromAccountsDeptLY
        [HttpPost]
        public HttpResponseMessage GetCountFromAccountsDeptLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout is index 0 account text and index 1 department int.
                // GetCountFromAccountsDept below uses the identical layout, so the two differ only
                // in the service call.
                string account = Convert.ToString(paramList[0]);
                int dept = Convert.ToInt32(paramList[1]);
                var response = _journalEntryService.GetCountFromAccountsDeptLY
                                (
                                    account,
                                    dept
                                );
                return response;
            });
        }

        //GetCountFromAccountsDept
        [HttpPost]
        public HttpResponseMessage GetCountFromAccountsDept(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-value layout as GetCountFromAccountsDeptLY. A null at index 1 reaches
                // the service as department 0.
                string account = Convert.ToString(paramList[0]);
                int dept = Convert.ToInt32(paramList[1]);
                var response = _journalEntryService.GetCountFromAccountsDept(account, dept);
                return response;
            });
        }

        //GetCountFromAccounts
        [HttpPost]
        public HttpResponseMessage GetCountFromAccounts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read; any further elements in the list are ignored.
                string account = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetCountFromAccounts
                                (
                                    account
                                );
                return response;
            });
        }
        //GetCountFromVendors
        [HttpPost]
        public HttpResponseMessage GetCountFromVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Vendor text from index 0; a null element becomes an empty string.
                string vendor = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetCountFromVendors
                                (
                                    vendor
                                );
                return response;
            });
        }
        //GetCountFromCustomers
        [HttpPost]
        public HttpResponseMessage GetCountFromCustomers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Customer counterpart of GetCountFromVendors, with the same one-value layout.
                string customer = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetCountFromCustomers
                                (
                                    customer
                                );
                return response;
            });
        }

        //GetTaxNameFromVendorEx
        [HttpPost]
        public HttpResponseMessage GetTaxNameFromVendorEx(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Vendor text at index 0. GetTaxNameByVendor further down takes the same input but
                // calls a different service method.
                string vendor = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetTaxNameFromVendorEx(vendor);
                return response;
            });
        }

        //GetDescFromAccounts
        [HttpPost]
        public HttpResponseMessage GetDescFromAccounts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Account text at index 0; extra elements are ignored.
                string account = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetDescFromAccounts(account);
                return response;
            });
        }

        //GetTaxNameFromCustomerEx
        [HttpPost]
        public HttpResponseMessage GetTaxNameFromCustomerEx(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Customer text at index 0, mirroring GetTaxNameFromVendorEx.
                string customer = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetTaxNameFromCustomerEx(customer);
                return response;
            });
        }

        //GetJournalEntryDocData
        [HttpPost]
        public HttpResponseMessage GetJournalEntryDocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // docNumber at index 0. The GET action GetJournalEntryDocDetailsForDocID takes the
                // same kind of key from the query string instead.
                string docNumber = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetJournalEntryDocData(docNumber);
                return response;
            });
        }
        //GetTaxNameByVendor
        [HttpPost]
        public HttpResponseMessage GetTaxNameByVendor(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same input as GetTaxNameFromVendorEx, routed to GetTaxNameByVendor in the
                // service.
                string vendor = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetTaxNameByVendor(vendor);
                return response;
            });
        }

        //GetTaxCodeExtData
        [HttpPost]
        public HttpResponseMessage GetTaxCodeExtData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the tax name and index 1 the flag. Convert.ToBoolean(null) returns
                // false, and the text "true" or "false" parses, but the text "1" throws
                // FormatException while the number 1 gives true.
                string taxName = Convert.ToString(paramList[0]);
                bool blnConvertForeign = Convert.ToBoolean(paramList[1]);
                var response = _journalEntryService.GetTaxCodeExtData(taxName, blnConvertForeign);
                return response;
            });
        }
        //GetDataFromAccountsLY
        [HttpPost]
        public HttpResponseMessage GetDataFromAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Five values in a fixed order: index 0 blnSelected, 1 ShowAllDept, 2 Owner, 3
                // LimitGLTo, 4 docType. The two leading booleans convert the same way, so a client
                // that swaps them gets no error, only changed results.
                bool blnSelected = Convert.ToBoolean(paramList[0]);
                bool ShowAllDept = Convert.ToBoolean(paramList[1]);
                string Owner = Convert.ToString(paramList[2]);
                string LimitGLTo = Convert.ToString(paramList[3]);
                string docType = Convert.ToString(paramList[4]);

                var response = _journalEntryService.GetDataFromAccountsLY(blnSelected, ShowAllDept, Owner, LimitGLTo, docType);
                return response;
            });
        }

        [HttpPost]
        public HttpResponseMessage GetDataFromAccounts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same five-value layout as GetDataFromAccountsLY; only the service method
                // differs.
                bool blnSelected = Convert.ToBoolean(paramList[0]);
                bool ShowAllDept = Convert.ToBoolean(paramList[1]);
                string Owner = Convert.ToString(paramList[2]);
                string LimitGLTo = Convert.ToString(paramList[3]);
                string docType = Convert.ToString(paramList[4]);

                var response = _journalEntryService.GetDataFromAccounts(blnSelected, ShowAllDept, Owner, LimitGLTo, docType);
                return response;
            });
        }

        [HttpPost]
        public HttpResponseMessage GetDataFromAccountsLYForGLContaAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here the flag is at index 0 and owner at index 1, unlike GetDataFromAccounts,
                // where Owner sits at index 2. The layouts are not interchangeable.
                bool showAllDept = Convert.ToBoolean(paramList[0]);
                string owner = Convert.ToString(paramList[1]);

                var response = _journalEntryService.GetDataFromAccountsLYForGLContaAccount(showAllDept, owner);
                return response;
            });
        }
        [HttpPost]
        public HttpResponseMessage GetDataFromAccountsForGLContaAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-value layout as GetDataFromAccountsLYForGLContaAccount above.
                bool showAllDept = Convert.ToBoolean(paramList[0]);
                string owner = Convert.ToString(paramList[1]);

                var response = _journalEntryService.GetDataFromAccountsForGLContaAccount(showAllDept, owner);
                return response;
            });
        }


        //GetDataFromDepartments
        [HttpPost]
        public HttpResponseMessage GetDataFromDepartments(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // owner at index 0 and limitGLTo at index 1, both as text, passed in that order.
                string owner = Convert.ToString(paramList[0]);
                string limitGLTo = Convert.ToString(paramList[1]);
                var response = _journalEntryService.GetDataFromDepartments(owner, limitGLTo);
                return response;
            });
        }

        //GetTopFromTaxDef
        [HttpPost]
        public HttpResponseMessage GetTopFromTaxDef(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the account text; indices 1 and 2 are the two module ints passed as
                // moduleAP and moduleAR. A null in either becomes 0.
                string glContrAccount = Convert.ToString(paramList[0]);
                int moduleAP = Convert.ToInt32(paramList[1]);
                int moduleAR = Convert.ToInt32(paramList[2]);

                var response = _journalEntryService.GetTopFromTaxDef(glContrAccount, moduleAP, moduleAR);
                return response;
            });
        }

        //GetDataForPL_JournalEntryModules_AR
        [HttpPost]
        public HttpResponseMessage GetDataForPLJournalEntryModulesAR(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Customer text at index 0. The action name drops the underscores of the service
                // method it calls.
                string customer = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetDataForPL_JournalEntryModules_AR(customer);
                return response;
            });
        }
        //GetDataForPL_JournalEntryModules_AP
        [HttpPost]
        public HttpResponseMessage GetDataForPLJournalEntryModulesAP(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Vendor counterpart of the AR action above, with the same one-value layout.
                string vendor = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetDataForPL_JournalEntryModules_AP(vendor);
                return response;
            });
        }

        //SaveRecord
        [HttpPost]
        public HttpResponseMessage SaveRecord(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Seven values whose types at each index match the first seven of
                // SaveRecordApproval: string, string, string, bool, JSON collection, bool,
                // decimal. One client builder can fill both layouts up to index 6.
                string glrDocID = Convert.ToString(paramList[0]);
                string userName = Convert.ToString(paramList[1]);
                string storeCode = Convert.ToString(paramList[2]);
                bool blnDMLJournalActive = Convert.ToBoolean(paramList[3]);
                // If the text at index 4 is the JSON literal null, DeserializeObject returns null
                // and the service receives a null collection.
                ObservableCollection<JournalEntryEntity> JournalEntryODCollection =
                    JsonConvert.DeserializeObject<ObservableCollection<JournalEntryEntity>>(Convert.ToString(paramList[4]));
                bool isVoid = Convert.ToBoolean(paramList[5]);
                // A null at index 6 gives 0m. Numeric text like "1.25" is parsed using the current
                // culture's number format.
                decimal defPriToCashExchangeRateJE = Convert.ToDecimal(paramList[6]);

                var response = _journalEntryService.SaveRecord
                                (
                                    glrDocID,
                                    userName,
                                    storeCode,
                                    blnDMLJournalActive,
                                    JournalEntryODCollection, isVoid,
                                    defPriToCashExchangeRateJE
                                );
                return response;
            });
        }

        //GetTaxCodeExtDataList
        [HttpPost]
        public HttpResponseMessage GetTaxCodeExtDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-value layout and flag conversion as GetTaxCodeExtData, but it calls the
                // list-returning service method.
                string taxName = Convert.ToString(paramList[0]);
                bool blnConvertForeign = Convert.ToBoolean(paramList[1]);
                var response = _journalEntryService.GetTaxCodeExtDataList(taxName, blnConvertForeign);
                return response;
            });
        }

        //GetTaxDefData
        [HttpPost]
        public HttpResponseMessage GetTaxDefData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // taxAuth and taxGroup go through Convert.ToInt32: text "3" parses, text "3.0"
                // throws FormatException, and a floating 2.5 rounds to 2. taxCode stays text.
                int taxAuth = Convert.ToInt32(paramList[0]);
                int taxGroup = Convert.ToInt32(paramList[1]);
                string taxCode = Convert.ToString(paramList[2]);
                var response = _journalEntryService.GetTaxDefData(taxAuth, taxGroup, taxCode);
                return response;
            });
        }

        //GetAccountsData
        [HttpPost]
        public HttpResponseMessage GetAccountsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // GL_Number text at index 0. GetAccountsLYData below takes the same input for its
                // own service call.
                string GL_Number = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetAccountsData(GL_Number);
                return response;
            });
        }
        //GetAccountsLYData
        [HttpPost]
        public HttpResponseMessage GetAccountsLYData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same one-value layout as GetAccountsData.
                string GL_Number = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetAccountsLYData(GL_Number);
                return response;
            });
        }
        //GetTaxNameByCustomer
        [HttpPost]
        public HttpResponseMessage GetTaxNameByCustomer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Customer counterpart of GetTaxNameByVendor.
                string customer = Convert.ToString(paramList[0]);
                var response = _journalEntryService.GetTaxNameByCustomer(customer);
                return response;
            });
        }
        //GetGLEntryDocData
        [HttpPost]
        public HttpResponseMessage GetGLEntryDocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses paramList[0].ToString() rather than Convert.ToString. A null element
                // therefore throws NullReferenceException here instead of becoming an empty
                // string, and the next two actions do the same.
                return _journalEntryService.GetGLEntryDocData(paramList[0].ToString());
            });
        }


        //GetJournalEntryApproverListbyDocNumber
        [HttpPost]
        public HttpResponseMessage GetJournalEntryApproverListbyDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Document number from index 0, read with ToString as above.
                return _journalEntryService.GetJournalEntryApproverListbyDocNumber(paramList[0].ToString());
            });
        }
        //GetJournalEntryApprovalsDocLimitDetailsbyDocNumber
        [HttpPost]
        public HttpResponseMessage GetJournalEntryApprovalsDocLimitDetailsbyDocNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same index-0 read as the two actions above; only the service method differs.
                return _journalEntryService.GetJournalEntryApprovalsDocLimitDetailsbyDocNumber(paramList[0].ToString());
            });
        }

        #endregion
        #endregion

        #region "Approval Functions"
        //SendConsecutiveNotificationToApproverJournalEntry
        [HttpPost]
        public HttpResponseMessage SendConsecutiveNotificationToApproverJournalEntry(JENotificationData jeNotificationData)
        {
            return HandleException(() =>
            {
                // Takes a typed JENotificationData body that Web API's formatter builds, so there
                // is no positional conversion. The other approval actions in this region also take
                // typed bodies.
                var response = _journalEntryService.SendConsecutiveNotificationToApproverJournalEntry(jeNotificationData);
                return response;
            });
        }

        //SendNotificationToCreatorJournalEntry
        [HttpPost]
        public HttpResponseMessage SendNotificationToCreatorJournalEntry(JENotificationData jeNotificationData)
        {
            return HandleException(() =>
            {
                // Same JENotificationData body as the consecutive-notification action, passed to a
                // different service method.
                var response = _journalEntryService.SendNotificationToCreatorJournalEntry(jeNotificationData);
                return response;
            });
        }

        //UpdateApproverStatusJournalEntry
        [HttpPost]
        public HttpResponseMessage UpdateApproverStatusJournalEntry(JEApprovalsUserTracking jeApprovalsUserTracking)
        {
            return HandleException(() =>
            {
                // The whole JEApprovalsUserTracking body is passed on; the controller reads none
                // of its fields.
                var response = _journalEntryService.UpdateApproverStatusJournalEntry(jeApprovalsUserTracking);
                return response;
            });
        }

        [HttpPost]
        public HttpResponseMessage JournalEntryApproveNotificationRaise(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            return HandleException(() =>
            {
                // The AuthorizeApproveRejectEntity body goes straight to the service, and its
                // result is returned through HandleException.
                var response = _journalEntryService.JournalEntryApproveNotificationRaise(authorizeApproveRejectEntity);
                return response;
            });
        }

        [HttpPost]
        public HttpResponseMessage DeclineJournalEntryRequest(ApproveRejectJETrackingEntity approveRejectCNTrackingEntity)
        {
            return HandleException(() =>
            {
                // The parameter name says CN, but its type is ApproveRejectJETrackingEntity. Only
                // the type matters for binding the body, so renaming the parameter would not
                // affect clients.
                var response = _journalEntryService.DeclineJournalEntryRequest(approveRejectCNTrackingEntity);
                return response;
            });
        }
        #endregion
    }
}
