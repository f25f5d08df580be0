using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.CommonEntity;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web.Http;
using NorreLio.Obberen.Common;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Linq;
using NorreLio.Obberen.Common.Tax;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    /// <summary>
    /// This class contains business rule services used by POS Drawer
    /// </summary>
    public class POSDashboardController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Every action delegates to this one service instance, and it is set in both constructors.
        /// It is read-only, so it cannot be swapped after construction.
        /// </summary>
        private readonly POSDashboardService _posDashboardService;
        public POSDashboardController()
        {
            this._posDashboardService = new POSDashboardService();
        }

        /// <summary>
        /// Method to instance POSDashboardService with explicit connection string
        /// </summary>
        /// <param name="connectionString">connection string</param>
        public POSDashboardController(string connectionString)
        {
            // A null or empty connection string falls back to the parameterless service, so this
            // constructor never builds a service from an empty connection string.
            if (!String.IsNullOrEmpty(connectionString))
            {
                _posDashboardService = new POSDashboardService(connectionString);
            }
            else
                _posDashboardService = new POSDashboardService();
        }

        /// <summary>
        /// This method is used to fetch POSDrawerStatusBySessionID
        /// </summary>
        /// <param name="uidSessionID"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSDrawerStatusBySessionID(string uidSessionID)
        {
            // The drawer status comes back as an int. This action adds no mapping or range check
            // of its own.
            return HandleException<int>(() =>
            {
                return this._posDashboardService.GetPOSDrawerStatusBySessionID(uidSessionID);
            });
        }

        /// <summary>
        /// This method is used to GetPOSInventoryData
        /// </summary>
        /// <param name="part"></param>
        /// <param name="barCode"></param>
        /// <param name="priceList"></param>
        /// <param name="docNumber"></param>
        /// <param name="date"></param>
        /// <param name="calcInvLevel"></param>
        /// <param name="calcLPP"></param>
        /// <param name="location"></param>
        /// <param name="transactionType"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSInventoryData(string part, string barCode, string priceList, string docNumber, DateTime date, int calcInvLevel, int calcLPP, string location, string transactionType, string unit)
        {
            return HandleException<InvEntity>(() =>
            {
                // All ten lookup inputs are forwarded positionally, in the same order the action
                // declares them.
                return this._posDashboardService.GetPOSInventoryData(part, barCode, priceList, docNumber, date, calcInvLevel, calcLPP, location, transactionType, unit);
            });
        }

        /// <summary>
        /// This method is used to GetPriceListByDocDate
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="priceList"></param>
        /// <param name="docDate"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPriceListByDocDate(string partNumber, string priceList, DateTime docDate)
        {
            return HandleException<IEnumerable<PriceListByStartEndDateEntity>>(() =>
            {
                // partNumber, priceList and docDate are forwarded in that order.
                return this._posDashboardService.GetPriceListByDocDate(partNumber, priceList, docDate);
            });
        }

        /// <summary>
        /// This method is used to get FetchInvLocation
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage FetchInvLocation(string partNumber, string location)
        {
            return HandleException<string>(() =>
            {
                // partNumber and location are forwarded in that order.
                return this._posDashboardService.FetchInvLocation(partNumber, location);
            });
        }
        /// <summary>
        /// GetCustomerForCreditCheck
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustomerForCreditCheck(string customerName)
        {
            return HandleException<CustomerEntity>(() =>
            {
                // customerName is forwarded unchanged.
                return this._posDashboardService.GetCustomerForCreditCheck(customerName);
            });
        }

        /// <summary>
        /// This method is used to GetInvoiceDoc
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetInvoiceDoc(string docNumber)
        {
            return HandleException<InvoiceDocEntity>(() =>
            {
                return this._posDashboardService.GetInvoiceDoc(docNumber);
            });
        }

        /// <summary>
        /// This method is used to get all currencies
        /// </summary>
        /// <returns></returns>

        [HttpGet]
        public HttpResponseMessage GetAllCurrencies()
        {
            return HandleException<IEnumerable<CurrencyEntity>>(() =>
            {
                return this._posDashboardService.GetAllCurrencies();
            });
        }

        /// <summary>
        /// this method is used to get  FetchInvLocationDesc
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage FetchInvLocationDesc(string location)
        {
            return HandleException<string>(() =>
            {
                // Only the location code is passed.
                return this._posDashboardService.FetchInvLocationDesc(location);
            });
        }

        /// <summary>
        /// This method is used to get GetInventoryItemCodes
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetInventoryItemCodes()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return this._posDashboardService.GetInventoryItemCodes();
            });
        }

        /// <summary>
        /// This method is used to GetChangeUsers
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSChangeUsers()
        {
            return HandleException<List<string>>(() =>
            {
                return this._posDashboardService.GetPOSChangeUsers();
            });
        }

        /// <summary>
        /// This method is used to fetch RePrint details
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetReceiptAmountDetails(string docNumber)
        {
            return HandleException<ReceiptAmountDetailsEntity>(() =>
            {
                return this._posDashboardService.GetReceiptAmountDetails(docNumber);
            });
        }

        /// <summary>
        /// UpdateNextDocNumberForTerminal
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateNextDocNumberForTerminal(SalesHelperEntity salesHelperEntity)
        {
            return HandleException<string>(() =>
            {
                // The entity is handed to the service, and the returned string is the response
                // value.
                return this._posDashboardService.UpdateNextDocNumberForTerminal(salesHelperEntity);
            });
        }

        /// <summary>
        /// this method is used to UpdateNextRCNumberForTerminal
        /// </summary>
        /// <param name="nextNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage UpdateNextRCNumberForTerminal(long nextNumber)
        {
            return HandleException<string>(() =>
            {
                // nextNumber is a long and is forwarded without a range check, so zero and
                // negative values reach the service.
                return this._posDashboardService.UpdateNextRCNumberForTerminal(nextNumber);
            });
        }

        /// <summary>
        /// This method is used to fetch GetAdvancePaymentValue
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetAdvancePaymentValue(string docNumber)
        {
            return HandleException<decimal>(() =>
            {
                return this._posDashboardService.GetAdvancePaymentValue(docNumber);
            });
        }

        /// <summary>
        /// This method is used to fetch CheckReceiptByDocumentNo
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage CheckDocumentReceiptIsAvailable(string docNumber)
        {
            return HandleException<bool>(() =>
            {
                return this._posDashboardService.CheckReceiptByDocumentNo(docNumber);
            });
        }

        /// <summary>
        /// This method is used to get POS Document is Synced or Not
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage CheckPOSDocumentSynced(string DocNumber)
        {
            return HandleException<bool>(() =>
            {
                return this._posDashboardService.CheckPOSDocumentSynced(DocNumber);
            });
        }

        /// <summary>
        /// This method is used to check whether the invoice or orde or quote is available with specific document number or not.
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage CheckDocumentIsAvailable(string DocNumber, bool isInvoice)
        {
            return HandleException<bool>(() =>
            {
                // isInvoice selects the document kind the service checks. This action adds no
                // logic of its own.
                return this._posDashboardService.CheckDocumentIsAvailable(DocNumber, isInvoice);
            });
        }

        /// <summary>
        /// This method is used to get Customer Transaction total receive amount by order doc id
        /// </summary>
        /// <param name="orderDocID"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustTransTotalRecAmount(string orderDocID)
        {
            return HandleException<decimal>(() =>
            {
                return this._posDashboardService.GetCustTransTotalRecAmount(orderDocID);
            });
        }

        /// <summary>
        /// This return product version
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetProductVersion()
        {
            return HandleException<int>(() =>
            {
                return this._posDashboardService.GetProductVersion();
            });
        }

        /// <summary>
        /// This method is used to get merge subject data download period setting value
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOfflinePOSServerDataDownloadPeriod()
        {
            return HandleException<int>(() =>
            {
                return this._posDashboardService.GetOfflinePOSServerDataDownloadPeriod();
            });
        }

        /// <summary>
        /// GetCustomerEmailOso
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustomerEmailOso(string customerName)
        {
            return HandleException<string>(() =>
            {
                // This is the order-side email lookup, by customerName.
                return this._posDashboardService.GetCustomerEmailOso(customerName);
            });
        }

        /// <summary>
        /// GetCustomerEmailInv
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustomerEmailInv(string customerName)
        {
            return HandleException<string>(() =>
            {
                // This is the invoice-side email lookup, by customerName.
                return this._posDashboardService.GetCustomerEmailInv(customerName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetFileInfo(string partNumber, int salesDocument, int salesInvoice)
        {
            return HandleException<IEnumerable<FileEntity>>(() =>
            {
                // salesDocument and salesInvoice are ints that are passed positionally after
                // partNumber.
                return this._posDashboardService.GetFileInfo(partNumber, salesDocument, salesInvoice);
            });
        }

        /// <summary>
        /// This method is used to fetch the dt data by doc number for SO replacement
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns>IEnumerable<InvoiceOrderDocDTSerialEntity></returns>
        [HttpGet]
        public HttpResponseMessage GetInvoiceDocDTSerialDataByPartNumber(string docNumber, string partNumber)
        {
            return HandleException<IEnumerable<InvoiceOrderDocDTSerialEntity>>(() =>
            {
                // docNumber and partNumber are forwarded in that order.
                return this._posDashboardService.GetInvoiceDocDTSerialDataByPartNumber(docNumber, partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultInvImages(DateTime? syncDate)
        {
            return HandleException<IEnumerable<InvImgEntity>>(() =>
            {
                // syncDate is nullable and is forwarded unchanged, including when it is null.
                return _posDashboardService.GetDefaultInvImages(syncDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage UpdatePOSDrawerUserName(string userName, string uidSessionID)
        {
            return HandleException<string>(() =>
            {
                // userName and uidSessionID go in that order, which matches the service call.
                return this._posDashboardService.UpdatePOSDrawerUserName(userName, uidSessionID);
            });
        }

        /// <summary>
        /// This method is used to IsInActiveLocation
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsInActiveLocation(string partNumber, string location)
        {
            return HandleException<bool>(() =>
            {
                // partNumber and location are forwarded in that order.
                return _posDashboardService.IsInActiveLocation(partNumber, location);
            });
        }

        /// <summary>
        /// SaveOfflineChangeUserData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SaveOfflineChangeUserData(string changeUserDT)
        {
            return HandleException<string>(() =>
            {
                // changeUserDT is passed as a raw string and not parsed here.
                return _posDashboardService.SaveOfflineChangeUserData(changeUserDT);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOfflineChangeData()
        {
            return HandleException<OfflineChangeUserEntity>(() =>
            {
                return _posDashboardService.GetOfflineChangeData();
            });
        }

        [HttpGet]
        public HttpResponseMessage IsUserAssignedInDrawer(string userName)
        {
            return HandleException<bool>(() =>
            {
                // userName is forwarded as given, with no trimming or case change.
                return _posDashboardService.IsUserAssignedInDrawer(userName);
            });
        }

        /// <summary>
        /// This method is used to fetch GetRePrintLastInvoiceDetails Data
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSRePrintLastInvoiceDetails(string docNumber)
        {
            return HandleException<RePrintLastInvoiceEntity>(() =>
            {
                return this._posDashboardService.GetPOSRePrintLastInvoiceDetails(docNumber);
            });
        }

        /// <summary>
        /// This method is used to check drawer session id is available
        /// </summary>
        /// <param name="sessionId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsDrawerSessionIdAvailable(string sessionId)
        {
            return HandleException<bool>(() =>
            {
                // sessionId is forwarded unchanged.
                return this._posDashboardService.IsDrawerSessionIdAvailable(sessionId);
            });
        }

        /// <summary>
        /// This method is used to check whether the invoice or orde or quote is open or not.
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsOpenDocument(string DocNumber)
        {
            return HandleException<bool>(() =>
            {
                // DocNumber is forwarded unchanged.
                return this._posDashboardService.IsOpenDocument(DocNumber);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's dt information
        /// </summary>
        /// <param name="custTransId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadCustTransDTData(long custTransId)
        {
            return HandleException<DataTable>(() =>
            {
                // custTransId is a long, forwarded without a range check.
                return this._posDashboardService.DownloadCustTransDTData(custTransId);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's custpay dt information
        /// </summary>
        /// <param name="custPayIds"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadCustPayData(string custPayIds)
        {
            return HandleException<DataTable>(() =>
            {
                // custPayIds is forwarded as a single string. Any list format is parsed by the
                // service, not here.
                return this._posDashboardService.DownloadCustPayData(custPayIds);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's journal dt information
        /// </summary>
        /// <param name="journalIds"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadJournalData(string journalIds)
        {
            return HandleException<DataTable>(() =>
            {
                // journalIds is one string that is passed through unchanged. This action does not
                // split or validate it.
                return this._posDashboardService.DownloadJournalData(journalIds);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's journale dt information
        /// </summary>
        /// <param name="journalIds"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadJournalEntData(string journalIds)
        {
            return HandleException<DataTable>(() =>
            {
                return this._posDashboardService.DownloadJournalEntData(journalIds);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's custTrans dt information
        /// </summary>
        /// <param name="DocNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadCustTransData(string DocNumber)
        {
            return HandleException<DataTable>(() =>
            {
                // DocNumber is forwarded unchanged.
                return this._posDashboardService.DownloadCustTransData(DocNumber);
            });
        }

        /// <summary>
        /// This method is used to download one doc number's dt information
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage DownloadOrderDocDtData(string docNumber)
        {
            return HandleException<DataTable>(() =>
            {
                // docNumber is forwarded unchanged.
                return this._posDashboardService.DownloadOrderDocDtData(docNumber);
            });
        }

        /// <summary>
        /// This method is used to get all the reservation data as datatable
        /// </summary>
        /// <param name="syncDate"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOpenLaybyForSync(DateTime? syncDate)
        {
            return HandleException<DataTable>(() =>
            {
                // A null syncDate is allowed and is passed to the service as null.
                return this._posDashboardService.GetLaybyForSync(syncDate);
            });
        }

        /// <summary>
        /// This method is used to get the journal id by doc number and doc type
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="salesDocType"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetJournalId(string docNumber, int salesDocType)
        {
            return HandleException<IEnumerable<JournalIdEntity>>(() =>
            {
                // salesDocType is a plain int, and it is not checked against an enum here.
                return this._posDashboardService.GetJournalId(docNumber, salesDocType);
            });
        }

        /// <summary>
        /// This method is used to get if there is any tenderType with this name
        /// </summary>
        /// <param name="tenderTypeName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsOpenCashDrawerTenderType(string tenderTypeName)
        {
            return HandleException<bool>(() =>
            {
                // The tender type name is forwarded unchanged.
                return this._posDashboardService.IsOpenCashDrawerTenderType(tenderTypeName);
            });
        }

        /// <summary>
        /// Processes SalesHelper details and process invoice, allocate, journal, tax and COGs
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage ProcessInvoice(SalesHelperEntity salesHelperEntity, bool isSync, bool isTerminal)
        {
            return HandleException<SalesHelperEntity>(() =>
            {
                // The isSync and isTerminal flags are passed to the service unchanged. Their
                // meaning and how they combine are decided only there.
                return _posDashboardService.ProcessInvoice(salesHelperEntity, isSync, isTerminal);
            });
        }

        /// <summary>
        /// This method is used to GetSalesPriceDataForUOM
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetSalesPriceDataForUOM(string partName, string transactionType)
        {
            return HandleException<List<SalesPricePOSEntity>>(() =>
            {
                // partName and transactionType are forwarded in that order.
                return this._posDashboardService.GetSalesPriceDataForUOM(partName, transactionType);
            });
        }

        /// <summary>
        /// This method is used to Delete layby
        /// </summary>
        /// <param name="documentNumber"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage DeleteExistingOpenLayby(string documentNumber)
        {
            return HandleException<string>(() =>
            {
                // documentNumber is passed as given. Whether the layby exists or is open is
                // decided by the service.
                return this._posDashboardService.DeleteExistingOpenLayby(documentNumber);
            });
        }

        /// <summary>
        /// this method is used to InsertCustTransData
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>

        [HttpPost]
        public HttpResponseMessage InsertCustTransData(DataTable dataTable)
        {
            return HandleException<int>(() =>
            {
                // The DataTable is forwarded whole. The int result comes from the service.
                return this._posDashboardService.InsertCustTransData(dataTable);
            });
        }

        /// <summary>
        /// this method is used to InsertCustPayData
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>

        [HttpPost]
        public HttpResponseMessage InsertCustPayData(DataTable dataTable)
        {
            return HandleException<int>(() =>
            {
                return this._posDashboardService.InsertCustPayData(dataTable);
            });
        }

        /// <summary>
        /// this method is used to InsertJornalData
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>

        [HttpPost]
        public HttpResponseMessage InsertJornalData(DataTable dataTable)
        {
            return HandleException<int>(() =>
            {
                return this._posDashboardService.InsertJornalData(dataTable);
            });
        }

        /// <summary>
        /// this method is used to InsertJornalEntData
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>

        [HttpPost]
        public HttpResponseMessage InsertJornalEntData(DataTable dataTable)
        {
            return HandleException<string>(() =>
            {
                return this._posDashboardService.InsertJornalEntData(dataTable);
            });
        }

        /// <summary>
        /// This method is used to insert InvLocation, InvMasterUom ,InvPart ,PriceListMaster ,PriceListDt ,TblAccounts , Customer, Currency from
        /// main server to local server
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SyncDefaultDataMainServerToLocalServer(DataTable dataTable)
        {
            return HandleException<string>(() =>
            {
                // One DataTable carries the sync payload, and this action imposes no schema on it.
                return this._posDashboardService.SyncDefaultDataMainServerToLocalServer(dataTable);
            });
        }

        /// <summary>
        /// This method is used to GetOrderDocIdByUid
        /// </summary>
        /// <param name="uId"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetOrderDocIdByUid(Guid uId)
        {
            return HandleException<string>(() =>
            {
                // The Guid is bound by Web API. The service returns the matching order document id
                // as a string.
                return this._posDashboardService.GetOrderDocIdByUid(uId);
            });
        }

        /// <summary>
        /// This method is used to UpdateLaybyBitClearedFlag
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateLaybyBitClearedFlag(string docNumber)
        {
            return HandleException<string>(() =>
            {
                // docNumber goes to the service unchanged.
                return this._posDashboardService.UpdateLaybyBitClearedFlag(docNumber);
            });
        }

        /// <summary>
        /// This method is used to insert POSDrsto db 
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage InsertPOSDrs(SalesHelperEntity salesHelperEntity)
        {
            return HandleException<bool>(() =>
            {
                // The whole entity is forwarded, and the bool result comes from the service.
                return this._posDashboardService.InsertPOSDrs(salesHelperEntity);
            });
        }

        /// <summary>
        /// This method is used to fetch POSUnsyncDocuments
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetPOSUnsyncDocuments()
        {
            return HandleException<IEnumerable<POSUnsyncDocumentsEntity>>(() =>
            {
                return this._posDashboardService.GetPOSUnsyncDocuments();
            });
        }

        /// <summary>
        /// This method is used to update offline ChangeUser DTSync Status
        /// </summary>
        /// <param name="status"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineChangeUserDTSyncStatus(int status, int id, string errorMessage)
        {
            return HandleException<string>(() =>
            {
                // The status, id and errorMessage are forwarded in that order, and errorMessage
                // may be null.
                return this._posDashboardService.UpdateOfflineChangeUserDTSyncStatus(status, id, errorMessage);
            });
        }

        /// <summary>
        /// This method is used to GetTblAccountsByFormDiscountType
        /// </summary>
        /// <param name="pL_TaxType"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetTblAccountsByFormDiscountType(modTxFunctions.PL_TaxType pL_TaxType)
        {
            return HandleException<DiscountEntity>(() =>
            {
                // The tax type enum from modTxFunctions picks the discount accounts. This action
                // forwards it unchanged.
                return this._posDashboardService.GetTblAccountsByFormDiscountType(pL_TaxType);
            });
        }

        /// <summary>
        /// This method is used to update update used user name ,used pc name, print email , print flag and email sent flag
        /// according to doc type 
        /// </summary>
        /// <param name="newsSubscribed"></param>
        /// <param name="emailId"></param>
        /// <param name="docNumber"></param>
        /// <param name="documentTypeEnum"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateDocumentsEmailDetails(string docNumber, string emailId, bool newsSubscribed,
            DocumentTypeEnum documentTypeEnum)
        {
            return HandleException<string>(() =>
            {
                // docNumber, emailId, newsSubscribed and documentTypeEnum are passed in the
                // service's order. That order differs from the parameter order of this action.
                return this._posDashboardService.UpdateDocumentsEmailDetails(docNumber, emailId, newsSubscribed, documentTypeEnum);
            });
        }

        /// <summary>
        /// This method is used to GetDocumentsEmailDetails
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="documentTypeEnum"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetDocumentsEmailDetails(string docNumber, DocumentTypeEnum documentTypeEnum)
        {
            return HandleException<DocumentsEmailDetails>(() =>
            {
                // docNumber and the document type select which email details are returned.
                return this._posDashboardService.GetDocumentsEmailDetails(docNumber, documentTypeEnum);
            });
        }

        /// <summary>
        /// This method is used to update InvoicePrint
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateInvoicePrint(string docNumber)
        {
            return HandleException<string>(() =>
            {
                // docNumber is forwarded to the invoice print update.
                return this._posDashboardService.UpdateInvoicePrint(docNumber);
            });
        }

        /// <summary>
        /// This method is used to update OrderPrint
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOrderPrint(string docNumber)
        {
            return HandleException<string>(() =>
            {
                // docNumber is forwarded to the order print update.
                return this._posDashboardService.UpdateOrderPrint(docNumber);
            });
        }

        /// <summary>
        /// This method is used to RecordLyby data
        /// </summary>
        /// <param name="salesHelper"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage RecordLayby(SalesHelperEntity salesHelper, bool isPOSSync)
        {
            return HandleException<SalesHelperEntity>(() =>
            {
                // isPOSSync goes straight to the service. This action does not change or default
                // it.
                return this._posDashboardService.RecordLyby(salesHelper, isPOSSync);
            });
        }

        /// <summary>
        /// This method is used to get serial data for document conversion
        /// </summary>
        /// <param name="documentNumber"></param>
        /// <param name="docLineNumber"></param>
        /// <returns>IEnumerable<OrderDocDTSerialEntity></returns>
        [HttpPost]
        public HttpResponseMessage GetOrderDocDTForConversion(string documentNumber, int docLineNumber)
        {
            return HandleException<IEnumerable<OrderDocDTSerialEntity>>(() =>
            {
                // docLineNumber is an int line index that is forwarded unchanged.
                return this._posDashboardService.GetOrderDocDTForConversion(documentNumber, docLineNumber);
            });
        }

        /// <summary>
        /// UpdateOfflineInvoiceDTSyncAttemptAndError
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="syncError"></param>
        /// <param name="syncErrorCode"></param>
        /// <param name="syncDocID"></param>
        /// <param name="syncErrorType"></param>
        /// <param name="requiredAdminAction"></param>
        /// <param name="displayErrorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineInvoiceDTSyncAttemptAndError(int Id, string syncError, int syncErrorCode, string syncDocID,
            int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            return HandleException<string>(() =>
            {
                // All seven values go to the service in the declared order. Reordering the
                // parameters here would silently swap the error fields.
                return this._posDashboardService.UpdateOfflineInvoiceDTSyncAttemptAndError(Id, syncError, syncErrorCode, syncDocID, syncErrorType, requiredAdminAction, displayErrorMessage);
            });
        }

        /// <summary>
        /// This method is used to UpdateOfflineOrderAndQuoteDTSyncAttemptAndError
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="syncError"></param>
        /// <param name="syncErrorCode"></param>
        /// <param name="syncDocID"></param>
        /// <param name="syncErrorType"></param>
        /// <param name="requiredAdminAction"></param>
        /// <param name="displayErrorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineOrderAndQuoteDTSyncAttemptAndError(int Id, string syncError, int syncErrorCode, string syncDocID,
            int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            return HandleException<string>(() =>
            {
                // The argument order mirrors the invoice variant so that the fields line up for
                // order and quote records.
                return this._posDashboardService.UpdateOfflineOrderAndQuoteDTSyncAttemptAndError(Id, syncError, syncErrorCode, syncDocID,
                    syncErrorType, requiredAdminAction, displayErrorMessage);
            });
        }

        /// <summary>
        /// UpdateOfflineReceiptsDTSyncError
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="syncError"></param>
        /// <param name="syncErrorCode"></param>
        /// <param name="syncDocID"></param>
        /// <param name="syncErrorType"></param>
        /// <param name="requiredAdminAction"></param>
        /// <param name="displayErrorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineReceiptsDTSyncError(int Id, string syncError, int syncErrorCode, string syncDocID,
            int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            return HandleException<string>(() =>
            {
                // The argument order matches the other offline sync-error updates.
                return this._posDashboardService.UpdateOfflineReceiptsDTSyncError(Id, syncError, syncErrorCode, syncDocID, syncErrorType,
                    requiredAdminAction, displayErrorMessage);
            });
        }

        /// <summary>
        /// UpdateOfflineCustomerDTSyncStatus
        /// </summary>
        /// <param name="status"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineCustomerDTSyncStatus(int status, int id, string errorMessage)
        {
            return HandleException<string>(() =>
            {
                // status, id and errorMessage are forwarded in that order.
                return this._posDashboardService.UpdateOfflineCustomerDTSyncStatus(status, id, errorMessage);
            });
        }

        /// <summary>
        /// UpdateOfflineReceiptsDTSyncStatus
        /// </summary>
        /// <param name="status"></param>
        /// <param name="id"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineReceiptsDTSyncStatus(int status, int id, string errorMessage)
        {
            return HandleException<string>(() =>
            {
                // status, id and errorMessage are forwarded in that order.
                return this._posDashboardService.UpdateOfflineReceiptsDTSyncStatus(status, id, errorMessage);
            });
        }

        /// <summary>
        /// This method is used to Order Process
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage RecordOrder(SalesHelperEntity salesHelperEntity)
        {
            return HandleException<SalesHelperEntity>(() =>
            {
                // Orders posted here always pass false for the second service flag. Callers of
                // this endpoint cannot set it.
                return _posDashboardService.RecordOrder(salesHelperEntity, false);
            });
        }

        /// <summary>
        /// This method is used to Quote Process
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage RecordQuote(SalesHelperEntity salesHelperEntity)
        {
            return HandleException<SalesHelperEntity>(() =>
            {
                // Quotes recorded through this endpoint always pass false for the second service
                // flag, the same as orders.
                return _posDashboardService.RecordQuote(salesHelperEntity, false);
            });
        }

        /// <summary>
        /// This method is used to SaveOfflineInvoiceData
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SaveOfflineInvoiceData(string salesHelperEntity)
        {
            return HandleException<string>(() =>
            {
                // The entity arrives as a string and is stored by the service. This action does
                // not deserialize or validate it.
                return _posDashboardService.SaveOfflineInvoiceData(salesHelperEntity);
            });
        }

        /// <summary>
        /// This method is used to SaveOfflineDocumentData
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SaveOfflineDocumentData(string salesHelperEntity, int DocumentType)
        {
            return HandleException<string>(() =>
            {
                // DocumentType is a plain int that the service interprets. No enum validation
                // happens at this layer.
                return _posDashboardService.SaveOfflineDocumentData(salesHelperEntity, DocumentType);
            });
        }

        /// <summary>
        /// This method is used to GetOfflineInvoiceData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOfflineInvoiceData()
        {
            // The service is called here, before HandleException runs. An exception thrown by this
            // call therefore escapes the HandleException wrapper, unlike the calls made inside the
            // lambdas elsewhere in this class.
            List<OfflineInvoiceDTEntity> objSalesHelperEntity = _posDashboardService.GetOfflineInvoiceData();
            // The lambda only returns the list that was already fetched, so HandleException wraps
            // the result and not the database read.
            return HandleException<List<OfflineInvoiceDTEntity>>(() =>
            {

                return objSalesHelperEntity;
            });
        }

        /// <summary>
        /// This method is used to GetOfflineOrderAndQuoteData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOfflineOrderAndQuoteData()
        {
            // As with GetOfflineInvoiceData, the service call runs outside HandleException. A
            // failure here is not handled by the wrapper.
            List<OfflineOrderAndQuoteDTEntity> objSalesHelperEntity = _posDashboardService.GetOfflineOrderAndQuoteData();
            return HandleException<List<OfflineOrderAndQuoteDTEntity>>(() =>
            {

                return objSalesHelperEntity;
            });
        }

        /// <summary>
        /// This method is used to GetTerminalServerConfiguration
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetTerminalServerConfiguration()
        {
            // The configuration is read before HandleException is entered, so any exception from
            // this read is not routed through the wrapper.
            TerminalServerConfiguration objSalesHelperEntity = _posDashboardService.GetTerminalServerConfiguration();
            return HandleException<TerminalServerConfiguration>(() =>
            {

                return objSalesHelperEntity;
            });
        }

        /// <summary>
        /// UpdateOfflineInvoiceDTSyncStatus
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineInvoiceDTSyncStatus(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // The list must hold at least two items, status first and then id, or indexing throws
                // ArgumentOutOfRangeException.
                int status = Convert.ToInt32(paramList[0]);
                int id = Convert.ToInt32(paramList[1]);
                // status and id are taken only from the list. No other request parameters are
                // read.
                return _posDashboardService.UpdateOfflineInvoiceDTSyncStatus(status, id);
            });
        }

        /// <summary>
        /// UpdateOfflineOrderAndQuoteDTSyncStatus
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateOfflineOrderAndQuoteDTSyncStatus(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // The order is the same as in the invoice variant: index 0 is the status and index
                // 1 is the id. Fewer than two elements throws.
                int status = Convert.ToInt32(paramList[0]);
                int id = Convert.ToInt32(paramList[1]);
                return _posDashboardService.UpdateOfflineOrderAndQuoteDTSyncStatus(status, id);
            });
        }

        /// <summary>
        /// SaveOptionalFieldsAutoComplete
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SaveOptionalFieldsAutoComplete(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // A null element gives a null list, which goes on to the service.
                List<AutoCompleteEntity> objLstSalesAutoComplete = JsonConvert.DeserializeObject<List<AutoCompleteEntity>>(Convert.ToString(paramList[0]));
                return _posDashboardService.SaveOptionalFieldsAutoComplete(objLstSalesAutoComplete);
            });
        }

        /// <summary>
        /// SMS Message Insert 
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage SMSMessageInsert(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // The positional contract is order number, phone number, then message text. Each
                // is cast to string, so a non-string element throws InvalidCastException and a
                // null element passes through as null.
                string currentOrderNumber = (string)paramList[0];
                string phoneNumber = (string)paramList[1];
                string message = (string)paramList[2];
                return _posDashboardService.SMSMessageInsert(currentOrderNumber, phoneNumber, message);
            });
        }

        /// <summary>
        /// This method is used to GetPOSDrsCashBalanceByuidSessionID
        /// </summary>
        /// <param name="sessionID"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSDrsCashBalanceByuidSessionID(String sessionID)
        {
            return HandleException<decimal>(() =>
            {
                // sessionID is passed through, and the decimal balance comes from the service.
                return _posDashboardService.GetPOSDrsCashBalanceByuidSessionID(sessionID);
            });
        }

        /// <summary>
        /// This method is used to get next doc numbers of sales,sales return,credit note,debit note
        /// </summary>
        /// <returns>LastIDEntity</returns>
        [HttpGet]
        public HttpResponseMessage GetNextDocNumbersSales()
        {
            return HandleException<LastIDEntity>(() =>
            {
                return _posDashboardService.GetNextDocNumbersSales();
            });
        }

        /// <summary>
        /// GetInvUpsellList
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetInvUpsellList(string partNumber, string customerName)
        {
            return HandleException<IEnumerable<UpsellItemEntity>>(() =>
            {
                // partNumber and customerName are forwarded in that order.
                return _posDashboardService.GetInvUpsellList(partNumber, customerName);
            });
        }

        /// <summary>
        /// GetProfile
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetProfile(int profileId)
        {
            return HandleException<ProfileEntity>(() =>
            {
                // The route is named GetProfile, but it calls the service's GetProfiles with the
                // same profileId.
                return _posDashboardService.GetProfiles(profileId);
            });
        }

        /// <summary>
        /// This method is used to GetItemImageByPartName
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetItemImageByPartName(string partName)
        {
            return HandleException<byte[]>(() =>
            {
                // Image bytes are returned as a byte array. An empty or null result from the
                // service is passed through unchanged.
                return _posDashboardService.GetItemImageByPartName(partName);
            });
        }

        /// <summary>
        /// This method is used to GetItemDescriptionByPartName
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetItemDescriptionByPartName(string partName)
        {
            return HandleException<string>(() =>
            {
                // partName is forwarded unchanged.
                return _posDashboardService.GetItemDescriptionByPartName(partName);
            });
        }

        /// <summary>
        /// GetProfileItems
        /// </summary>
        /// <param name="profileId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetProfileItems(int profileId)
        {
            return HandleException<List<ProfileItemEntity>>(() =>
            {
                // ToList() runs the enumeration here, inside HandleException. Any deferred query
                // error is raised while it is still wrapped, and the handler gets a concrete List.
                return _posDashboardService.GetProfileItems(profileId).ToList();
            });
        }


        [HttpPost]
        public HttpResponseMessage BinExt_Search(InvBinExt invBinExt, string strSearchText = "")
        {
            return HandleException<List<InvBinExt>>(() =>
            {
                // The search is run to completion with ToList() before it is returned. When
                // strSearchText is left out, it defaults to an empty string rather than null.
                return _posDashboardService.BinExt_Search(invBinExt, strSearchText).ToList();
            });
        }

        /// <summary>
        /// GetDefaultTaxCode
        /// is used to load default taxcode
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetDefaultTaxCode()
        {
            return HandleException<string>(() =>
            {
                return _posDashboardService.GetDefaultTaxCode();
            });
        }

        /// <summary>
        /// This method is used to load the default posScreen id
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetDefaultDashboardMenuScreenId()
        {
            return HandleException<int>(() =>
            {
                return _posDashboardService.GetDefaultDashboardMenuScreenId();
            });
        }

        /// <summary>
        /// GetDefaultSalesPersonAndDepartment
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetDefaultSalesPersonAndDepartment()
        {
            return HandleException<DefaultSalesPersonDepartmentEntity>(() =>
            {
                return _posDashboardService.GetDefaultSalesPersonAndDepartment();
            });
        }

        /// <summary>
        /// This method is used to get the next doc numbers according to the doctype
        /// </summary>
        /// <returns>NextDocNumbersPosSalesEntity</returns>
        [HttpGet]
        public HttpResponseMessage GetNextDocNumbersPosSales()
        {
            return HandleException<NextDocNumbersPosSalesEntity>(() =>
            {
                return _posDashboardService.GetNextDocNumbersPosSales();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSalesPersons()
        {
            return HandleException<List<string>>(() =>
            {
                return _posDashboardService.GetSalesPersons();
            });
        }

        /// <summary>
        /// This method is used to get user details
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSalesPersonList()
        {
            return HandleException<IEnumerable<SalesPersonEntity>>(() =>
            {
                return _posDashboardService.GetSalesPersonList();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCreditNoteReasons()
        {
            return HandleException<List<string>>(() =>
            {
                return _posDashboardService.GetCreditNoteReasons();
            });
        }

        /// <summary>
        /// This method is used to get default notes options from companyOption and pos options table
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetDefaultNotesOptions()
        {
            return HandleException<DefaultNoteOptionPosEntity>(() =>
            {
                return _posDashboardService.GetDefaultNotesOptions();
            });
        }

        /// <summary>
        /// This method is used to get Customer Optional Field names,Models,hardCoded Optional FieldId.
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOptionalFieldNames()
        {
            return HandleException<LoadOptionalFieldNamesEntity>(() =>
            {
                return _posDashboardService.GetOptionalFieldNames();
            });
        }

        /// <summary>
        /// This method is used to get UserAssignedDrawer
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetUserAssignedDrawerPOS(string UserName, int terminalId)
        {
            return HandleException<POSDrawersEntity>(() =>
            {
                // This is exposed as GetUserAssignedDrawerPOS and forwards to the service's
                // GetUserAssignedDrawer with the same arguments.
                return _posDashboardService.GetUserAssignedDrawer(UserName, terminalId);
            });
        }

        /// <summary>
        /// This method is used to Get select all fields from POSDrs where Name = @Name
        /// </summary>
        /// <returns>GetDrawerInfoByDrawerNameEntity</returns>
        [HttpGet]
        public HttpResponseMessage GetDrawerInfoByDrawerName(string DrawerName)
        {
            return HandleException<GetDrawerInfoByDrawerNameEntity>(() =>
            {
                // DrawerName is forwarded as given.
                return _posDashboardService.GetDrawerInfoByDrawerName(DrawerName);
            });
        }

        /// <summary>
        /// This method is used to get POS Optons data
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPOSOptions()
        {
            return HandleException<POSOptionsEntity>(() =>
            {
                return _posDashboardService.GetPOSOptions();
            });
        }

        /// <summary>
        /// GetAllCompanyOptionsN
        /// </summary>
        /// <returns></returns> 
        [HttpGet]
        public HttpResponseMessage GetAllCompanyOptionsN()
        {
            return HandleException<CoOptEntity>(() =>
            {
                return _posDashboardService.GetAllCompanyOptionsN();
            });
        }

        /// <summary>
        /// GetCustomerCount
        /// </summary>
        /// <param name="CustomerName"></param>
        /// <param name="Currency"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustomerCount(string CustomerName, string Currency)
        {
            return HandleException<GetCustomerCountEntity>(() =>
            {
                // The customer name and currency are forwarded as a pair. A null for either goes
                // to the service as null.
                return _posDashboardService.GetCustomerCount(CustomerName, Currency);
            });
        }

        /// <summary>
        /// GetDrawerDeptReciptByDrawerName
        /// </summary>
        /// <param name="DrawerName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetDrawerDeptReciptByDrawerName(string DrawerName)
        {
            return HandleException<GetDrawerDeptReciptByDrawerNameEntity>(() =>
            {
                // DrawerName is forwarded unchanged.
                return _posDashboardService.GetDrawerDeptReciptByDrawerName(DrawerName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPOSDisplay(string Machine)
        {
            return HandleException<GetPoleDisplayEntity>(() =>
            {
                // The machine name is forwarded without any normalization.
                return _posDashboardService.GetPOSDisplay(Machine);
            });
        }

        /// <summary>
        /// GetUserDetailFromuser
        /// </summary>
        /// <param name="Username"></param>
        /// <returns>GetUserDetailFromuserEntity</returns>
        [HttpGet]
        public HttpResponseMessage GetUserDetailFromuser(string Username)
        {
            return HandleException<GetUserDetailFromuserEntity>(() =>
            {
                // Username is forwarded as given.
                return _posDashboardService.GetUserDetailFromuser(Username);
            });
        }
        /// <summary>
        /// This method is used to GetOrderDoc
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOrderDoc(string docNumber)
        {
            return HandleException<OrderDocEntity>(() =>
            {
                return _posDashboardService.GetOrderDoc(docNumber);
            });
        }

        /// <summary>
        /// This method is used to GetOrderDocDT
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="gpCalcInvLevel"></param>
        /// <param name="gpCalcLPP"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOrderDocDT(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string location)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                // gpCalcInvLevel and gpCalcLPP are int flags that are passed straight to the
                // service.
                return _posDashboardService.GetOrderDocDT(docNumber, gpCalcInvLevel, gpCalcLPP, location);
            });
        }

        /// <summary>
        /// GetPickTicketsData
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPickTicketsData(string documentId)
        {
            return HandleException<IEnumerable<PickTicketsEntity>>(() =>
            {
                // documentId is forwarded unchanged.
                return _posDashboardService.GetPickTicketsData(documentId);
            });
        }

        /// <summary>
        /// GetPickTicketsDTData
        /// </summary>
        /// <param name="existingSONumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPickTicketsDTData(string existingSONumber)
        {
            return HandleException<IEnumerable<PickTicketsDTEntity>>(() =>
            {
                // existingSONumber is forwarded unchanged.
                return _posDashboardService.GetPickTicketsDTData(existingSONumber);
            });
        }


        /// <summary>
        /// GetPickedItemsForDocConversion
        /// </summary>
        /// <param name="existingSONumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetPickedItemsForDocConversion(string existingSONumber)
        {
            return HandleException<IEnumerable<PickTicketsDTEntity>>(() =>
            {
                // This takes the same input as GetPickTicketsDTData but calls a separate service
                // method.
                return _posDashboardService.GetPickedItemsForDocConversion(existingSONumber);
            });
        }

        /// <summary>
        /// GetAccountDesc
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetAccountDesc(string accountNumber)
        {
            return HandleException<string>(() =>
            {
                // accountNumber is forwarded as given.
                return _posDashboardService.GetAccountDesc(accountNumber);
            });
        }



        /// <summary>
        /// This method is used to GetOrderDocDTData
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="gpCalcInvLevel"></param>
        /// <param name="gpCalcLPP"></param>
        /// <param name="defaultLocation"></param>
        /// <param name="priceList"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetOrderDocDTData(string docNumber, int gpCalcInvLevel, int gpCalcLPP, string defaultLocation,
            string priceList, DateTime date)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                // The arguments are the same as GetOrderDocDT, plus priceList and date, still
                // forwarded positionally.
                return _posDashboardService.GetOrderDocDTData(docNumber, gpCalcInvLevel, gpCalcLPP, defaultLocation, priceList, date);
            });
        }

        /// <summary>
        /// GetCustomerSettings
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCustomerSettings(string customerName)
        {
            return HandleException<CustomerEntity>(() =>
            {
                // customerName is forwarded, and the CustomerEntity result comes from the service.
                return _posDashboardService.GetCustomerSettings(customerName);

            });
        }

        /// <summary>
        /// IsValidOfflinePOSPeriod
        /// </summary>
        /// <param name="hours"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsValidOfflinePOSPeriod(int hours)
        {
            return HandleException<bool>(() =>
            {
                // The hours value goes to the service as given. No lower or upper bound is applied
                // here, so zero or negative values reach the service.
                return _posDashboardService.IsValidOfflinePOSPeriod(hours);
            });
        }

        /// <summary>
        /// ExtendOfflinePOSPeriodHours
        /// </summary>
        /// <param name="hours"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage ExtendOfflinePOSPeriodHours(int hours)
        {
            return HandleException<bool>(() =>
            {
                // The extension amount is not range-checked here, so zero or negative hours are
                // passed through.
                return _posDashboardService.ExtendOfflinePOSPeriodHours(hours);
            });
        }

        /// <summary>
        /// This method is used to GetCompanyData
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetCompanyData()
        {
            return HandleException<CompanyEntity>(() =>
            {
                // The company data is returned exactly as the service supplies it.
                return _posDashboardService.GetCompanyData();

            });
        }

        /// <summary>
        /// FillDataPOSSalesInvoice
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage FillDataPOSSalesInvoice(string docNumber, string location, string customerName)
        {
            return HandleException<DataSet>(() =>
            {
                // The result is a DataSet. The action returns whatever tables the service fills
                // and does not shape them.
                return _posDashboardService.FillDataPOSSalesInvoice(docNumber, location, customerName);
            });
        }
        /// <summary>
        /// IsValidTerminalForCashOutDrawer
        /// </summary>
        /// <param name="sessionId"></param>
        /// <param name="terminalId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage IsValidTerminalForCashOutDrawer(string sessionId, int terminalId)
        {
            return HandleException<bool>(() =>
            {
                // The check combines sessionId and terminalId. This action only passes them
                // through.
                return _posDashboardService.IsValidTerminalForCashOutDrawer(sessionId, terminalId);
            });
        }

        /// <summary>
        /// UpdatePOSDrsStatusAndSession
        /// </summary>
        /// <param name="status"></param>
        /// <param name="sessionId"></param>
        /// <param name="terminalId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage UpdatePOSDrsStatusAndSession(int status, string sessionId, int terminalId)
        {
            return HandleException<string>(() =>
            {
                // status, sessionId and terminalId are forwarded in that order, with no checks on
                // the session or terminal here.
                return _posDashboardService.UpdatePOSDrsStatusAndSession(status, sessionId, terminalId);
            });
        }

        /// <summary>
        /// UpdatePrintedFlag
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage UpdatePrintedFlag(string docId)
        {
            return HandleException<string>(() =>
            {
                // docId is forwarded as a string, with no format check here.
                return _posDashboardService.UpdatePrintedFlag(docId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdatePOSDrsStatusAndTerminal(POSDrsStatusHelperEnity pOSDrsStatusHelperEnity)
        {
            return HandleException<string>(() =>
            {
                // The whole helper entity is passed as received, and this action reads none of its
                // fields.
                return _posDashboardService.UpdatePOSDrsStatusAndTerminal(pOSDrsStatusHelperEnity);
            });
        }


        /// <summary>
        /// This method is used to update UpdateLastIdsForTerminal
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage UpdateLastIdsForTerminalOrderQuoteLayby(
            ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Index 0 is the SalesHelperEntity and index 1 the document type.
                SalesHelperEntity salesHelperEntity = JsonConvert.DeserializeObject<SalesHelperEntity>(Convert.ToString(paramList[0]));
                int docType = Convert.ToInt32(paramList[1]);
                return _posDashboardService.UpdateLastIdsForTerminalOrderQuoteLayby(salesHelperEntity, docType);
            });
        }


        /// <summary>
        /// This method is used to GetInvTypeForBOM
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetInvTypeForBOM(string partNumber, string location)
        {
            return HandleException<InvEntity>(() =>
            {
                // This reuses InvEntity as the result type, as GetPOSInventoryData does, for a
                // partNumber and location pair.
                return this._posDashboardService.GetInvTypeForBOM(partNumber, location);
            });
        }

        /// <summary>
        /// This method is used to get GetLocationSecurityDataForPOS
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetLocationSecurityDataForPOS()
        {
            return HandleException<IEnumerable<InvLocSecEntity>>(() =>
            {
                // There are no inputs, so the result depends only on service state.
                return this._posDashboardService.GetLocationSecurityDataForPOS();
            });
        }

        /// <summary>
        /// This method is used to fetch InvSerialTypeData
        /// </summary>
        /// <param name="id"></param>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetInvSerialTypeData(string id, decimal id1, bool id2)
        {
            return HandleException<InvSerialTypeEntity>(() =>
            {
                // The parameters id, id1 and id2 are passed by position, so their order must match
                // the service signature exactly.
                return this._posDashboardService.GetInvSerialTypeData(id, id1, id2);
            });
        }

        /// <summary>
        /// This method is used to fetch serial lot types
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetSerialLotTypes(ARSalesType id)
        {
            return HandleException<int>(() =>
            {
                // The ARSalesType value is forwarded, and the int result comes from the service.
                return this._posDashboardService.GetSerialLotTypes(id);
            });
        }

        /// <summary>
        /// This method is used to get GetAllInventoryBarcodeBreakdownEnabledRules
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage GetAllInventoryBarcodeBreakdownEnabledRules()
        {
            return HandleException<List<InvSerialTypeEntity>>(() =>
            {
                // The result is already a List, so no conversion is needed here.
                return this._posDashboardService.GetAllInventoryBarcodeBreakdownEnabledRules();
            });
        }

        /// <summary>
        /// This method is used to PrepareBinForAdjustStockPick
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage PrepareBinForAdjustStockPick(ArrayList paramList)
        {
            return HandleException<IEnumerable<SerialNumberEntity>>(() =>
            {
                // Convert is used here instead of casts, so loosely typed elements still work. For
                // example, a boxed long 5 becomes 5 and the string "5" also becomes 5. A null
                // element becomes an empty string for positions 0 and 2, and becomes 0 for
                // position 1. A non-numeric string at position 1 throws FormatException, and fewer
                // than three elements throws.
                return this._posDashboardService.PrepareBinForAdjustStockPick(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToString(paramList[2]));
            });
        }


        /// <summary>
        /// GetPickTicketsDTSerialForDocConversion
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage GetPickTicketsDTSerialForDocConversion(ArrayList paramList)
        {
            return HandleException<IEnumerable<PickTicketsDTSerialEntity>>(() =>
            {
                // Each of the four elements is turned into text with ToString(), so any non-null
                // type is accepted. A null element throws NullReferenceException, and fewer than
                // four elements throws ArgumentOutOfRangeException.
                return this._posDashboardService.GetPickTicketsDTSerialForDocConversion(paramList[0].ToString(), paramList[1].ToString(),
                    paramList[2].ToString(), paramList[3].ToString());
            });
        }

        /// <summary>
        /// PricelistDataAvailableOnterminal
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage PricelistDataAvailableOnterminal(string id)
        {
            return HandleException<bool>(() =>
            {
                // The price list id is forwarded, and the service's bool answer is returned as the
                // response.
                return this._posDashboardService.PricelistDataAvailableOnterminal(id);
            });
        }


        /// <summary>
        /// This action has no verb attribute. Web API matches it to GET because the method name
        /// starts with "Get".
        /// </summary>
        public HttpResponseMessage GetCustomerDeliveryLocation(string id, string id1)
        {
            return HandleException<CustomerLocEntity>(() =>
            {
                // The two string keys id and id1 are forwarded in order, with no checks at this
                // level.
                return this._posDashboardService.GetCustomerDeliveryLocation(id, id1);
            });
        }

    
        #region Actions the clients call at api/POSDashboard, handed on as the configuration, drawer, tender, receipt and customer controllers hand them on

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage AddUpdateESDUserMapping(ArrayList paramList)
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().AddUpdateESDUserMapping(JsonConvert.DeserializeObject<ESDUserMappingEntity>(Convert.ToString(paramList[0]))));

        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteEFDRegisterConfig(ArrayList paramList)
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().DeleteEFDRegisterConfig(Convert.ToInt32(paramList[0])));

        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage DeleteESDUserMapping(ArrayList paramList)
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().DeleteESDUserMapping(Convert.ToInt32(paramList[0])));

        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllEFDRegisterConfig()
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetAllEFDRegisterConfig());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetAllESDUserMappingList()
        {

            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetAllESDUserMappingList());

        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDInvoiceDoc(string invoiceDoc)
        {

            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetEFDInvoiceDoc(invoiceDoc));

        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDRegisterConfig()
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetEFDRegisterConfig());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetEFDRegisterSettings()
        {
            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetEFDRegisterSettings());
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetESDSettingsByUser(string userName)
        {

            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetESDSettingsByUser(userName));

        }

        public HttpResponseMessage GetInvItemTax()
        {

            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetInvItemTax());

        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetUserListForESD()
        {

            return HandleException(() => new Palladium.BusinessService.ZambiaEFDRegisterConfigService().GetUserListForESD());

        }

        [HttpPost]
        public HttpResponseMessage AddUpdateEFDRegisterConfigKenya(ArrayList paramList)
        {
            return HandleException(() =>
            {
                EFDRegisterConfigKenyaEntity regmodel = JsonConvert.DeserializeObject<EFDRegisterConfigKenyaEntity>(Convert.ToString(paramList[0]));
                return new KenyaEFDRegisterConfigService().AddUpdateEFDRegisterConfigKenya(regmodel);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetEFDRegisterKenyaSettings()
        {
            return HandleException(() =>
            {
                return new KenyaEFDRegisterConfigService().GetEFDRegisterKenyaSettings();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCashDropForTenderType(string cashTenderName, string drawerName)
        {
            return HandleException(() =>
            {
                return new POSDrawersService().GetCashDropForTenderType(cashTenderName, drawerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateOfflineDrawersDTSyncError(int Id, string syncError, int syncErrorCode, string syncDrawerName, int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            return HandleException(() =>
            {
                return new POSDrawersService().UpdateOfflineDrawersDTSyncError(Id, syncError, syncErrorCode, syncDrawerName, syncErrorType, requiredAdminAction, displayErrorMessage);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateOfflineDrawersDTSyncStatus(int status , int id,string errorMessage)
        {
            return HandleException(() =>
            {
                return new POSDrawersService().UpdateOfflineDrawersDTSyncStatus(status, id, errorMessage);
            });
        }

        public HttpResponseMessage GetEFTSettings()
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return new TenderTypesService().GetEFTSettings();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetMGASettings()
        {
            return HandleException<IEnumerable<TenderTypesEntity>>(() =>
            {
                return new TenderTypesService().GetMGASettings();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSIAndLbCount(string docType)
        {
            return HandleException<long>(() =>
            {
                return new TenderTypesService().GetSIAndLbCount(docType);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOfflineReceiptsData()
        {
            return HandleException<List<OfflineReceiptsDTEntity>>(() =>
            {
                return new ReceiptsService().GetOfflineReceiptsData();
            });

        }

        [HttpGet]
        public HttpResponseMessage GetOfflineCustomerData()
        {
            return HandleException(() => new CustomerService().GetOfflineCustomerData()); ;
        }


        [HttpPost]
        public HttpResponseMessage AddEFDInvoiceDetails(ArrayList paramList)
        {
            return HandleException(() => new ZambiaEFDRegisterConfigService().AddEFDInvoiceDetails(JsonConvert.DeserializeObject<EFDInvoiceEntity>(Convert.ToString(paramList[0]))));
        }

        [HttpGet]
        public HttpResponseMessage GetOfflineDrawersData()
        {
            return HandleException(() => new POSDrawersService().GetOfflineDrawersData());
        }

        [HttpGet]
        public HttpResponseMessage GetFEFTSettings(string settingName)
        {
            return HandleException(() => new TenderTypesService().GetFEFTSettings(settingName));
        }

        [HttpGet]
        public HttpResponseMessage GetPEDId(string posDrawer)
        {
            return HandleException(() => new TenderTypesService().GetPEDId(posDrawer));
        }

        [HttpGet]
        public HttpResponseMessage GetFailedAPIRequestsData(DateTime startDate, DateTime endDate, string searchText)
        {
            return HandleException(() => new ZambiaVSDCRegisterConfigService().GetFailedAPIRequestsData(startDate, endDate, searchText));
        }
        #endregion
    }
}
