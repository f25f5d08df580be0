using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;

namespace Palladium.BusinessService.AccountPayable
{
    /// <summary>
    /// The ledger side of posting a purchase invoice, and undoing an earlier posting of the same
    /// invoice when it is adjusted (PurchasesProcessInvoice). Built the way the GRV conversion
    /// (ContraInvAndJournalEntryGRV) and the goods receiving journal are.
    /// </summary>
    public partial class PurchasesService
    {
        /// <summary>
        /// A purchase invoice journal for the supplier and document, with this comment.
        /// </summary>
        private GLEntry NewPurchaseJournal(PurchasesHelperEntity purchasesHelper, string comment)
        {
            var journal = new GLEntry(purchasesHelper.JournalDate, purchasesHelper.VendorCurrencyCode, purchasesHelper.ExchangeValue, false, purchasesHelper.UserName);
            journal.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
            journal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Purchases;
            journal.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
            journal.CustVendGenInvID = purchasesHelper.VendName;
            journal.EntryType = GLEntry.JournalEntryType.aecjet_PurchaseInvoices;
            journal.PayType = GLEntry.JournalEntryPayType.Unclassifed;
            journal.Comment = comment;
            journal.Source = purchasesHelper.DocumentNumber;
            return journal;
        }

        /// <summary>
        /// The invoice's journal: the stock lines as InvEntry valued them, the goods that are not
        /// stock (to the GRV account when the stock was taken on by a GRV, else to the supplier's
        /// expense account), each tax line to its linked account, and the total owed to the
        /// supplier's payables account. A debit note posts the same lines the other way round.
        /// </summary>
        private long SetupGLJournalEntry(PurchasesHelperEntity purchasesHelper, InvEntry il)
        {
            GLEntry journal = NewPurchaseJournal(purchasesHelper, purchasesHelper.VendName + " - " + purchasesHelper.VendInvNo);

            int department = purchasesHelper.Dept.GetValueOrDefault();
            decimal rate = purchasesHelper.IsForeign ? purchasesHelper.ExchangeValue : 1;
            string comment = purchasesHelper.DocumentNumber;
            decimal stockDebits = 0;
            for (int i = 0; i <= il.EntriesCount - 1; i++)
            {
                var line = il.Entries(i);
                stockDebits += PostLeg(journal, line.RevenueAccount, line.AmountRevenue, line.AmountRevenueIsCredit, comment, department);
                stockDebits += PostLeg(journal, line.ExpenseAccount, line.AmountExp, line.AmountExpIsCredit, comment, department);
                if (!purchasesHelper.PL_NonIntegratedStock)
                {
                    stockDebits += PostLeg(journal, line.AssetAccount, line.AmountAsset, line.AmountAssetIsCredit, comment, department);
                    stockDebits += PostLeg(journal, line.VarianceAccount, line.AmountVariance, line.AmountVarianceIsCredit, comment, department);
                }
            }

            decimal homeSubTotal = Math.Round(purchasesHelper.SubTotal * rate, 2);
            decimal goods = homeSubTotal - stockDebits;
            if (goods != 0)
            {
                string goodsAccount = !string.IsNullOrEmpty(gRVDocNumber) && gRVDocNumber.StartsWith("GR-") ? journal.LinkedAccounts.GRV
                    : _dBContext.Repository<tblVendor>().Table().Where(v => v.strVendName == purchasesHelper.VendName).Select(v => v.intExpAcct).FirstOrDefault();
                PostLeg(journal, goodsAccount, Math.Abs(goods), goods < 0, comment, department);
            }

            decimal taxDebits = 0;
            if (!purchasesHelper.TaxNotSetup)
            {
                foreach (var purchaseLine in purchasesHelper.PurchasesEntities.Where(s => s.TaxObject is clTaxLine))
                {
                    var taxLine = (clTaxLine)purchaseLine.TaxObject;
                    for (int i = 0; i < taxLine.Count; i++)
                    {
                        decimal tax = taxLine.get_DetailLine(i).ReturnTaxAmount();
                        decimal homeTax = Math.Round(tax * rate, 2);
                        journal.AddEntry(taxLine.get_DetailLine(i).LinkedAccount, Math.Abs(homeTax), homeTax < 0, comment, department,
                            purchasesHelper.IsForeign ? Math.Abs(tax) : 0);
                        taxDebits += homeTax;
                    }
                }
            }

            string apAccount = new GLEntryService().GetAPAccount(purchasesHelper.VendName);
            apAccount = !string.IsNullOrWhiteSpace(apAccount) ? apAccount : journal.LinkedAccounts.AP;
            decimal homeTotal = Math.Round(purchasesHelper.Total * rate, 2);
            journal.AddEntry(apAccount, Math.Abs(homeTotal), homeTotal >= 0, comment, department, purchasesHelper.IsForeign ? Math.Abs(purchasesHelper.Total) : 0);

            // What rounding to cents leaves between the converted lines and the converted total.
            decimal difference = homeTotal - homeSubTotal - taxDebits;
            if (purchasesHelper.IsForeign && difference != 0)
            {
                journal.AddEntry(journal.LinkedAccounts.CurrencyExchange, Math.Abs(difference), difference < 0, comment, department);
            }

            journal.uCommit(purchasesHelper.GLHelper, false, false, 0);
            return journal.RETURNTransJournalNumber;
        }

        /// <summary>
        /// Adds one leg and returns it as a signed debit (credits negative).
        /// </summary>
        private static decimal PostLeg(GLEntry journal, string account, decimal amount, bool isCredit, string comment, int department)
        {
            journal.AddEntry(account, amount, isCredit, comment, department);
            return isCredit ? -amount : amount;
        }

