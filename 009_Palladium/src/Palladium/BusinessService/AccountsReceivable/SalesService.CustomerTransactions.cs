/*
 * Posts sales documents to the customer transaction tables through stored procedures on the shared
 * _dBContext, and drives the conversion of delivery advices (DAs) into invoices.
 * InsertIntoCustomerTrans writes a new header and its first detail row for an SO- or CR- document.
 * UpdateCustomerTrans later stamps an invoice number, amount and due date onto the header of the
 * order being invoiced, after checking the invoice against receipts already applied.
 * ProcessInvoiceConvert wraps the DA work and payment posting in one transaction scope and reports
 * failures through the returned entity instead of throwing. Each procedure call sets
 * ProcedureName, calls CreateParameters, adds its parameters and then executes, because the name
 * and the parameter list live on the shared context.
 */
using ExcelLibrary.SpreadSheet;
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.PointOfSale;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Settings;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Entities.CommonEntity;
using Palladium.Entities;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using Palladium.Common.Helpers;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Post To Customer transactions

        /// <summary>
        /// Writes a header row and a matching detail row for the document in ExistingSoNumber, but
        /// only when its amount has the sign its prefix expects; otherwise nothing is written. Both
        /// rows share one new ID, are typed as INV transactions and have no invoice document ID
        /// yet.
        /// </summary>
        public void InsertIntoCustomerTrans(SalesHelperEntity salesHelperEntity)
        {
            // haveValue becomes true only for an SO- document with a positive amount or a CR-
            // document with a negative one, and it gates all database work below.
            bool haveValue = false;
            decimal InvAmount = 0;
            decimal InvAmountForeign = 0;
            decimal TotalAmount = 0;
            decimal TotalamountF = 0;
            // Duedate is never assigned in this method, so JournalDate, DiscExpires and DueDate
            // are sent as DBNull to both procedures.
            DateTime? Duedate = null;
            // StartsWith is called on this value below, so it must be non-null whenever the
            // condition that follows passes.
            var existingSoNumber = salesHelperEntity.ExistingSoNumber;

            // The condition reduces to this: the flag equals the boolean form of Order_Only, or
            // the flag is false. Convert.ToBoolean on an enum gives true for any non-zero
            // underlying value, so which flag values pass depends on that value.
            if (salesHelperEntity.IsPartialBackordersAllowed == Convert.ToBoolean(mEnums.PL_ARPartialBackorders.Order_Only) || (salesHelperEntity.IsPartialBackordersAllowed != Convert.ToBoolean(mEnums.PL_ARPartialBackorders.Order_Only) && salesHelperEntity.IsPartialBackordersAllowed == false))
            {
                if (!salesHelperEntity.IsForeign)
                {
                    // TotalAmount is still zero here, so InvAmount is the total itself; a positive
                    // total posts for an SO- number and a negative one for a CR- number.
                    InvAmount = salesHelperEntity.Total - TotalAmount;
                    // Any other prefix, such as LB-, leaves haveValue false, and nothing is
                    // posted.
                    if (existingSoNumber.StartsWith("SO-"))
                    {
                        if (InvAmount > 0)
                        {
                            haveValue = true;
                        }
                    }
                    else if (existingSoNumber.StartsWith("CR-") && InvAmount < 0)
                    {
                        haveValue = true;
                    }
                }
                else
                {
                    // The foreign amount is set first and the home amount is its value at the
                    // exchange rate, rounded to cents.
                    InvAmountForeign = salesHelperEntity.Total - TotalamountF;
                    // Example: a Total of 120.00 and an ExchangeValue of 1.3333 give
                    // InvAmountForeign 120.00 and InvAmount round(159.996) = 160.00. Math.Round on
                    // a decimal uses banker's rounding by default, so a midpoint value such as
                    // 0.125 becomes 0.12.
                    InvAmount = Math.Round(InvAmountForeign * salesHelperEntity.ExchangeValue, 2) - TotalAmount;
                    // The sign check uses the foreign amount, so a foreign document is judged in
                    // its own currency.
                    if (existingSoNumber.StartsWith("SO-"))
                    {
                        if (InvAmountForeign > 0)
                        {
                            haveValue = true;
                        }
                    }
                    else if (existingSoNumber.StartsWith("CR-") && InvAmountForeign < 0)
                    {
                        haveValue = true;
                    }
                }
            }

            if (haveValue)
            {
                // The new ID is one more than the highest lngCustTrID at the time of the read. It
                // is kept in a local so the detail row inserted next points at the same header.
                long newCustTransTableID = (_dBContext.Repository<tblCustTran>().Table().Max(a => a.lngCustTrID));
                newCustTransTableID = newCustTransTableID + 1;
                _dBContext.ProcedureName = "InsertIntoCustomerTransTables";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustTrID", newCustTransTableID);
                _dBContext.AddParameters("CustID", salesHelperEntity.CustomerNumber);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", Duedate ?? (object)DBNull.Value);
                _dBContext.AddParameters("UserName", SystemVariables.UserName);
                // The header starts with no invoice document. UpdateCustomerTrans acts only on
                // headers whose strInvDocID is still blank and fills it in.
                _dBContext.AddParameters("InvDocID", DBNull.Value);
                // The document number is stored both as the order document ID and as the SO
                // number. UpdateCustomerTrans looks headers up by strOrdDocID.
                _dBContext.AddParameters("OrdDocID", existingSoNumber);
                _dBContext.AddParameters("SoNumber", existingSoNumber);
                _dBContext.AddParameters("TransType", (int)mEnums.PL_CustTransType.INV);
                // Home-currency postings carry a zero foreign amount, the home currency code and
                // an exchange rate of 1. Foreign postings carry both amounts, the document
                // currency and its rate.
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("InvAmount", InvAmount);
                    _dBContext.AddParameters("InvAmountF", 0);
                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                }
                else
                {
                    _dBContext.AddParameters("InvAmount", InvAmount);
                    _dBContext.AddParameters("InvAmountF", InvAmountForeign);
                    _dBContext.AddParameters("Currency", salesHelperEntity.CurrencyCode);
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", salesHelperEntity.ExchangeValue);
                }
                // The header starts unsettled and not re-rated, with no settlement discount
                // available.
                _dBContext.AddParameters("DocReRated", false);
                _dBContext.AddParameters("ReRated", DBNull.Value);
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                _dBContext.AddParameters("Settled", false);
                _dBContext.AddParameters("DiscAvail", 0);
                _dBContext.AddParameters("DiscAvailF", 0);
                _dBContext.AddParameters("DiscExpires", Duedate ?? (object)DBNull.Value);
                _dBContext.AddParameters("DueDate", Duedate ?? (object)DBNull.Value);
                _dBContext.AddParameters("JEDocID", DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.ProcedureName, _dBContext.Parameters.ToArray());
                // Save runs after each procedure, so the header is saved before the detail row
                // that references its ID is inserted.
                _dBContext.Save();

                // The detail row records the full amount as owed at posting time and has no
                // payment ID, which sets it apart from the receipt rows that UpdateCustomerTrans
                // later sums.
                _dBContext.ProcedureName = "InsertIntoCustTransDTEntry";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("dteJournalDate", Duedate ?? (object)DBNull.Value);
                _dBContext.AddParameters("lngCustTrID", newCustTransTableID);
                _dBContext.AddParameters("lngCustPayID", DBNull.Value);
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("Amount", InvAmount);
                    _dBContext.AddParameters("AmtOwingAtTime", InvAmount);
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    _dBContext.AddParameters("IsForeign", false);
                }
                else
                {
                    _dBContext.AddParameters("Amount", InvAmount);
                    _dBContext.AddParameters("AmtOwingAtTime", InvAmount);
                    _dBContext.AddParameters("AmountF", InvAmountForeign);
                    _dBContext.AddParameters("AmtOwingAtTimeF", InvAmountForeign);
                    _dBContext.AddParameters("IsForeign", true);
                }
                _dBContext.AddParameters("TransType", (int)mEnums.PL_CustTransType.INV);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.ProcedureName, _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
        }

        /// <summary>
        /// Turns an order's existing customer transaction header into an invoice when an SO is
        /// invoiced (IsSoToInvoice) or a DA is converted (isInvoiceConvert). Returns true only when
        /// an un-invoiced header was found and the update procedure ran; every other path returns
        /// false without writing. Receipt, term and COD conflicts throw
        /// InvalidUserOperationException.
        /// </summary>
        public bool UpdateCustomerTrans(SalesHelperEntity salesHelper, bool isInvoiceConvert)
        {
            try
            {
                string salesOrderNumber;

                bool isOrdered = false;
                // For a DA conversion, the order number comes from the DA record marked bitFromSO.
                // A DA not raised from an SO yields an empty string, which skips all the work
                // below.
                if (isInvoiceConvert)
                {
                    salesOrderNumber = _dBContext.Repository<tblOrderDocDA>().Table()
                        .Where(x => x.bitFromSO && x.strOrdDADocID == salesHelper.ExistingDANumber)
                        .Select(y => y.strOrdDocID)
                        .FirstOrDefault() ?? string.Empty;
                }
                else
                {
                    salesOrderNumber = salesHelper.ExistingSoNumber;
                }

                if (isInvoiceConvert || salesHelper.IsSoToInvoice)
                {
                    if (!string.IsNullOrWhiteSpace(salesOrderNumber))
                    {
                        // Only the first header with this order document ID is used.
                        var custTrans = _dBContext.Repository<tblCustTran>().Table().Where(c => c.strOrdDocID == salesOrderNumber).FirstOrDefault();
                        // Together with the next check, work goes ahead only when a header exists
                        // and has no invoice document ID yet, so an order that is already invoiced
                        // is left untouched.
                        if (custTrans == null || string.IsNullOrWhiteSpace(custTrans.strInvDocID))
                        {
                            if (custTrans != null && !string.IsNullOrWhiteSpace(custTrans.strOrdDocID))
                            {
                                _dBContext.ProcedureName = "GetCustomerTransactionData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("OrdDocID", custTrans.strOrdDocID);
                                var custTransDTData = _dBContext.ExecWithStoreProcedure<CustTransDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                // Rows with a CustPayID are receipts applied against the order.
                                // Rows without one, such as the INV detail written at posting, are
                                // left out.
                                var custPayID = custTransDTData?.Where(c => c.CustPayID != null);
                                bool isNeedToSettle = false;
                                decimal hasReceiptAmt = 0;
                                if (custPayID != null && custPayID.Count() > 0)
                                {
                                    // The currency flag of the last receipt decides whether
                                    // foreign or home amounts are summed for all receipts.
                                    if (custPayID.LastOrDefault().IsForeign)
                                    {
                                        // The receipts are summed and negated, so receipt rows of
                                        // -50 and -30 give a hasReceiptAmt of 80.
                                        hasReceiptAmt = -1 * custPayID.Sum(r => r.AmountF);
                                    }
                                    else
                                    {
                                        hasReceiptAmt = -1 * custPayID.Sum(r => r.Amount);
                                    }

                                    // Example with 80 received: an invoice Total of 70 throws,
                                    // while 80 or 100 marks the transaction for settlement.
                                    if (salesOrderNumber.StartsWith("SO-") || salesOrderNumber.StartsWith("LB-"))
                                    {
                                        if (salesHelper.Total < hasReceiptAmt)
                                        {
                                            if (salesOrderNumber.StartsWith("SO-"))
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.InvAmtLessThanSOReceiptAmt);
                                            }
                                            else if (salesOrderNumber.StartsWith("LB-"))
                                            {
                                                throw new InvalidUserOperationException(ExceptionMessage.InvAmtLessThanLBReceiptAmt);
                                            }
                                        }
                                        else
                                        {
                                            isNeedToSettle = true;
                                        }
                                    }
                                    else if (salesOrderNumber.StartsWith("CR-"))
                                    {
                                        // For credits the test is reversed. With a receipt row of
                                        // +40, hasReceiptAmt is -40, so a Total of -50 settles and
                                        // a Total of -30 throws.
                                        if (salesHelper.Total > hasReceiptAmt)
                                        {
                                            throw new InvalidUserOperationException(ExceptionMessage.InvAmtLessThanCRReceiptAmt);
                                        }
                                        else
                                        {
                                            isNeedToSettle = true;
                                        }
                                    }
                                }

                                // When there are no receipts, or the prefix is none of SO-, LB-
                                // and CR-, isNeedToSettle stays false. This home-currency amount
                                // multiplies the summed parts by the rate and rounds once. It is
                                // sent as InvAmount only for foreign documents, whose Total then
                                // goes in InvAmountF.
                                var forignAmt = Math.Round((salesHelper.SubTotal + salesHelper.DiscountAmount + salesHelper.VAT) * salesHelper.ExchangeValue, 2);

                                int netDue;
                                var cashOnDelivery = false;
                                int settleDays;
                                mEntEnums.PL_TermType termType;
                                // A term that is not found throws before anything is written.
                                TermEntity termEntity = GetISTerm(salesHelper.Term);
                                if (termEntity == null)
                                {
                                    throw new InvalidUserOperationException(ExceptionMessage.PaymentTermsNotFound);
                                }
                                netDue = termEntity.NetDue;
                                var netCalculatedFrom = (mEntEnums.PL_TermsNetCalculatedFrom)termEntity.NetCalcBy;
                                var settleDisc = termEntity.SettleDisc;
                                settleDays = termEntity.SettleDays;
                                var settleCalcBy = termEntity.SettleCalcBy;
                                var statCalculated = (mEntEnums.PL_TermsStatementDateIs)termEntity.StatCalculated;
                                cashOnDelivery = termEntity.COD;

                                // A cash-on-delivery term cannot be used for an on-account sale,
                                // and this throws before the update.
                                if (termEntity.COD && salesHelper.IsOnAccount)
                                {
                                    throw new InvalidUserOperationException(ExceptionMessage.CODMustProcessedMessage);
                                }

                                termType = (mEntEnums.PL_TermType)termEntity.TermType;
                                mEntEnums.PL_TermsCalNetCalculatedBy calCalcBy;
                                calCalcBy = (mEntEnums.PL_TermsCalNetCalculatedBy)termEntity.CalCalcBy;

                                // The due date for this update is chosen by the branches below in
                                // priority order: an explicit IS term date, then overdue interest,
                                // then net terms, then calendar terms.
                                _dBContext.ProcedureName = "CustTransUpdateSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("OrdDocID", custTrans.strOrdDocID);
                                _dBContext.AddParameters("InvDocID", salesHelper.DocumentNumber);
                                _dBContext.AddParameters("InvDepNumber", salesHelper.Reference);
                                _dBContext.AddParameters("InvAmount", salesHelper.IsForeign ? forignAmt : salesHelper.Total);
                                _dBContext.AddParameters("InvAmountF", salesHelper.IsForeign ? salesHelper.Total : 0);
                                _dBContext.AddParameters("IsNeedToSettle", isNeedToSettle);
                                _dBContext.AddParameters("IsSettled", false);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);

                                if (salesHelper.IsISTerm)
                                {
                                    _dBContext.AddParameters("DueDate", salesHelper.DueDate);
                                }
                                else if (salesHelper.AdditionalInfo == SystemVariables.PL_HPAddInfoOverdueInterest)
                                {
                                    // Overdue-interest documents fall due on the journal date
                                    // itself.
                                    var dueDate = salesHelper.JournalDate.AddDays(0);
                                    _dBContext.AddParameters("DueDate", dueDate);
                                }
                                else if (termType == mEntEnums.PL_TermType.Net)
                                {
                                    // Net terms count netDue days either from the journal date or
                                    // from the statement date that GetStatementDate derives from
                                    // it. For example, a netDue of 30 on the InvDate basis gives
                                    // the journal date plus 30 days.
                                    if (netCalculatedFrom == mEntEnums.PL_TermsNetCalculatedFrom.InvDate)
                                    {
                                        var dueDate = salesHelper.JournalDate.AddDays(netDue);
                                        _dBContext.AddParameters("DueDate", dueDate);
                                    }
                                    else
                                    {
                                        var dueDate = mSysFunctions.GetStatementDate(salesHelper.JournalDate, statCalculated);
                                        dueDate = dueDate.AddDays(netDue);
                                        _dBContext.AddParameters("DueDate", dueDate);
                                    }
                                }
                                else
                                {
                                    // Calendar terms use the last day of the journal month (EOM),
                                    // of the next month (EOM1) or of the month after that (EOM2).
                                    // Any other calCalcBy value adds no DueDate parameter.
                                    switch (calCalcBy)
                                    {
                                        case mEntEnums.PL_TermsCalNetCalculatedBy.EOM:
                                            {
                                                var dueDate = new DateTime(salesHelper.JournalDate.Year, salesHelper.JournalDate.Month, (DateTime.DaysInMonth(salesHelper.JournalDate.Year, salesHelper.JournalDate.Month)));
                                                _dBContext.AddParameters("DueDate", dueDate);
                                            }
                                            break;
                                        case mEntEnums.PL_TermsCalNetCalculatedBy.EOM1:
                                            {
                                                // AddMonths clamps the day to the target month and
                                                // only its year and month are used, so a journal
                                                // date on the 31st still works. A January journal
                                                // date gives the last day of February for EOM1: the
                                                // 28th or the 29th, depending on the year.
                                                var firstDayMonth = salesHelper.JournalDate.AddMonths(1);
                                                var dueDate = new DateTime(firstDayMonth.Year, firstDayMonth.Month, (DateTime.DaysInMonth(firstDayMonth.Year, firstDayMonth.Month)));
                                                _dBContext.AddParameters("DueDate", dueDate);
                                            }
                                            break;
                                        case mEntEnums.PL_TermsCalNetCalculatedBy.EOM2:
                                            {
                                                var firstDayMonth = salesHelper.JournalDate.AddMonths(2);
                                                var dueDate = new DateTime(firstDayMonth.Year, firstDayMonth.Month, (DateTime.DaysInMonth(firstDayMonth.Year, firstDayMonth.Month)));
                                                _dBContext.AddParameters("DueDate", dueDate);
                                            }
                                            break;
                                    }
                                }

                                _dBContext.AddParameters("IsInvoiceConvert", isInvoiceConvert);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // The detail row is updated only for SO invoicing. The header is
                                // found by the invoice number that CustTransUpdateSales has just
                                // written, so this lookup must run after it; if no header matches,
                                // FirstOrDefault yields 0.
                                if (!isInvoiceConvert)
                                {
                                    var CustTrID = _dBContext.Repository<tblCustTran>().Table().Where(x => x.strInvDocID == salesHelper.DocumentNumber).Select(x => x.lngCustTrID).FirstOrDefault();

                                    _dBContext.ProcedureName = "CustomerTransDTUpdate";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                    _dBContext.AddParameters("CustTrID", CustTrID);
                                    _dBContext.AddParameters("intTransType", mEnums.PL_CustTransType.INV);
                                    if (!salesHelper.IsForeign)
                                    {
                                        _dBContext.AddParameters("SQdecInvAmountF", 0);
                                        _dBContext.AddParameters("decInvAmount", salesHelper.Total);
                                    }
                                    else
                                    {
                                        // Here each part is rounded on its own before summing,
                                        // unlike forignAmt above, so the two results can differ by
                                        // a cent. Parts worth 1.005 and 1.005 in home currency
                                        // give 1.00 + 1.00 = 2.00 here but round(2.01) = 2.01
                                        // there.
                                        var subTotalAmt = Math.Round(salesHelper.SubTotal * salesHelper.ExchangeValue, 2);
                                        var discount = Math.Round(salesHelper.DiscountAmount * salesHelper.ExchangeValue, 2);
                                        var vatAmt = Math.Round(salesHelper.VAT * salesHelper.ExchangeValue, 2);
                                        var totalAmt = subTotalAmt + discount + vatAmt;
                                        _dBContext.AddParameters("decInvAmount", totalAmt);
                                        _dBContext.AddParameters("SQdecInvAmountF", salesHelper.Total);
                                    }
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                }
                                // This is set once the header update has run, whether or not the
                                // detail update ran.
                                isOrdered = true;
                            }
                        }
                    }
                }
                return isOrdered;
            }
            catch (Exception exp)
            {
                // Every exception, including the InvalidUserOperationException cases above,
                // reaches the caller.
                throw exp;
            }
        }

        #endregion Post To Customer transactions

        #region Process Invoice Convert

        /// <summary>
        /// Converts a DA into an invoice, or runs only the payment steps when no DA is being
        /// converted, all inside one transaction scope. Errors are not thrown: the discount line is
        /// removed and the exception is stored in ExceptionData on the returned entity, so callers
        /// must check that field.
        /// </summary>
        public SalesHelperEntity ProcessInvoiceConvert(SalesHelperEntity salesHelperEntity)
        {
            try
            {
                bool editSucceess = true;

                // The instance field _glHelper is replaced with the entity's helper before any
                // posting step runs.
                _glHelper = salesHelperEntity.GLHelper;

                Dictionary<string, InvDetailEntity> invDictionery = new Dictionary<string, InvDetailEntity>();
                // ReadUncommitted isolation and a 900-second timeout apply to all work enlisted in
                // this scope. Leaving the block without Complete, as when an exception jumps to
                // the catch, rolls that work back.
                using (var scope = new TransactionScope(TransactionScopeOption.Required,
                    new TransactionOptions
                    {
                        IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted,
                        Timeout = TimeSpan.FromSeconds(900)
                    }))
                {
                    if (salesHelperEntity.IsConvertingDA)
                    {
                        {
                            // These instance fields are reset at the start of each DA conversion,
                            // before ContraInvJournal_DelAdvice is called.
                            daCount = -1;
                            originalConvertingDocumentNumber = string.Empty;
                            _docNumbers = new List<string>();

                            // editSucceess is still true at this point, so the contra journal
                            // always runs.
                            if (editSucceess)
                            {
                                editSucceess = ContraInvJournal_DelAdvice(salesHelperEntity);
                                // For multiple DAs, a failed contra journal completes the scope,
                                // which commits the work done so far, and returns early without
                                // the stock lookups or payment posting.
                                if (salesHelperEntity.IsMultipleDA && !editSucceess)
                                {
                                    scope.Complete();
                                    return salesHelperEntity;
                                }
                            }

                            List<InvDetailEntity> ListInvQunatityvalidation = new List<InvDetailEntity>();

                            ObservableCollection<OrderDocDADTEntity> lstOrderDocDADTEntities = new ObservableCollection<OrderDocDADTEntity>();

                            // Loads the lines of one DA or of several, depending on IsMultipleDA.
                            // Only Part lines are copied, with their stock quantity, unit price
                            // excluding tax and line total.
                            _dBContext.ProcedureName = "GetInvEntriesFromOrderDocDADT";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsMultipleDA", salesHelperEntity.IsMultipleDA);
                            _dBContext.AddParameters("ExistingDANumber", salesHelperEntity.ExistingDANumber);

                            lstOrderDocDADTEntities = new ObservableCollection<OrderDocDADTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocDADTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));

                            if (lstOrderDocDADTEntities != null && lstOrderDocDADTEntities.Count > 0)
                            {
                                foreach (var order in lstOrderDocDADTEntities)
                                {
                                    if (order.Type == (int)DocumentLineType.Part)
                                    {
                                        InvDetailEntity invDetailSelectedEntity = new InvDetailEntity();
                                        invDetailSelectedEntity.PartNumber = order.PartNumber;
                                        invDetailSelectedEntity.Location = order.Location;
                                        invDetailSelectedEntity.Qty = order.StockQty;
                                        invDetailSelectedEntity.UnitPrice = order.PriceEaExc;
                                        invDetailSelectedEntity.Total = order.LineTotExc;

                                        ListInvQunatityvalidation.Add(invDetailSelectedEntity);
                                    }
                                }
                            }

                            foreach (var data in ListInvQunatityvalidation)
                            {
                                InvDetailEntity invDetailEntity = data;

                                // The on-hand quantity is read for each part and location. An
                                // empty part or location is sent as DBNull, and a missing stock
                                // row gives 0.
                                _dBContext.ProcedureName = "GetInvExtStockData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("PartNumber", (!string.IsNullOrEmpty(invDetailEntity.PartNumber) ? invDetailEntity.PartNumber : (object)DBNull.Value));
                                _dBContext.AddParameters("LocName", (!string.IsNullOrEmpty(invDetailEntity.Location) ? invDetailEntity.Location : (object)DBNull.Value));
                                var invData = _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                                var qtyOnHand = invData != null ? invData.OnHand : 0;
                                invDetailEntity.QTYOnHand = qtyOnHand;

                                // Entries are keyed by part and location joined with "|". When a
                                // key repeats, the newer line replaces the older one but inherits
                                // its QTYOnHand, so each part and location appears once.
                                if (invDictionery.ContainsKey(invDetailEntity.PartNumber + "|" + invDetailEntity.Location))
                                {
                                    InvDetailEntity InvDetail = new InvDetailEntity();
                                    if (invDictionery.TryGetValue(invDetailEntity.PartNumber + "|" + invDetailEntity.Location, out InvDetail))
                                    {
                                        var _unitPric = InvDetail.UnitPrice > invDetailEntity.UnitPrice ? InvDetail.UnitPrice : invDetailEntity.UnitPrice;
                                        var total = (InvDetail.Qty - invDetailEntity.Qty) * _unitPric;
                                        invDetailEntity.QTYOnHand = InvDetail.QTYOnHand;
                                        invDictionery.Remove(InvDetail.PartNumber + "|" + InvDetail.Location);
                                    }
                                }
                                invDictionery.Add(invDetailEntity.PartNumber + "|" + invDetailEntity.Location, invDetailEntity);
                            }
                        }
                    }
                    // This runs for DA conversions and for other invoices alike, and
                    // PostPaymentsAndFiscalDocuments runs next whatever value it returns.
                    editSucceess = PaymentVATInvoiceCalcMethod(salesHelperEntity);

                    PostPaymentsAndFiscalDocuments(salesHelperEntity);
                    // Reached only if both steps above return without throwing.
                    scope.Complete();
                }
                return salesHelperEntity;
            }
            catch (Exception ex)
            {
                // This runs after the scope has been disposed without Complete, so the work
                // enlisted in the transaction has already been rolled back.
                RemoveDiscountLine(salesHelperEntity);

                salesHelperEntity.ExceptionData = ex;
                return salesHelperEntity;
            }
        }
        #endregion Process Invoice Convert
    }
}
