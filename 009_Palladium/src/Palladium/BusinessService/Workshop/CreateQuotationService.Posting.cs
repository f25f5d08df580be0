using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// The invoice job's posting members that InvenoryEntries and RecordInvoice call, as the sales
    /// invoice posts (SalesService, POSDashboardService): the sales journal of the job, its header
    /// and lines, customer transaction and terms through the sales service, and the undoing of an
    /// earlier posting when the invoice is adjusted.
    /// </summary>
    public partial class CreateQuotationService
    {
        /// <summary>Costs of the job's parts and the last received costs, for the cost of sales.</summary>
        private void GetInventoryEntriesDataForPayment(WorkshopHelperEntity workshopHelper)
        {
            string parts = string.Join(",", workshopHelper.ProcessDocDTEntity.Where(l => !string.IsNullOrEmpty(l.PartNumber)).Select(l => l.PartNumber));
            InventoryItemList = GetInventoryEntriesDataForPartNumbers(parts);
            InvTrackingDTList = _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>("GetLastReceivedCost").ToList();
        }

        private IEnumerable<InvEntity> GeInvData(string partNumberList)
        {
            return _salesService.GeInvData(partNumberList);
        }

        /// <summary>A line's stored tax object (clTaxLine, binary-serialised); null when none is stored.</summary>
        private static object GetObjectConversion(byte[] taxObject)
        {
            if (taxObject == null || taxObject.Length == 0)
                return null;
            using (var stream = new MemoryStream(taxObject))
                return new BinaryFormatter().Deserialize(stream);
        }

        /// <summary>
        /// The next number of a workshop document: the document's own prefix (up to its last '-')
        /// and the counter plus the increment, zero-padded to 9 digits as the other document
        /// numbers are, e.g. ("PJB-000000012", 12, 1) gives "PJB-000000013".
        /// </summary>
        public string GetNextDocNumber(string documentNumber, long nextNumber, long addIncrement)
        {
            string prefix = string.IsNullOrEmpty(documentNumber) ? string.Empty : documentNumber.Substring(0, documentNumber.LastIndexOf('-') + 1);
            return prefix + (nextNumber + addIncrement).ToString("D9");
        }

        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPaymentPlan(IEnumerable<TenderTypesEntity> tenderTypes, WorkshopHelperEntity workshopHelper)
        {
            return SalesService.CreateSqlDataRecordsForPaymentPlan(tenderTypes, ToSalesHelper(workshopHelper), workshopHelper.ProcessDocEntity.IsForeign);
        }

        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDTSerial(IEnumerable<InvoiceOrderDocDTSerialEntity> invoiceDocDTSerialEntity)
        {
            return SalesService.CreateSqlDataRecordsForInvoiceDocDTSerial(invoiceDocDTSerialEntity);
        }

        /// <summary>The job as the sales posting reads an invoice.</summary>
        private static SalesHelperEntity ToSalesHelper(WorkshopHelperEntity workshopHelper)
        {
            ProcessDocEntity doc = workshopHelper.ProcessDocEntity;
            return new SalesHelperEntity
            {
                DocumentNumber = doc.ProcessDocID, CurrentUserRCNumber = workshopHelper.CurrentUserRCNumber, ExchangeValue = Convert.ToDecimal(doc.Exchange ?? 1),
                JournalDate = doc.JournalDate, UserName = doc.CreatedBy, CustName = doc.CustomerCode, IsForeign = doc.IsForeign, Reference = doc.ReferenceNumber,
                SelectedDepartment = workshopHelper.SelectedDepartment, SelectedDepartmentIndex = workshopHelper.SelectedDepartmentIndex,
                PL_DepartmentsEnabled = workshopHelper.PL_DepartmentsEnabled, CustomerCurrencyCode = workshopHelper.CustomerCurrencyCode,
                PL_HomeCurrencyCode = workshopHelper.PL_HomeCurrencyCode, IsERPAR = workshopHelper.IsERPAR, IsActivateERPIntegration = workshopHelper.IsActivateERPIntegration,
                Total = doc.Total, SubTotal = doc.SubTotal, VAT = doc.VAT, DiscountAmount = doc.DiscAmt, Term = doc.Term, IsOnAccount = workshopHelper.IsOnAccount,
                IsISTerm = workshopHelper.IsISTerm, AccountNumber = workshopHelper.AccountNumber, IsSplitPmtUsed = workshopHelper.IsSplitPmtUsed,
                SplitPaymentCashAmount = workshopHelper.SplitPaymentCashAmount, SplitPaymentChangeAmount = workshopHelper.SplitPaymentChangeAmount,
                SplitPaymentTenderTypeEntities = workshopHelper.SplitPaymentTenderTypeEntities, SelectedPayment = workshopHelper.SelectedPayment,
                PaymentPlanTenderTypeEntities = workshopHelper.PaymentPlanTenderTypeEntities, PaymentPlanChangeAmount = workshopHelper.PaymentPlanChangeAmount,
                LinkedAccountSession_AcctNo = workshopHelper.LinkedAccountSession_AcctNo, GLHelper = workshopHelper.GLHelper,
                ExistingSoNumber = workshopHelper.ExistingJobNumber, IsSoToInvoice = workshopHelper.IsPJBToIJB, TransactionType = 0
            };
        }

        /// <summary>Department code of the selection ("0012 - Sales" gives 12), as the sales invoice takes it.</summary>
        private static int GetDepartment(WorkshopHelperEntity workshopHelper)
        {
            if (workshopHelper.SelectedDepartmentIndex != 0 && workshopHelper.SelectedDepartment != null && workshopHelper.PL_DepartmentsEnabled)
                return Convert.ToInt16(workshopHelper.SelectedDepartment.Substring(0, 4));
            return 0;
        }

        private GLEntry NewSalesJournal(WorkshopHelperEntity workshopHelper, string comment)
        {
            ProcessDocEntity doc = workshopHelper.ProcessDocEntity;
            var journal = new GLEntry(doc.JournalDate, doc.IsForeign ? workshopHelper.CustomerCurrencyCode : workshopHelper.PL_HomeCurrencyCode,
                Convert.ToDecimal(doc.Exchange ?? 1), false, doc.CreatedBy);
            journal.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
            journal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
            journal.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
            journal.CustVendGenInvID = doc.CustomerCode;
            journal.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
            journal.PayType = GLEntry.JournalEntryPayType.Unclassifed;
            journal.Comment = comment;
            journal.Source = doc.ProcessDocID;
            return journal;
        }

        /// <summary>
        /// The invoice job's journal: each stock line's revenue, cost, variance (and asset for
        /// integrated stock), the tax and the payment side; the stock is committed under its number,
        /// which is returned.
        /// </summary>
        private long SetupGLJournalEntry(WorkshopHelperEntity workshopHelper, InvEntry invEntry)
        {
            ProcessDocEntity doc = workshopHelper.ProcessDocEntity;
            int department = GetDepartment(workshopHelper);
            GLEntry journal = NewSalesJournal(workshopHelper, doc.CustomerCode + " - " + doc.CustomerDetails);
            for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
            {
                InvEntryLineEntity line = invEntry.Entries(i);
                journal.AddEntry(line.RevenueAccount, line.AmountRevenue, line.AmountRevenueIsCredit, doc.ProcessDocID, department);
                journal.AddEntry(line.ExpenseAccount, line.AmountExp, line.AmountExpIsCredit, doc.ProcessDocID, department);
                journal.AddEntry(line.VarianceAccount, line.AmountVariance, line.AmountVarianceIsCredit, doc.ProcessDocID, department);
                if (!workshopHelper.PL_NonIntegratedStock)
                    journal.AddEntry(line.AssetAccount, line.AmountAsset, line.AmountAssetIsCredit, doc.ProcessDocID, department);
            }
            AddGLEntryForVAT(workshopHelper, journal, department);
            AddGLEntryForPayment(workshopHelper, journal, department);
            journal.uCommit(workshopHelper.GLHelper, true, false, 0, false, 0.00M);
            long journalNumber = journal.RETURNTransJournalNumber;
            invEntry.uCommitInvTrans(journalNumber, InvTrackingModuleTypesEnum.Sales, doc.ProcessDocID, doc.CustomerCode, doc.CreatedBy);
            return journalNumber;
        }

        /// <summary>
        /// Writes the invoice job's header and lines (with their cost of sales) through the
        /// workshop's document procedure, as an invoice job under the posting's journal, and keeps
        /// the revision copy of the document.
        /// </summary>
        private void InsertHeaderDetailInvoice(WorkshopHelperEntity workshopHelper, InvEntry invEntry, long jourId)
        {
            ProcessDocEntity doc = workshopHelper.ProcessDocEntity;
            doc.JourID = jourId;
            var header = new SqlParameter("@tblProcessDoc", SqlDbType.Structured)
            {
                Value = CreateSqlDataRecordsForProcessDocForInvoiceJob(new List<ProcessDocEntity> { doc }, doc.ProcessDocID),
                TypeName = "ProcessDocTableType"
            };
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure("RecordQuotation  @IsUpdate, @TempGuidForAttachment, @tblProcessDoc, @tblProcessDocDT, @Module,@IsPJToWQ,@ExistingJobNumber,@IsWQToPJ,@ExistingQuoteNumber,@JobStatus,@StatusTypeCode,@IsFromInvoiceJob",
                new SqlParameter("IsUpdate", SqlDbType.Bit) { Value = workshopHelper.IsUpdate },
                new SqlParameter("TempGuidForAttachment", SqlDbType.NVarChar) { Value = (object)workshopHelper.TempGuid ?? DBNull.Value },
                header,
                CommonGeneric<ProcessDocDTEntity>.CreateSqlTableTypeParaBig(workshopHelper.ProcessDocDTEntity, new ProcessDocDTEntity(), "@tblProcessDocDT"),
                new SqlParameter("Module", SqlDbType.Int) { Value = workshopHelper.Module },
                new SqlParameter("IsPJToWQ", SqlDbType.Bit) { Value = false },
                new SqlParameter("ExistingJobNumber", SqlDbType.NVarChar) { Value = (object)workshopHelper.ExistingJobNumber ?? DBNull.Value },
                new SqlParameter("IsWQToPJ", SqlDbType.Bit) { Value = false },
                new SqlParameter("ExistingQuoteNumber", SqlDbType.NVarChar) { Value = (object)workshopHelper.ExistingQuoteNumber ?? DBNull.Value },
                new SqlParameter("JobStatus", SqlDbType.Int) { Value = doc.JobStatus },
                new SqlParameter("StatusTypeCode", SqlDbType.NVarChar) { Value = string.IsNullOrEmpty(workshopHelper.SelectedStatusType) ? (object)DBNull.Value : workshopHelper.SelectedStatusType },
                new SqlParameter("IsFromInvoiceJob", SqlDbType.Bit) { Value = true });
            _dBContext.Save();
            _dBContext.ClearParameters();
            AddOriginalDocumentToRevisionTable(workshopHelper, false);
        }

        /// <summary>Moves the converted job's open customer transaction onto the invoice, as the sales invoice does for its order.</summary>
        private bool UpdateCustomerTrans(WorkshopHelperEntity workshopHelper)
        {
            return _salesService.UpdateCustomerTrans(ToSalesHelper(workshopHelper), false);
        }

        /// <summary>The invoice's customer transaction, due date and payment, as the sales invoice sets them.</summary>
        private void FindTermsForInvoice(WorkshopHelperEntity workshopHelper, bool isCustTransUpdate, long jourIDGL)
        {
            _salesService.FindTermsForInvoice(ToSalesHelper(workshopHelper), isCustTransUpdate, jourIDGL, false);
        }

        /// <summary>
        /// Undoes the earlier posting of an invoice job being adjusted: its journal is reversed
        /// without its stock lines and its issued stock is taken back in through a sales
        /// adjustment whose ledger lines join that reversing journal. Returns the reversing
        /// journal's number.
        /// </summary>
        private long ContraInvAndJournalEntry(WorkshopHelperEntity workshopHelper, bool isCurrentYearAdj, bool isInvoiceConvert)
        {
            ProcessDocEntity doc = workshopHelper.ProcessDocEntity;
            long oldJournal = workshopHelper.InvoiceData?.JourID ?? doc.JourID;
            string comment = "Correcting J" + oldJournal;
            var adjust = new InvEntry(InvEntryTypeEnum.Sales, doc.JournalDate, false, eTIMSStockType.Sales);
            GLEntry journal = NewSalesJournal(workshopHelper, comment);
            journal.LoadReversalEntryIntoObject(oldJournal, true, true, workshopHelper.InvoiceData?.JournalDate ?? doc.JournalDate);
            var lines = _dBContext.Repository<tblInvoiceDocDT>().Table().Where(d => d.strInvDocID == doc.ProcessDocID && d.strPartNumber != null && d.strPartNumber != "")
                .OrderBy(d => d.intLineNo).Select(d => new { d.strPartNumber, d.strLocation, d.decStockQty, d.intLineNo, d.bitDiscountTax }).ToList();
            foreach (var line in lines)
                adjust.Add(line.strPartNumber, line.strLocation, -line.decStockQty, line.intLineNo, discountTax: line.bitDiscountTax);
            adjust.CommitJournal(false, false, true, false);
            for (int i = 0; i <= adjust.EntriesCount - 1; i++)
            {
                InvEntryLineEntity line = adjust.Entries(i);
                journal.AddEntry(line.RevenueAccount, line.AmountRevenue, line.AmountRevenueIsCredit, comment, journal.ReversingEntryDepartment);
                journal.AddEntry(line.ExpenseAccount, line.AmountExp, line.AmountExpIsCredit, comment, journal.ReversingEntryDepartment);
                journal.AddEntry(line.VarianceAccount, line.AmountVariance, line.AmountVarianceIsCredit, comment, journal.ReversingEntryDepartment);
                if (!workshopHelper.PL_NonIntegratedStock)
                    journal.AddEntry(line.AssetAccount, line.AmountAsset, line.AmountAssetIsCredit, comment, journal.ReversingEntryDepartment);
            }
            journal.uCommit(workshopHelper.GLHelper, false, false, 0);
            long journalNumber = journal.RETURNTransJournalNumber;
            adjust.uCommitInvTrans(journalNumber, InvTrackingModuleTypesEnum.SalesDocsAdjEntries, doc.ProcessDocID, comment, doc.CreatedBy, true);
            return journalNumber;
        }

        /// <summary>
        /// Removes the tax rows, the customer transaction (with its lines) and the receipts of the
        /// earlier posting of the invoice job, so that posting it again writes them anew.
        /// </summary>
        private void RemoveTax_CustomerTrans_CustPay(WorkshopHelperEntity workshopHelper)
        {
            string docNumber = workshopHelper.ProcessDocEntity.ProcessDocID;
            List<long> taxIds = _dBContext.Repository<tblTax>().Table().Where(t => t.strDocNumber == docNumber || t.strInvOrPayID == docNumber).Select(t => t.lngTaxID).ToList();
            _dBContext.Repository<tblTaxDT>().Delete(t => taxIds.Contains(t.lngTaxID));
            _dBContext.Repository<tblTax>().Delete(t => taxIds.Contains(t.lngTaxID));
            List<long> transIds = _dBContext.Repository<tblCustTran>().Table().Where(c => c.strInvDocID == docNumber).Select(c => c.lngCustTrID).ToList();
            List<long> payIds = _dBContext.Repository<tblCustTransDT>().Table().Where(d => d.lngCustTrID.HasValue && transIds.Contains(d.lngCustTrID.Value) && d.lngCustPayID.HasValue)
                .Select(d => d.lngCustPayID.Value).ToList();
            _dBContext.Repository<tblCustTransDT>().Delete(d => d.lngCustTrID.HasValue && transIds.Contains(d.lngCustTrID.Value));
            _dBContext.Repository<tblCustPay>().Delete(p => payIds.Contains(p.lngCustPayID));
            _dBContext.Repository<tblCustTran>().Delete(c => transIds.Contains(c.lngCustTrID));
            _dBContext.Save();
        }
    }
}