        /// <summary>
        /// Undoes the earlier posting of an invoice that is being adjusted: its journal is
        /// reversed without its stock lines, and its stock (and bins) are taken back out through
        /// an adjustment whose ledger lines join that reversing journal. Returns the reversing
        /// journal's number.
        /// </summary>
        private long ContraInvAndJournalEntry(PurchasesHelperEntity purchasesHelper, bool isCurrentYearAdj)
        {
            long oldJournal = purchasesHelper.InvoiceData.JourID.GetValueOrDefault();
            string comment = "Correcting J" + oldJournal;
            var adjust = new InvEntry(InvEntryTypeEnum.Adjustments, purchasesHelper.JournalDate, false, eTIMSStockType.Adjustment);
            GLEntry journal = NewPurchaseJournal(purchasesHelper, comment);
            journal.LoadReversalEntryIntoObject(oldJournal, true, true, purchasesHelper.InvoiceData.JournalDate);

            foreach (var record in GetInvoiceDocPDTData(purchasesHelper.DocumentNumber).ToList())
            {
                adjust.Add(record.PartNumber, record.Location, -record.Qty, record.LineNo, true, -record.LineValue,
                    0.0M, 0.0M, record.IsDiscountTax, record.StandardCost, record.LastReceivedCost, false, 0.0M, record.IsZeroStockValue, false, false, false, false, null, false);
            }
            foreach (InvTrackingDTEntity bin in GetInvTrackingBinData(purchasesHelper.DocumentNumber).ToList())
            {
                adjust.AddBinEntries(bin.PartNumber, bin.LocName, bin.Qty * -1, bin.LineNo, bin.BinId, false, null);
            }
            adjust.CommitJournal(false, false, true, false);
            for (int i = 0; i <= adjust.EntriesCount - 1; i++)
            {
                var line = adjust.Entries(i);
                journal.AddEntry(line.RevenueAccount, line.AmountRevenue, line.AmountRevenueIsCredit, comment, journal.ReversingEntryDepartment);
                journal.AddEntry(line.ExpenseAccount, line.AmountExp, line.AmountExpIsCredit, comment, journal.ReversingEntryDepartment);
                journal.AddEntry(line.VarianceAccount, line.AmountVariance, line.AmountVarianceIsCredit, comment, journal.ReversingEntryDepartment);
                if (!purchasesHelper.PL_NonIntegratedStock)
                {
                    journal.AddEntry(line.AssetAccount, line.AmountAsset, line.AmountAssetIsCredit, comment, journal.ReversingEntryDepartment);
                }
            }
            journal.uCommit(purchasesHelper.GLHelper, false, false, 0);
            long journalNumber = journal.RETURNTransJournalNumber;
            adjust.uCommitInvTrans(journalNumber, InvTrackingModuleTypesEnum.PurchasesDocsAdjEntries, purchasesHelper.DocumentNumber, comment, purchasesHelper.UserName, false, false);
            return journalNumber;
        }

        /// <summary>
        /// Gives back to the GRVs the quantities the invoice's earlier lines took from them, so
        /// that the adjusted lines can take them again.
        /// </summary>
        private void GRVRemainingQty(PurchasesHelperEntity purchasesHelper)
        {
            var lines = _dBContext.Repository<tblInvoiceDocPDT>().Table()
                .Where(x => x.strInvPDocID == purchasesHelper.DocumentNumber && x.strOrdPGDocID != null && x.strOrdPGDocID != "")
                .Select(x => new { x.strOrdPGDocID, x.intOrdPGDocItemLineNo, x.decBuyQty, x.decStockQty }).ToList();
            foreach (var line in lines)
            {
                _dBContext.ExecuteWithStoreProcedure("UPDATE tblOrderDocPGDT SET decBuyQtyRemain = decBuyQtyRemain + @BuyQty, decStockQtyRemain = decStockQtyRemain + @StockQty WHERE strOrdPGDocID = @GRVDocID AND intLineNo = @LineNo",
                    new SqlParameter("BuyQty", line.decBuyQty), new SqlParameter("StockQty", line.decStockQty),
                    new SqlParameter("GRVDocID", line.strOrdPGDocID), new SqlParameter("LineNo", line.intOrdPGDocItemLineNo));
            }
            _dBContext.Save();
        }

        /// <summary>
        /// Removes what the invoice's earlier posting left behind before it is posted again, as
        /// the GRV's RemoveInvDoc_InvTracking does: its document lines, its stock tracking (by
        /// UpdatePurchaseInventoryTracking), the journal allocations of the reversing and the old
        /// journal and, unless the cost-centre allocations are kept (UpdateAllocatCenters moves
        /// them to the new journal afterwards), the old journal's centre entries of its year.
        /// Returns the number of centre entries removed.
        /// </summary>
        private int RemoveInvDoc_InvTracking_CenterEnt(string documentNumber, long returnJournalId, long oldJournalId, bool isMaintainCenters, bool isCurrentYearAdj)
        {
            _dBContext.Repository<tblInvoiceDocPDTSerial>().Delete(x => x.strInvPDocID == documentNumber);
            _dBContext.Repository<tblInvoiceDocPDimension>().Delete(x => x.strInvPDocID == documentNumber);
            _dBContext.Repository<tblInvoiceDocPDTPrj>().Delete(x => x.strInvPDocID == documentNumber);
            _dBContext.Repository<tblInvoiceDocPDT>().Delete(x => x.strInvPDocID == documentNumber);
            _dBContext.Save();

            _dBContext.ProcedureName = "UpdatePurchaseInventoryTracking";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Source", documentNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return RemoveJournalAllocations_CenterEnt(returnJournalId, oldJournalId, isMaintainCenters, isCurrentYearAdj);
        }
    }
}
