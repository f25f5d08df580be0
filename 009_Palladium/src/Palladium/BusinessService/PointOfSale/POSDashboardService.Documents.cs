using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// Document checks and flags of the dashboard over the invoice and order documents, the
    /// location and tender look-ups, and a terminal's offline sync records (kept through the
    /// procedures the drawers' offline records use, one per record kind).
    /// </summary>
    public partial class POSDashboardService
    {
        /// <summary>
        /// Records a dashboard invoice (stock, ledger, header, lines, tax, terms and receipts, in
        /// InventoryEntries' order) in one transaction, as RecordOrder and RecordQuote record theirs:
        /// a failure is handed back in ExceptionData and everything rolls back.
        /// </summary>
        public SalesHelperEntity ProcessInvoice(SalesHelperEntity salesHelperEntity, bool isSync, bool isTerminal)
        {
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
            {
                try
                {
                    InventoryEntries(salesHelperEntity, isSync, isTerminal);
                    if (isSync)
                    {
                        InsertPOSDocumentSyncedStatus(salesHelperEntity);
                    }
                    scope.Complete();
                }
                catch (Exception ex)
                {
                    salesHelperEntity.ExceptionData = ex;
                }
                return salesHelperEntity;
            }
        }

        /// <summary>
        /// The active sales people (workshop technicians aside).
        /// </summary>
        public IEnumerable<SalesPersonEntity> GetSalesPersonList()
        {
            return new SalesPersonsService().GetSalesPersonList(true, false);
        }

        /// <summary>
        /// Whether an invoice (isInvoice) or an order or quote of that number exists.
        /// </summary>
        public bool CheckDocumentIsAvailable(string DocNumber, bool isInvoice)
        {
            return isInvoice
                ? _dBContext.Repository<tblInvoiceDoc>().Table().Any(d => d.strInvDocID == DocNumber)
                : _dBContext.Repository<tblOrderDoc>().Table().Any(d => d.strOrdDocID == DocNumber);
        }

        /// <summary>
        /// Whether the order, quote or lay-by of that number is still open (not cleared).
        /// </summary>
        public bool IsOpenDocument(string DocNumber)
        {
            return _dBContext.Repository<tblOrderDoc>().Table().Any(d => d.strOrdDocID == DocNumber && !d.bitCleared);
        }

        /// <summary>
        /// Clears the lay-by (its order document) once it is paid up.
        /// </summary>
        public string UpdateLaybyBitClearedFlag(string docNumber)
        {
            var layby = _dBContext.Repository<tblOrderDoc>().Table().FirstOrDefault(d => d.strOrdDocID == docNumber);
            if (layby != null)
            {
                layby.bitCleared = true;
                _dBContext.Save();
            }
            return "Done";
        }

        public string FetchInvLocationDesc(string location)
        {
            return _dBContext.Repository<tblInvLoc>().Table().Where(l => l.strLocName == location).Select(l => l.strDesc).FirstOrDefault();
        }

        /// <summary>
        /// Whether a payment by the tender type opens the cash drawer.
        /// </summary>
        public bool IsOpenCashDrawerTenderType(string tenderTypeName)
        {
            return _dBContext.Repository<tblTenderType>().Table().Any(t => t.strName == tenderTypeName && t.bitOpenCashDrawer == true);
        }

        /// <summary>
        /// Loads the company's default data into the terminal's own database.
        /// </summary>
        public string SyncDefaultDataMainServerToLocalServer(DataTable dataTable)
        {
            return (string.IsNullOrEmpty(_connectionString) ? new TerminalSetupService() : new TerminalSetupService(_connectionString))
                .SyncDefaultDataMainServerToLocalServer(dataTable);
        }

        public string UpdateOfflineChangeUserDTSyncStatus(int status, int id, string errorMessage)
        {
            _dBContext.ProcedureName = "UpdateOfflineChangeUserDTSyncStatus";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Status", status);
            _dBContext.AddParameters("Id", id);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        public string UpdateOfflineInvoiceDTSyncAttemptAndError(int Id, string syncError, int syncErrorCode, string syncDocID, int syncErrorType,
            bool requiredAdminAction, string displayErrorMessage)
        {
            return UpdateOfflineSyncError("UpdateOfflineInvoiceDTSyncAttemptAndError", Id, syncError, syncErrorCode, syncDocID, syncErrorType,
                requiredAdminAction, displayErrorMessage);
        }

        public string UpdateOfflineOrderAndQuoteDTSyncAttemptAndError(int Id, string syncError, int syncErrorCode, string syncDocID, int syncErrorType,
            bool requiredAdminAction, string displayErrorMessage)
        {
            return UpdateOfflineSyncError("UpdateOfflineOrderAndQuoteDTSyncAttemptAndError", Id, syncError, syncErrorCode, syncDocID, syncErrorType,
                requiredAdminAction, displayErrorMessage);
        }

        public string UpdateOfflineReceiptsDTSyncError(int Id, string syncError, int syncErrorCode, string syncDocID, int syncErrorType,
            bool requiredAdminAction, string displayErrorMessage)
        {
            return UpdateOfflineSyncError("UpdateOfflineReceiptsDTSyncError", Id, syncError, syncErrorCode, syncDocID, syncErrorType,
                requiredAdminAction, displayErrorMessage);
        }

        private string UpdateOfflineSyncError(string procedureName, int Id, string syncError, int syncErrorCode, string syncDocID, int syncErrorType,
            bool requiredAdminAction, string displayErrorMessage)
        {
            _dBContext.ProcedureName = procedureName;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Id", Id);
            _dBContext.AddParameters("SyncError", syncError);
            _dBContext.AddParameters("SyncErrorCode", syncErrorCode);
            _dBContext.AddParameters("SyncDocID", syncDocID);
            _dBContext.AddParameters("SyncErrorType", syncErrorType);
            _dBContext.AddParameters("RequiredAdminAction", requiredAdminAction);
            _dBContext.AddParameters("DisplayErrorMessage", displayErrorMessage);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }
    }
}
