using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Line type of a delivery advice line: a cash line is priced per selling unit (the mobile
    /// save divides by the order quantity for type 1 as well).
    /// </summary>
    public enum DOCTYPE
    {
        DACASH = 1
    }

    /// <summary>
    /// The stock and ledger side of saving a delivery advice (ProcessDeliveryAdvice): the issue of
    /// its lines, the journal of their cost against the DeliveryAdvice linked account, the tracking
    /// rows and the header carrying the journal number; and, when a delivery advice is adjusted,
    /// the contra of what its stored lines posted, the same way InvEntriesOperations removes one.
    /// </summary>
    public partial class DeliveryAdviceService
    {
        /// <summary>
        /// Issues the lines (quantity in stock units, position i + 1 as InsertOrderDocDADTData
        /// numbers them, their bins), posts the journal and the tracking, and writes the header.
        /// </summary>
        private InvEntry CommmitInvEntries(DAHelperEntity daHelper)
        {
            var invEntry = new InvEntry(InvEntryTypeEnum.SalesDeliveryAdvice, daHelper.DocDate, false);
            var lines = daHelper.OrderDocDADTData ?? new System.Collections.ObjectModel.ObservableCollection<OrderDocDADTEntity>();
            for (int i = 0; i < lines.Count; i++)
            {
                invEntry.Add(lines[i].PartNumber, lines[i].Location, lines[i].StockQty, i + 1, discountTax: lines[i].IsDiscountTax);
                foreach (var bin in (daHelper.ListInvBinExtRowId ?? new List<InvExtBinEntity>()).Where(b => b.RowId == lines[i].RowId))
                {
                    invEntry.AddBinEntries(bin.PartNumber, bin.LocName, bin.IssueQty, i + 1, bin.BinId);
                }
            }
            invEntry.CommitJournal();
            long journalId = PostDeliveryAdviceJournal(invEntry, daHelper, daHelper.DocDate, "Delivery Advice");
            invEntry.uCommitInvTrans(journalId, InvTrackingModuleTypesEnum.eDeliveryAdvice, daHelper.DocNumber, "Delivery Advice", daHelper.UserName);
            daHelper.JourID = journalId;
            SaveDeliveryAdviceHeader(daHelper, journalId, invEntry.InvTrackingID);
            return invEntry;
        }

        /// <summary>
        /// Reverses the stock issue and the journal of the stored lines of the delivery advice
        /// being adjusted, on the adjusting date; returns the contra journal's number.
        /// </summary>
        private long ContraInvAndJournalEntryDA(DAHelperEntity daHelper, bool isCurrentYearHist)
        {
            var invEntry = new InvEntry(InvEntryTypeEnum.SalesDeliveryAdvice, daHelper.AdjJournalDate, false);
            var storedLines = _dBContext.Repository<tblOrderDocDADT>().Table().Where(d => d.strOrdDADocID == daHelper.DocNumber)
                .OrderBy(d => d.intLineNo).Select(d => new { d.strPartNumber, d.strLocation, d.decStockQty, d.bitDiscountTax }).ToList();
            for (int i = 0; i < storedLines.Count; i++)
            {
                invEntry.Add(storedLines[i].strPartNumber, storedLines[i].strLocation, storedLines[i].decStockQty * (-1), i + 1,
                    discountTax: storedLines[i].bitDiscountTax, reversingDeliveryAdvice: true);
            }
            invEntry.CommitJournal(true);
            long journalId = PostDeliveryAdviceJournal(invEntry, daHelper, daHelper.AdjJournalDate, "Adjust Doc");
            invEntry.uCommitInvTrans(journalId, InvTrackingModuleTypesEnum.eDeliveryAdvice, daHelper.DocNumber, "Adjust Doc", daHelper.UserName, true);
            return journalId;
        }

        /// <summary>
        /// Puts the serials and lots of the adjusted lines (those not taken on by a later
        /// document) back in stock.
        /// </summary>
        private void InsertingContraSerialNumberTrackingDA(DAHelperEntity daHelper)
        {
            var rows = (daHelper.SerialNumberAdjusts ?? new List<SerialNumberAdjustEntity>()).Where(s => string.IsNullOrEmpty(s.LastDoc))
                .Select(s => new SerialNumberTrackingEntity
                {
                    PartNumber = s.PartNumber, SerialNumber = s.SerialNumber, UserName = daHelper.UserName, UpdatedDate = DateTime.Today,
                    Type = (byte)SerialNumberTypesEnum.DeliveryAdvice, DocID = daHelper.DocNumber, LineNo = s.LineNumber, Qty = s.Quantity,
                    Location = s.Location, Status = (byte)SerialNumberStatusEnum.StatusIn, Isexpired = s.IsExpiryDateExists,
                    ExpiryDate = s.ExpiryDate, BinId = Convert.ToInt64(s.BinID)
                }).ToList();
            if (rows.Count == 0)
            {
                return;
            }
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure("SerialNumberTrackingBulkInsert @SerialNumberTrackingData, @SerialType, @SerialLotControlType, @CurrentTime, @DocumentNumber",
                new SqlParameter("@SerialNumberTrackingData", SqlDbType.Structured) { Value = CreateSqlDataRecordsForSerialNumberTracking(rows), TypeName = "SerialNumberTrackingTableType" },
                new SqlParameter("@SerialType", SqlDbType.TinyInt) { Value = SerialNumberTypesEnum.DeliveryAdvice },
                new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt) { Value = SerialLotTypeEnum.LotControl },
                new SqlParameter("@CurrentTime", SqlDbType.DateTime) { Value = DateTime.Now },
                new SqlParameter("@DocumentNumber", SqlDbType.VarChar, 50) { Value = daHelper.DocNumber });
            _dBContext.Save();
        }

        /// <summary>
        /// Removes the stored lines of the adjusted delivery advice (with their bins, serials and
        /// project rows) so that the new lines take their numbers; their stock and journal were
        /// reversed by the contra journal before.
        /// </summary>
        private void RemoveInvDoc_InvTracking(string docNumber, long adjJournalId, long contraJournalId)
        {
            _dBContext.Repository<tblOrderDocDADTBin>().Delete(d => d.strOrdDADocID == docNumber);
            _dBContext.Repository<tblOrderDocDADTSerial>().Delete(d => d.strOrdDADocID == docNumber);
            _dBContext.Repository<tblOrderDocDADTPrj>().Delete(d => d.strOrdDADocID == docNumber);
            _dBContext.Repository<tblOrderDocDADT>().Delete(d => d.strOrdDADocID == docNumber);
            _dBContext.Save();
        }

        /// <summary>
        /// The journal of an inventory entry of a delivery advice: each line's revenue, cost and
        /// variance (and asset for non-integrated stock), balanced on the DeliveryAdvice linked
        /// account, as InvEntriesOperations posts a removal.
        /// </summary>
        private long PostDeliveryAdviceJournal(InvEntry invEntry, DAHelperEntity daHelper, DateTime date, string comment)
        {
            var customer = _customerService.GetSingleCustomer(daHelper.CustNumber).FirstOrDefault();
            var glEntry = new GLEntry(date, daHelper.CustomerCurrencyCode, daHelper.ExchangeRate, false, "");
            glEntry.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
            glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Sales;
            glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
            glEntry.CustVendGenInvID = daHelper.CustNumber;
            glEntry.EntryType = GLEntry.JournalEntryType.aecjet_SalesInvoices;
            glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
            glEntry.Comment = daHelper.CustNumber + " - " + customer?.CustomerDesc + ", " + comment;
            glEntry.Source = daHelper.DocNumber;

            decimal balance = 0;
            foreach (var line in invEntry._addingEntries.Concat(invEntry._removingEntries))
            {
                glEntry.AddEntry(line.RevenueAccount, line.AmountRevenue, line.AmountRevenueIsCredit, daHelper.DocNumber, daHelper.DocumentDepartment);
                glEntry.AddEntry(line.ExpenseAccount, line.AmountExp, line.AmountExpIsCredit, daHelper.DocNumber, daHelper.DocumentDepartment);
                glEntry.AddEntry(line.VarianceAccount, line.AmountVariance, line.AmountVarianceIsCredit, daHelper.DocNumber, daHelper.DocumentDepartment);
                if (Common.Shared.SystemVariables.PL_NonIntegratedStock)
                {
                    glEntry.AddEntry(line.AssetAccount, line.AmountAsset, line.AmountAssetIsCredit, daHelper.DocNumber, daHelper.DocumentDepartment);
                }
                balance += line.AmountExpIsCredit ? -line.AmountExp : line.AmountExp;
            }
            // The DeliveryAdvice account takes the other side of the cost lines, converted at the
            // document's rate for a foreign customer as InvEntriesOperations does.
            decimal home = daHelper.IsForeign ? Math.Round(balance * daHelper.ExchangeRate, 2) : balance;
            if (balance != 0)
            {
                glEntry.AddEntry(glEntry.LinkedAccounts.DeliveryAdvice, Math.Abs(home), balance > 0, daHelper.DocNumber, daHelper.DocumentDepartment,
                    daHelper.IsForeign ? Math.Abs(balance) : 0);
            }
            var glHelper = new GLEntryHelperEntity { LinkedAcctTrans_DeliveryAdvice = glEntry.LinkedAccounts.DeliveryAdvice };
            if (glEntry.LinkedAccounts.CurrencyExchange != null)
            {
                glHelper.LinkedAcctTrans_CurrencyExchange = glEntry.LinkedAccounts.CurrencyExchange;
            }
            glEntry.uCommit(glHelper, false, true);
            return glEntry.RETURNTransJournalNumber;
        }

        /// <summary>
        /// Writes the delivery advice header (a new one, or the adjusted one again) with its
        /// journal and tracking numbers.
        /// </summary>
        private void SaveDeliveryAdviceHeader(DAHelperEntity daHelper, long journalId, long invTrackId)
        {
            string OrNull(string value) => string.IsNullOrEmpty(value) ? null : value;
            var header = _dBContext.Repository<tblOrderDocDA>().Get(d => d.strOrdDADocID == daHelper.DocNumber);
            bool isNew = header == null;
            if (isNew)
            {
                header = new tblOrderDocDA { strOrdDADocID = daHelper.DocNumber, dteSystemDate = DateTime.Now, dteField13 = DateTime.Today, dteField14 = DateTime.Today };
            }
            header.lngJourID = journalId;
            header.lngInvTrackID = invTrackId;
            header.dteJournalDate = daHelper.IsAdjusting ? daHelper.AdjJournalDate : daHelper.DocDate;
            header.dteRequired = daHelper.Required;
            header.strUserName = daHelper.UserName;
            header.strCustName = daHelper.CustNumber;
            header.strSoldTo = daHelper.CustomerInfo;
            header.strShipTo = daHelper.ShipTo;
            header.strReference = daHelper.Reference;
            header.strNotes = daHelper.Notes;
            header.strAddInfo = daHelper.AddInfo;
            header.bitFromSO = !string.IsNullOrEmpty(daHelper.SONumber);
            header.strOrdDocID = OrNull(daHelper.SONumber);
            header.strOrdFQDocID = OrNull(daHelper.OrdFQDocID);
            header.strCurrency = OrNull(daHelper.CustomerCurrencyCode);
            header.bitIsForeign = daHelper.IsForeign;
            header.decExchange = daHelper.ExchangeRate;
            header.decSubTotal = daHelper.SubTotal;
            header.decVAT = daHelper.VAT;
            header.decTotal = daHelper.Total;
            header.decDiscPerc = daHelper.DiscountPerc;
            header.decDiscAmt = daHelper.DiscAmt;
            header.decDeliveryCost = daHelper.DeliveryCost;
            header.strTerm = OrNull(daHelper.Term);
            header.intDept = daHelper.DocumentDepartment == 0 ? (int?)null : daHelper.DocumentDepartment;
            header.strSalesName = OrNull(daHelper.SalesName);
            header.strStatusTypeCode = OrNull(daHelper.StatusTypeCode);
            header.bitBookmark = daHelper.IsBookmark;
            header.strSubFormated = daHelper.SubFormatted;
            header.strVATFormatted = daHelper.VATFormatted;
            header.strTotFormatted = daHelper.TotalFormatted;
            header.strDiscFormatted = daHelper.DiscountFormatted;
            header.strDeliveryCostFormatted = daHelper.DeliveryCostFormatted;
            header.strDelMethodCode = OrNull(daHelper.SelectedDeliveryMethod);
            header.decTotalWeight = daHelper.WeightCL;
            header.decTotalVolWeight = daHelper.VolumetricCL;
            header.strStoreNumber = daHelper.StoreNumber;
            header.strEDI = daHelper.EDI;
            if (isNew)
            {
                _dBContext.Repository<tblOrderDocDA>().Insert(header);
            }
            else
            {
                _dBContext.Repository<tblOrderDocDA>().Update(header);
            }
            _dBContext.Save();
        }
    }
}
