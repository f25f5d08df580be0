/*
 * Records a sale's customer-transaction entry from its payment term, then posts the payments and
 * credit notes that go with it. FindTermsForInvoice loads the term and works out three values: the
 * settlement discount, when the discount expires and when the invoice is due. It takes the next
 * transaction ID as the table's highest ID plus one, or 1 when the table is empty. It writes the
 * row through one stored procedure, or through WriteToTblCustTrans and WriteToTblCustTransDT for a
 * converted invoice. It then builds receipt lines per tender for ProcessReceipt, or writes a
 * payment-plan deposit, and may apply credit notes through ProcessCreditNotes. The helper
 * service's RecNum and IsDuplicateReceiptNumber are shared state: after a failed call with a
 * duplicate number, RecNum moves to the next receipt number and the sale is handed back to
 * ProcessInvoice, ProcessInvoiceConvert or ProcessInvoiceConvertReq.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Common.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region TERMS

        /// <summary>
        /// Writes the transaction row unless isCustTransUpdate is true, then makes receipts and
        /// applies credit notes. An update skips the term lookup and the insert entirely, so
        /// CustTrID stays 0 for the receipt and credit-note calls. jourIDGL reaches only
        /// ProcessReceipt; credit notes are given 0. isInvoiceConvert selects the convert write
        /// methods and a separate receipt path, which advances RecNum after a successful receipt
        /// only in its negative split case.
        /// </summary>
        internal void FindTermsForInvoice(SalesHelperEntity salesHelperEntity, bool isCustTransUpdate, long jourIDGL, bool isInvoiceConvert)
        {
            try
            {
                // Seeds the helper service's receipt state from the sale. The code below reads
                // IsDuplicateReceiptNumber after each failed call and rewrites RecNum, so both
                // must hold this sale's values before any receipt or credit-note call.
                _salesHelperService.IsDuplicateReceiptNumber = salesHelperEntity.IsDuplicateReceiptNumber;
                _salesHelperService.RecNum = salesHelperEntity.RecNum;
                // Only the insert block assigns this, so for an update it stays 0, and that 0 is
                // what ProcessReceipt and ProcessCreditNotes receive.
                var CustTrID = 0L;

                #region WHEN ISCUSTTRANSUPDATE
                // The term lookup, ID generation and row insert run only for a new transaction; an
                // update goes straight to receipts and credit notes.
                if (!isCustTransUpdate)
                {
                    #region VARIABLE DECLARATION
                    // Local copies of the term's settings, filled from the loaded TermEntity
                    // below; the byte values are later cast to the term enums that the date rules
                    // and WriteToTblCustTrans take.
                    var NetDue = 0;
                    var NetCalcBy = new byte();
                    var SettleDisc = 0.0m;
                    var SettleDays = 0;
                    var SettleCalcBy = new byte();
                    var StatCalculated = new byte();
                    #endregion

                    #region SELECT * FROM TBLTERMS

                    TermEntity termEntity = new TermEntity();
                    // The term code is looked up in one of two sources: GetISTerm for an IsISTerm
                    // sale, GetTerm otherwise. The TermEntity created on the line above is
                    // replaced by the result. A null result stops the method with a user-facing
                    // error before anything is written.
                    termEntity = (salesHelperEntity.IsISTerm) ? GetISTerm(salesHelperEntity.Term) : GetTerm(salesHelperEntity.Term);

                    if (termEntity == null)
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException(ExceptionMessage.TermNotFoundException);
                    }

                    NetDue = termEntity.NetDue;
                    NetCalcBy = termEntity.NetCalcBy;
                    SettleDisc = termEntity.SettleDisc;
                    SettleDays = termEntity.SettleDays;
                    SettleCalcBy = termEntity.SettleCalcBy;
                    StatCalculated = termEntity.StatCalculated;

                    // A COD term may not be put on account in a QUICK save. The check runs after
                    // the term is known but before the transaction ID is taken, so a rejection
                    // leaves nothing written by this method.
                    if (termEntity.COD && salesHelperEntity.IsOnAccount && ObjStationSession.PL_SaveType == "QUICK")
                    {
                        throw new Palladium.Common.Helpers.InvalidUserOperationException(ExceptionMessage.CODMustProcessedMessage);
                    }

                    // TermType decides further down whether the due date is NetDue days away
                    // (standard term) or a month end. NetCalcBy is read as a byte in the standard
                    // case and, through this enum cast, in the month-end cases.
                    int TermIsType = termEntity.TermType;
                    TermsCalNetCalculatedByEnum NetCalbyEnum = (TermsCalNetCalculatedByEnum)termEntity.NetCalcBy;
                    // The term holds the settlement discount as a percentage; this turns it into a
                    // fraction, so 2.5 becomes 0.025. Every later use, including the value passed
                    // to WriteToTblCustTrans, expects the fraction.
                    SettleDisc *= Convert.ToDecimal(0.01);
                    #endregion

                    #region GENARATE CUSTTRID
                    // The new ID is the highest existing lngCustTrID plus one, or 1 for an empty
                    // table: with a highest ID of 41 the new row gets 42. Max is only taken once
                    // rows are known to exist.
                    if (_dBContext.Repository<tblCustTran>().Table().Count() == 0)
                        CustTrID = 1;
                    else
                    {
                        CustTrID = _dBContext.Repository<tblCustTran>().Table().Max(x => x.lngCustTrID);
                        CustTrID = CustTrID + 1;
                    }
                    #endregion

                    // A normal save writes the header and detail rows through one stored-procedure
                    // call. A converted invoice instead goes through WriteToTblCustTrans and
                    // WriteToTblCustTransDT, which are given the same term values.
                    if (!isInvoiceConvert)
                    {
                        #region INSERT WHEN NORMAL INVOICE SAVE

                        // The procedure name is set and CreateParameters called before the
                        // AddParameters calls that follow. ExecuteWithStoreProcedure at the end of
                        // this block sends all the collected parameters together.
                        _dBContext.ProcedureName = "InsertCustTransAndCustTransDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CustTrID", (CustTrID));
                        _dBContext.AddParameters("CustID", (salesHelperEntity.CustName));
                        // SystemDate is the current date of the machine doing the save.
                        // JournalDate is the sale's posting date, and the discount expiry and due
                        // date below are counted from it.
                        _dBContext.AddParameters("SystemDate", (DateTime.Today));
                        _dBContext.AddParameters("JournalDate", (salesHelperEntity.JournalDate));
                        _dBContext.AddParameters("UserName", (salesHelperEntity.UserName));
                        _dBContext.AddParameters("InvDocID", (salesHelperEntity.DocumentNumber));
                        _dBContext.AddParameters("InvDepartment", (salesHelperEntity.Reference));

                        // A sale converted from a sales order stores the layaway number formatted
                        // by LayawayHelpers. Any other sale stores SoNumberInv when IsSoNumberInv
                        // is set, and an empty string otherwise.
                        if (salesHelperEntity.IsSoToInvoice)
                        {
                            _dBContext.AddParameters("SoNumber", LayawayHelpers.GetFormattedLayawayNumber(this.mPalladiumConfigEntity, salesHelperEntity));
                        }
                        else
                        {
                            _dBContext.AddParameters("SoNumber", (salesHelperEntity.IsSoNumberInv ? salesHelperEntity.SoNumberInv : string.Empty));
                        }

                        _dBContext.AddParameters("TransType", (1));

                        // The settlement discount is taken on Total in the sale's own currency and
                        // rounded to cents: 100.00 on a 2.5 percent term gives 2.50. The three New
                        // amounts convert the sub-total, DiscountAmount and VAT to home currency,
                        // each rounded on its own. They are used only for a foreign row.
                        var discExp = Math.Round(salesHelperEntity.Total * SettleDisc, 2);
                        decimal NewInvAmount = Math.Round(salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue, 2);
                        decimal NewRoundingAmount = Math.Round(salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue, 2);
                        decimal NewVATAmount = Math.Round(salesHelperEntity.VAT * salesHelperEntity.ExchangeValue, 2);
                        // Home-currency row, used when the sale is not foreign or a conversion is
                        // requested. Total and the discount are stored as they are, the foreign
                        // columns get 0 and the exchange rate is 1.
                        if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                        {
                            _dBContext.AddParameters("InvAmount", (salesHelperEntity.Total));
                            _dBContext.AddParameters("InvAmountF", (0));
                            _dBContext.AddParameters("Currency", (salesHelperEntity.PL_HomeCurrencyCode));
                            _dBContext.AddParameters("Exchange", (1));
                            _dBContext.AddParameters("DiscAvail", (discExp));
                            _dBContext.AddParameters("DiscAvailF", (0));
                        }
                        else
                        {
                            // The foreign row's home amount is the sum of the three separately
                            // rounded parts, not Total times the rate, so it can differ from a
                            // single rounding by a cent. Take SubTotal 80, DiscountAmount 0.50,
                            // VAT 20 and a rate of 1.5: the sum is 120.00 + 0.75 + 30.00 = 150.75,
                            // while InvAmountF keeps Total.
                            _dBContext.AddParameters("InvAmount", (NewInvAmount + NewRoundingAmount + NewVATAmount));
                            _dBContext.AddParameters("InvAmountF", (salesHelperEntity.Total));
                            _dBContext.AddParameters("Currency", (salesHelperEntity.CustomerCurrencyCode));
                            _dBContext.AddParameters("Exchange", (salesHelperEntity.ExchangeValue));
                            // The discount in the sale's currency goes to DiscAvailF unchanged.
                            // Its home value is converted and rounded again, so 2.50 at a rate of
                            // 1.5 gives 3.75.
                            _dBContext.AddParameters("DiscAvail", (Math.Round(discExp * salesHelperEntity.ExchangeValue, 2)));
                            _dBContext.AddParameters("DiscAvailF", (discExp));
                        }
                        // True only for a foreign sale with no conversion requested, the same
                        // condition, inverted, that chose the home-currency branches above and
                        // below.
                        _dBContext.AddParameters("IsForeign", ((!salesHelperEntity.IsConvertingReq && salesHelperEntity.IsForeign)));
                        _dBContext.AddParameters("IsDocReRated", (false));
                        _dBContext.AddParameters("ReRated", (DBNull.Value));
                        _dBContext.AddParameters("ReRateCumltveValue", (0));
                        // Decides whether the invoice starts out settled. A sale not on account, a
                        // Split Payment or an IsISTerm sale is judged by what was paid outside the
                        // account. Any other on-account sale starts unsettled.
                        if (!salesHelperEntity.IsOnAccount || salesHelperEntity.SelectedPayment == "Split Payment" || salesHelperEntity.IsISTerm)
                        {
                            if (salesHelperEntity.IsSplitPmtUsed)
                            {
                                // With split tenders the invoice is settled only when the
                                // non-account part covers the whole Total, so 60.00 paid against a
                                // 100.00 total stays unsettled.
                                _dBContext.AddParameters("IsSettled", salesHelperEntity.OrderTotalNonAccountPaymentSplitPmt >= salesHelperEntity.Total);
                            }
                            else if (salesHelperEntity.IsISTerm)
                            {
                                // For an IsISTerm sale the non-account deposit must reach Total.
                                _dBContext.AddParameters("IsSettled", salesHelperEntity.OrderTotalNonAccountPaymentPlanDeposit >= salesHelperEntity.Total);
                            }
                            else
                            {
                                // Reached by a sale that is not on account and uses neither split
                                // tenders nor an IsISTerm term. It is also reached when Split
                                // Payment is selected but IsSplitPmtUsed is false. Such a sale is
                                // marked settled outright.
                                _dBContext.AddParameters("IsSettled", (true));
                            }
                        }
                        else
                        {
                            _dBContext.AddParameters("IsSettled", (false));
                        }

                        // When the term's settlement is calculated from the invoice date (0), the settlement discount
                        // expires SettleDays after the journal date. Any other value counts from
                        // the statement date that StatCalculated selects.
                        if (SettleCalcBy == 0)
                        {
                            // For example, a 10-day settlement from a journal date on the 5th
                            // expires on the 15th of the same month.
                            _dBContext.AddParameters("DiscExpires", (salesHelperEntity.JournalDate.AddDays(SettleDays)));
                        }
                        else
                        {
                            //Get StatementDate
                            var StatementDate = CommonFunctions.GetStatementDate(salesHelperEntity.JournalDate, (TermsStatementDateIsEnum)StatCalculated);
                            // GetStatementDate picks the statement date from the journal date and
                            // the term's StatCalculated setting. SettleDays is added to that
                            // statement date, not to the journal date.
                            _dBContext.AddParameters("DiscExpires", (StatementDate.AddDays(SettleDays)));
                        }

                        // The due date is chosen in this order. An IsISTerm sale keeps the DueDate
                        // already on the sale. An overdue-interest charge is due on its journal
                        // date. A standard term adds NetDue days. Any other term type falls due at
                        // a month end.
                        if (salesHelperEntity.IsISTerm)
                        {
                            _dBContext.AddParameters("DueDate", (salesHelperEntity.DueDate));
                        }
                        else if (salesHelperEntity.AdditionalInfo == SystemVariables.PL_HPAddInfoOverdueInterest)
                        {
                            // AddDays(0) leaves the journal date as it is, so the interest charge
                            // falls due on the day it is posted.
                            _dBContext.AddParameters("DueDate", (salesHelperEntity.JournalDate.AddDays(0)));
                        }
                        else if (TermIsType == (int)TermTypeEnum.Standard)
                        {
                            // NetDue is counted from the journal date when the term says invoice
                            // date, and from the term's statement date otherwise. NetDue 30 from a
                            // journal date on the 1st of a 31-day month gives the 31st.
                            if (NetCalcBy == (byte)TermsNetCalculatedFromEnum.InvoiceDate)
                            {
                                _dBContext.AddParameters("DueDate", (salesHelperEntity.JournalDate.AddDays(NetDue)));
                            }
                            else
                            {
                                //Get StatementDate
                                var StatementDate = CommonFunctions.GetStatementDate(salesHelperEntity.JournalDate, (TermsStatementDateIsEnum)StatCalculated);
                                _dBContext.AddParameters("DueDate", (StatementDate.AddDays(NetDue)));
                            }
                        }
                        else
                        {
                            // Non-standard terms ignore NetDue and fall due at the end of a month:
                            // the journal date's own month, the next month or the one after.
                            switch (NetCalbyEnum)
                            {
                                case TermsCalNetCalculatedByEnum.CurrentMonthEnd:
                                    // Built from the journal date's year and month with
                                    // DaysInMonth as the day, so a journal date on the 12th of a
                                    // 30-day month falls due on the 30th.
                                    var CurrentMonthEndDate = new DateTime(salesHelperEntity.JournalDate.Year, salesHelperEntity.JournalDate.Month, DateTime.DaysInMonth(salesHelperEntity.JournalDate.Year, salesHelperEntity.JournalDate.Month));
                                    _dBContext.AddParameters("DueDate", (CurrentMonthEndDate));
                                    break;
                                case TermsCalNetCalculatedByEnum.NextMonthEnd:
                                    // AddMonths(1) first moves into the next month, clamping the
                                    // day when that month is shorter, so the 31st becomes the
                                    // 30th. DaysInMonth then moves to that month's last day, so
                                    // the clamp never pulls the due date short.
                                    var NextMonthEndDate = salesHelperEntity.JournalDate.AddMonths(1);
                                    var NextMonthEndDateEndDate = new DateTime(NextMonthEndDate.Year, NextMonthEndDate.Month, DateTime.DaysInMonth(NextMonthEndDate.Year, NextMonthEndDate.Month));
                                    _dBContext.AddParameters("DueDate", (NextMonthEndDateEndDate));
                                    break;
                                case TermsCalNetCalculatedByEnum.Next2MonthEnd:
                                    // Works as in the case above but two months ahead. AddMonths
                                    // also rolls the year over, so a journal date in November
                                    // falls due at the end of January.
                                    var Next2MonthEndDate = salesHelperEntity.JournalDate.AddMonths(2);
                                    var Next2MonthEndDateEndDate = new DateTime(Next2MonthEndDate.Year, Next2MonthEndDate.Month, DateTime.DaysInMonth(Next2MonthEndDate.Year, Next2MonthEndDate.Month));
                                    _dBContext.AddParameters("DueDate", (Next2MonthEndDateEndDate));
                                    break;
                            }
                        }

                        // An invoice row carries no journal-entry, order or customer-payment link,
                        // so all three are stored as database nulls.
                        _dBContext.AddParameters("JEDocID", (DBNull.Value));
                        _dBContext.AddParameters("OrdDocID", (DBNull.Value));
                        _dBContext.AddParameters("CustPayID", (DBNull.Value));
                        // The amount owing when the invoice was raised repeats the invoice
                        // amounts. A home-currency row stores the home total alone; a foreign row
                        // stores the three-part converted sum alongside the foreign Total.
                        if (!salesHelperEntity.IsForeign || salesHelperEntity.IsConvertingReq)
                        {
                            _dBContext.AddParameters("AmtOwingAtTime", (salesHelperEntity.Total));
                            _dBContext.AddParameters("AmtOwingAtTimeF", (0));
                        }
                        else
                        {
                            _dBContext.AddParameters("AmtOwingAtTime", (NewInvAmount + NewRoundingAmount + NewVATAmount));
                            _dBContext.AddParameters("AmtOwingAtTimeF", (salesHelperEntity.Total));
                        }

                        _dBContext.AddParameters("IsReversed", (false));

                        // Sends every parameter added since CreateParameters in one
                        // stored-procedure call. If it throws, the exception leaves through the
                        // catch below before any receipt is made.
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                        #endregion
                    }
                    else
                    {
                        #region INSERT WHEN INVOICE CONVERT SAVE

                        // The convert path gives WriteToTblCustTrans the term's raw settings and
                        // the foreign flag, in place of the dates and amounts worked out in the
                        // other branch. SettleDisc is already a fraction at this point.
                        WriteToTblCustTrans(salesHelperEntity, CustTrID, (!salesHelperEntity.IsConvertingReq && salesHelperEntity.IsForeign), NetCalbyEnum, SettleDisc, NetDue, SettleDays, (TermsNetCalculatedFromEnum)NetCalcBy, (TermsSettleCalculatedFromEnum)SettleCalcBy, (TermsStatementDateIsEnum)StatCalculated, (TermTypeEnum)TermIsType);

                        // The detail row is written after the header row, under the same CustTrID.
                        WriteToTblCustTransDT(salesHelperEntity, CustTrID);

                        #endregion
                    }
                }
                #endregion

                #region MAKE RECEIPT

                // This list is declared outside both sections; the credit-note section starts it
                // afresh, so it never carries the receipt section's lines.
                var splitPaymentInputModels = new List<ProcessReceiptInputEntity>();

                //START MAKE RECEIPT
                if (!salesHelperEntity.IsOnAccount || salesHelperEntity.IsISTerm)
                {
                    // Receipts are made only for a sale not put on account, or for an IsISTerm
                    // sale. A converted invoice takes this first branch and a normal save takes
                    // the else branch. Both skip a zero Total and clear the duplicate-receipt flag
                    // before any receipt call.
                    if (isInvoiceConvert)
                    {
                        // Cleared so that the flag tested after a failed call below is not one
                        // left over from the seeding at the top of the method.
                        _salesHelperService.IsDuplicateReceiptNumber = false;

                        if (salesHelperEntity.Total != decimal.Zero)
                        {
                            if (salesHelperEntity.IsISTerm)
                            {
                                // Copies the just-cleared flag onto the sale before the deposit is
                                // written, so the deposit write sees false.
                                salesHelperEntity.IsDuplicateReceiptNumber = _salesHelperService.IsDuplicateReceiptNumber;

                                // An IsISTerm sale records its payment as a payment-plan deposit,
                                // not a receipt; the foreign flag is the one stored on the
                                // transaction row. If the write returns false the sale is handed
                                // back. isInvoiceConvert is always true here, so a conversion
                                // request goes to ProcessInvoiceConvertReq and anything else to
                                // ProcessInvoiceConvert.
                                if (!WriteTblPaymentPlanDeposit(salesHelperEntity, false, !salesHelperEntity.IsConvertingReq && salesHelperEntity.IsForeign))
                                {
                                    if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                    {
                                        ProcessInvoiceConvert(salesHelperEntity);
                                    }
                                    else if (salesHelperEntity.IsConvertingReq)
                                    {
                                        ProcessInvoiceConvertReq(salesHelperEntity);
                                    }
                                    else
                                    {
                                        ProcessInvoice(salesHelperEntity, false);
                                    }
                                }
                            }
                            else
                            {
                                // Without split tenders the whole Total becomes one receipt line
                                // against the selected payment's account. The sale's own RecNum is
                                // used as the receipt number.
                                if (!salesHelperEntity.IsSplitPmtUsed)
                                {

                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                    {
                                        AccountNumber = mSysFunctions.GetAccountNumber(salesHelperEntity.AccountNumber),
                                        PaidTotal = salesHelperEntity.Total,
                                        Total = salesHelperEntity.Total,
                                        TenderTypeIndex = salesHelperEntity.SelectedPaymentIndex,
                                        TenderTypeName = salesHelperEntity.SelectedPayment,
                                        Comments = string.Empty,
                                        ReceiptNumber = salesHelperEntity.RecNum
                                    });

                                    // On failure with a duplicate number, the service moves to
                                    // NextDocNumberReceipts and the flag is cleared before the
                                    // sale is handed back for another pass. On success this
                                    // convert branch leaves RecNum unchanged.
                                    if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                    {
                                        if (_salesHelperService.IsDuplicateReceiptNumber)
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                            _salesHelperService.IsDuplicateReceiptNumber = false;
                                        }

                                        if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvert(salesHelperEntity);
                                        }
                                        else if (salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvertReq(salesHelperEntity);
                                        }
                                        else
                                        {
                                            ProcessInvoice(salesHelperEntity, false);
                                        }
                                    }
                                }
                                else if (salesHelperEntity.IsSplitPmtUsed)
                                {
                                    // Positive total: one receipt line per tender that carries
                                    // money. A cash tender, when change was given, is recorded at
                                    // the net cash kept instead of its MethodAmount. A net of zero
                                    // or more gets an empty comment; a negative net gets the
                                    // change message with the document number.
                                    if (salesHelperEntity.Total > decimal.Zero)
                                    {
                                        var CalculatedChangeAmount = decimal.Zero;
                                        decimal TotalSplitEnteredAmount = decimal.Zero;
                                        foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                        {
                                            TotalSplitEnteredAmount += tenderItem.MethodAmount;
                                            if (tenderItem.IsCash && salesHelperEntity.SplitPaymentChangeAmount > decimal.Zero)
                                            {
                                                // Worked from the sale-level cash and change
                                                // amounts, not from this tender. 50.00 cash with
                                                // 10.00 change gives 40.00; 5.00 cash with 10.00
                                                // change gives -5.00 and takes the change-message
                                                // branch. This line skips the zero-amount and
                                                // on-account checks applied to other tenders.
                                                CalculatedChangeAmount = salesHelperEntity.SplitPaymentCashAmount - salesHelperEntity.SplitPaymentChangeAmount;
                                                if (CalculatedChangeAmount < decimal.Zero)
                                                {
                                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                    {
                                                        AccountNumber = tenderItem.MethodAccount,
                                                        PaidTotal = CalculatedChangeAmount,
                                                        Total = salesHelperEntity.Total,
                                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                        TenderTypeName = tenderItem.Name,
                                                        Comments = string.Format(SystemVariables.ChangeMessgae, salesHelperEntity.DocumentNumber),
                                                        ReceiptNumber = salesHelperEntity.RecNum
                                                    });
                                                }
                                                else
                                                {
                                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                    {
                                                        AccountNumber = tenderItem.MethodAccount,
                                                        PaidTotal = CalculatedChangeAmount,
                                                        Total = salesHelperEntity.Total,
                                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                        TenderTypeName = tenderItem.Name,
                                                        Comments = string.Empty,
                                                        ReceiptNumber = salesHelperEntity.RecNum
                                                    });
                                                }
                                            }
                                            else if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                            {
                                                // Other tenders, and cash when no change was given,
                                                // add a line only when their amount is non-zero and
                                                // they are not on account. The on-account part of a
                                                // split produces no receipt line.
                                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                {
                                                    AccountNumber = tenderItem.MethodAccount,
                                                    PaidTotal = tenderItem.MethodAmount,
                                                    Total = salesHelperEntity.Total,
                                                    TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                    TenderTypeName = tenderItem.Name,
                                                    Comments = string.Empty,
                                                    ReceiptNumber = salesHelperEntity.RecNum
                                                });
                                            }
                                        }

                                        // ProcessReceipt is called only when at least one line was
                                        // collected. A failure gets the same duplicate-number
                                        // reset and hand-back; a success leaves RecNum unchanged
                                        // in this convert branch.
                                        if (splitPaymentInputModels != null && splitPaymentInputModels.Count > 0)
                                        {
                                            if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                            {
                                                if (_salesHelperService.IsDuplicateReceiptNumber)
                                                {
                                                    _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                                    _salesHelperService.IsDuplicateReceiptNumber = false;
                                                }

                                                if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                                {
                                                    ProcessInvoiceConvert(salesHelperEntity);
                                                }
                                                else if (salesHelperEntity.IsConvertingReq)
                                                {
                                                    ProcessInvoiceConvertReq(salesHelperEntity);
                                                }
                                                else
                                                {
                                                    ProcessInvoice(salesHelperEntity, false);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Total is non-zero and not positive here, so the sale is
                                        // negative. Each non-zero, non-account tender has its
                                        // amount's sign flipped, so 30.00 becomes -30.00, and no
                                        // change handling applies.
                                        var TotalSplitEnteredAmount = decimal.Zero;
                                        foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                        {
                                            TotalSplitEnteredAmount += tenderItem.MethodAmount;

                                            if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                            {
                                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                {
                                                    AccountNumber = tenderItem.MethodAccount,
                                                    PaidTotal = tenderItem.MethodAmount * (-1),
                                                    Total = salesHelperEntity.Total,
                                                    TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                    TenderTypeName = tenderItem.Name,
                                                    Comments = string.Empty,
                                                    ReceiptNumber = salesHelperEntity.RecNum
                                                });
                                            }
                                        }
                                        // In this negative convert case a successful receipt moves
                                        // RecNum on to NextDocNumberReceipts. It is the only
                                        // convert receipt branch that does so.
                                        if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                        {
                                            //RESET ReceiptNumber

                                            if (_salesHelperService.IsDuplicateReceiptNumber)
                                            {
                                                _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                                _salesHelperService.IsDuplicateReceiptNumber = false;
                                            }

                                            if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                            {
                                                ProcessInvoiceConvert(salesHelperEntity);
                                            }
                                            else if (salesHelperEntity.IsConvertingReq)
                                            {
                                                ProcessInvoiceConvertReq(salesHelperEntity);
                                            }
                                            else
                                            {
                                                ProcessInvoice(salesHelperEntity, false);
                                            }
                                        }
                                        else
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Normal save: the same zero-Total guard and flag reset as the convert
                        // path, but every successful receipt below moves RecNum on to
                        // NextDocNumberReceipts.
                        if (salesHelperEntity.Total != decimal.Zero)
                        {
                            _salesHelperService.IsDuplicateReceiptNumber = false;

                            if (salesHelperEntity.IsISTerm)
                            {
                                // An IsISTerm sale writes a deposit here only when it comes from a
                                // sales order. Any other IsISTerm sale makes no receipt in a
                                // normal save.
                                if (salesHelperEntity.IsSoToInvoice)
                                {
                                    salesHelperEntity.IsDuplicateReceiptNumber = _salesHelperService.IsDuplicateReceiptNumber;
                                    // Unlike the convert path, the foreign flag passed here is
                                    // IsForeign alone, without the IsConvertingReq check.
                                    // isInvoiceConvert is false here, so a failure goes to
                                    // ProcessInvoiceConvertReq for a conversion request and to
                                    // ProcessInvoice otherwise.
                                    if (!WriteTblPaymentPlanDeposit(salesHelperEntity, false, salesHelperEntity.IsForeign))
                                    {
                                        if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvert(salesHelperEntity);
                                        }
                                        else if (salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvertReq(salesHelperEntity);
                                        }
                                        else
                                        {
                                            ProcessInvoice(salesHelperEntity, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (!salesHelperEntity.IsSplitPmtUsed)
                                {
                                    // One receipt line for the whole Total, built exactly as in
                                    // the convert path.
                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                    {
                                        AccountNumber = mSysFunctions.GetAccountNumber(salesHelperEntity.AccountNumber),
                                        PaidTotal = salesHelperEntity.Total,
                                        Total = salesHelperEntity.Total,
                                        TenderTypeIndex = salesHelperEntity.SelectedPaymentIndex,
                                        TenderTypeName = salesHelperEntity.SelectedPayment,
                                        Comments = string.Empty,
                                        ReceiptNumber = salesHelperEntity.RecNum
                                    });

                                    // A failed receipt gets the same duplicate-number reset and
                                    // hand-back as above. A successful one moves the service's
                                    // RecNum on to NextDocNumberReceipts.
                                    if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                    {
                                        //RESET ReceiptNumber

                                        if (_salesHelperService.IsDuplicateReceiptNumber)
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                            _salesHelperService.IsDuplicateReceiptNumber = false;
                                        }

                                        if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvert(salesHelperEntity);
                                        }
                                        else if (salesHelperEntity.IsConvertingReq)
                                        {
                                            ProcessInvoiceConvertReq(salesHelperEntity);
                                        }
                                        else
                                        {
                                            ProcessInvoice(salesHelperEntity, false);
                                        }
                                    }
                                    else
                                    {
                                        _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                    }
                                }
                                else if (salesHelperEntity.IsSplitPmtUsed)
                                {
                                    // Positive split total, built as in the convert path. A cash
                                    // tender with change is recorded at its net cash; every other
                                    // non-zero, non-account tender at its MethodAmount.
                                    if (salesHelperEntity.Total > decimal.Zero)
                                    {
                                        var CalculatedChangeAmount = decimal.Zero;
                                        var TotalSplitEnteredAmount = decimal.Zero;
                                        foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                        {
                                            TotalSplitEnteredAmount += tenderItem.MethodAmount;
                                            if (tenderItem.IsCash && salesHelperEntity.SplitPaymentChangeAmount > decimal.Zero)
                                            {
                                                // With SplitPaymentCashAmount 20.00 and
                                                // SplitPaymentChangeAmount 20.00 this gives 0. That
                                                // is not below zero, so a zero cash line with an
                                                // empty comment is still added.
                                                CalculatedChangeAmount = salesHelperEntity.SplitPaymentCashAmount - salesHelperEntity.SplitPaymentChangeAmount;
                                                if (CalculatedChangeAmount < decimal.Zero)
                                                {
                                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                    {
                                                        AccountNumber = tenderItem.MethodAccount,
                                                        PaidTotal = CalculatedChangeAmount,
                                                        Total = salesHelperEntity.Total,
                                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                        TenderTypeName = tenderItem.Name,
                                                        Comments = string.Format(SystemVariables.ChangeMessgae, salesHelperEntity.DocumentNumber),
                                                        ReceiptNumber = salesHelperEntity.RecNum
                                                    });
                                                }
                                                else
                                                {
                                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                    {
                                                        AccountNumber = tenderItem.MethodAccount,
                                                        PaidTotal = CalculatedChangeAmount,
                                                        Total = salesHelperEntity.Total,
                                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                        TenderTypeName = tenderItem.Name,
                                                        Comments = string.Empty,
                                                        ReceiptNumber = salesHelperEntity.RecNum
                                                    });
                                                }
                                            }
                                            else if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                            {
                                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                {
                                                    AccountNumber = tenderItem.MethodAccount,
                                                    PaidTotal = tenderItem.MethodAmount,
                                                    Total = salesHelperEntity.Total,
                                                    TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                    TenderTypeName = tenderItem.Name,
                                                    Comments = string.Empty,
                                                    ReceiptNumber = salesHelperEntity.RecNum
                                                });
                                            }
                                        }
                                        // Called only when a line was collected. A success
                                        // advances RecNum; a failure resets a duplicate number and
                                        // hands the sale back.
                                        if (splitPaymentInputModels != null && splitPaymentInputModels.Count > 0)
                                        {
                                            if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                            {
                                                //RESET ReceiptNumber

                                                if (_salesHelperService.IsDuplicateReceiptNumber)
                                                {
                                                    _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                                    _salesHelperService.IsDuplicateReceiptNumber = false;
                                                }

                                                if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                                {
                                                    ProcessInvoiceConvert(salesHelperEntity);
                                                }
                                                else if (salesHelperEntity.IsConvertingReq)
                                                {
                                                    ProcessInvoiceConvertReq(salesHelperEntity);
                                                }
                                                else
                                                {
                                                    ProcessInvoice(salesHelperEntity, false);
                                                }
                                            }
                                            else
                                            {
                                                _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Negative split total with every non-zero, non-account
                                        // amount's sign flipped, as in the convert path. A
                                        // successful receipt advances RecNum.
                                        var TotalSplitEnteredAmount = decimal.Zero;
                                        foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                        {
                                            TotalSplitEnteredAmount += tenderItem.MethodAmount;

                                            if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                            {
                                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                                {
                                                    AccountNumber = tenderItem.MethodAccount,
                                                    PaidTotal = tenderItem.MethodAmount * (-1),
                                                    Total = salesHelperEntity.Total,
                                                    TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                                    TenderTypeName = tenderItem.Name,
                                                    Comments = string.Empty,
                                                    ReceiptNumber = salesHelperEntity.RecNum
                                                });
                                            }
                                        }
                                        if (!_salesHelperService.ProcessReceipt(salesHelperEntity, splitPaymentInputModels, jourIDGL, CustTrID))
                                        {
                                            //RESET ReceiptNumber

                                            if (_salesHelperService.IsDuplicateReceiptNumber)
                                            {
                                                _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                                _salesHelperService.IsDuplicateReceiptNumber = false;
                                            }

                                            if (isInvoiceConvert && !salesHelperEntity.IsConvertingReq)
                                            {
                                                ProcessInvoiceConvert(salesHelperEntity);
                                            }
                                            else if (salesHelperEntity.IsConvertingReq)
                                            {
                                                ProcessInvoiceConvertReq(salesHelperEntity);
                                            }
                                            else
                                            {
                                                ProcessInvoice(salesHelperEntity, false);
                                            }
                                        }
                                        else
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region APPLY CREDIT NOTE
                // Credit notes are applied only when the credit button was chosen, auto-apply is
                // on and the term is not IsISTerm. The flag is cleared and the list restarted so
                // that the receipt lines from above are not applied again.
                if (salesHelperEntity.IsCreditBtnSelected && salesHelperEntity.IsAutoApplyCreditNotes && !salesHelperEntity.IsISTerm)
                {
                    _salesHelperService.IsDuplicateReceiptNumber = false;
                    splitPaymentInputModels = new List<ProcessReceiptInputEntity>();
                    if (!salesHelperEntity.IsSplitPmtUsed)
                    {
                        if (isInvoiceConvert && salesHelperEntity.IsISTerm)
                        {
                            return;
                        }
                        else
                        {
                            // One credit-note line for the whole Total. A sale not on account uses
                            // the selected payment's account; an on-account sale uses the linked
                            // account. These lines set no PaidTotal or Comments, unlike receipt
                            // lines.
                            if (!salesHelperEntity.IsOnAccount)
                            {
                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                {
                                    AccountNumber = mSysFunctions.GetAccountNumber(salesHelperEntity.AccountNumber),
                                    Total = salesHelperEntity.Total,
                                    TenderTypeIndex = salesHelperEntity.SelectedPaymentIndex,
                                    TenderTypeName = salesHelperEntity.SelectedPayment,
                                    ReceiptNumber = salesHelperEntity.RecNum
                                });
                            }
                            else
                            {
                                splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                {
                                    AccountNumber = salesHelperEntity.LinkedAccountSession_AcctNo,
                                    Total = salesHelperEntity.Total,
                                    TenderTypeIndex = salesHelperEntity.SelectedPaymentIndex,
                                    TenderTypeName = salesHelperEntity.SelectedPayment,
                                    ReceiptNumber = salesHelperEntity.RecNum
                                });
                            }

                            if (splitPaymentInputModels != null && splitPaymentInputModels.Count > 0)
                            {
                                // Credit notes are processed with 0 in place of jourIDGL. On
                                // failure, after the duplicate-number reset, a converted invoice
                                // goes back to ProcessInvoiceConvert and any other to
                                // ProcessInvoice; IsConvertingReq is not consulted here. On
                                // success RecNum advances.
                                if (!_salesHelperService.ProcessCreditNotes(salesHelperEntity, splitPaymentInputModels, 0, CustTrID))
                                {
                                    //RESET ReceiptNumber

                                    if (_salesHelperService.IsDuplicateReceiptNumber)
                                    {
                                        _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                        _salesHelperService.IsDuplicateReceiptNumber = false;
                                    }

                                    if (isInvoiceConvert)
                                    {
                                        ProcessInvoiceConvert(salesHelperEntity);
                                    }
                                    else
                                    {
                                        ProcessInvoice(salesHelperEntity, false);
                                    }
                                }
                                else
                                {
                                    _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                }
                            }
                        }
                    }
                    else if (isInvoiceConvert && salesHelperEntity.IsSplitPmtUsed)
                    {
                        // A converted invoice with split tenders leaves the method here, so no
                        // credit notes are applied to it.
                        return;
                    }
                    else
                    {
                        // Positive total: one line per non-zero tender at its MethodAmount.
                        // On-account tenders use the linked account instead of their own; zero
                        // amounts are skipped.
                        if (salesHelperEntity.Total > decimal.Zero)
                        {
                            foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                            {
                                if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                {
                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                    {
                                        AccountNumber = tenderItem.MethodAccount,
                                        Total = tenderItem.MethodAmount,
                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                        TenderTypeName = tenderItem.Name,
                                        ReceiptNumber = salesHelperEntity.RecNum
                                    });
                                }
                                else if (tenderItem.MethodAmount != decimal.Zero && tenderItem.OnAccount)
                                {
                                    splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                    {
                                        AccountNumber = salesHelperEntity.LinkedAccountSession_AcctNo,
                                        Total = tenderItem.MethodAmount,
                                        TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                        TenderTypeName = tenderItem.Name,
                                        ReceiptNumber = salesHelperEntity.RecNum
                                    });
                                }
                            }
                            // A success advances RecNum; a failure resets a duplicate number and
                            // hands the sale back, as in the non-split case.
                            if (splitPaymentInputModels != null && splitPaymentInputModels.Count != 0)
                            {
                                if (!_salesHelperService.ProcessCreditNotes(salesHelperEntity, splitPaymentInputModels, 0, CustTrID))
                                {
                                    //RESET ReceiptNumber

                                    if (_salesHelperService.IsDuplicateReceiptNumber)
                                    {
                                        _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                        _salesHelperService.IsDuplicateReceiptNumber = false;
                                    }

                                    if (isInvoiceConvert)
                                    {
                                        ProcessInvoiceConvert(salesHelperEntity);
                                    }
                                    else
                                    {
                                        ProcessInvoice(salesHelperEntity, false);
                                    }
                                }
                                else
                                {
                                    _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                }
                            }
                        }
                        else if (salesHelperEntity.Total < decimal.Zero)
                        {
                            // Negative total: the same per-tender lines with signs flipped, so
                            // -40.00 on a tender becomes 40.00. A zero Total reaches neither this
                            // branch nor the positive one, so it applies no credit notes.
                            if (isInvoiceConvert)
                            {
                                foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                {
                                    if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                    {
                                        splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                        {
                                            AccountNumber = tenderItem.MethodAccount,
                                            Total = tenderItem.MethodAmount * (-1),
                                            TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                            TenderTypeName = tenderItem.Name,
                                            ReceiptNumber = salesHelperEntity.RecNum
                                        });
                                    }
                                    else if (tenderItem.MethodAmount != decimal.Zero && tenderItem.OnAccount)
                                    {
                                        splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                        {
                                            AccountNumber = salesHelperEntity.LinkedAccountSession_AcctNo,
                                            Total = tenderItem.MethodAmount * (-1),
                                            TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                            TenderTypeName = tenderItem.Name,
                                            ReceiptNumber = salesHelperEntity.RecNum
                                        });
                                    }
                                }
                                if (splitPaymentInputModels != null && splitPaymentInputModels.Count > 0)
                                {
                                    // In this convert case a successful call leaves RecNum
                                    // unchanged; only a failure touches the receipt state.
                                    if (!_salesHelperService.ProcessCreditNotes(salesHelperEntity, splitPaymentInputModels, 0, CustTrID))
                                    {
                                        //RESET ReceiptNumber

                                        if (_salesHelperService.IsDuplicateReceiptNumber)
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                            _salesHelperService.IsDuplicateReceiptNumber = false;
                                        }

                                        if (isInvoiceConvert)
                                        {
                                            ProcessInvoiceConvert(salesHelperEntity);
                                        }
                                        else
                                        {
                                            ProcessInvoice(salesHelperEntity, false);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Non-convert negative case, built like the convert one above;
                                // here a successful call advances RecNum.
                                foreach (var tenderItem in salesHelperEntity.SplitPaymentTenderTypeEntities)
                                {
                                    if (tenderItem.MethodAmount != decimal.Zero && !tenderItem.OnAccount)
                                    {
                                        splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                        {
                                            AccountNumber = tenderItem.MethodAccount,
                                            Total = tenderItem.MethodAmount * (-1),
                                            TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                            TenderTypeName = tenderItem.Name,
                                            ReceiptNumber = salesHelperEntity.RecNum
                                        });
                                    }
                                    else if (tenderItem.MethodAmount != decimal.Zero && tenderItem.OnAccount)
                                    {
                                        splitPaymentInputModels.Add(new ProcessReceiptInputEntity
                                        {
                                            AccountNumber = salesHelperEntity.LinkedAccountSession_AcctNo,
                                            Total = tenderItem.MethodAmount * (-1),
                                            TenderTypeIndex = tenderItem.MethodDisplayOrder,
                                            TenderTypeName = tenderItem.Name,
                                            ReceiptNumber = salesHelperEntity.RecNum
                                        });
                                    }
                                }
                                if (splitPaymentInputModels != null && splitPaymentInputModels.Count > 0)
                                {
                                    if (!_salesHelperService.ProcessCreditNotes(salesHelperEntity, splitPaymentInputModels, 0, CustTrID))
                                    {
                                        //RESET ReceiptNumber

                                        if (_salesHelperService.IsDuplicateReceiptNumber)
                                        {
                                            _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                            _salesHelperService.IsDuplicateReceiptNumber = false;
                                        }

                                        if (isInvoiceConvert)
                                        {
                                            ProcessInvoiceConvert(salesHelperEntity);
                                        }
                                        else
                                        {
                                            ProcessInvoice(salesHelperEntity, false);
                                        }
                                    }
                                    else
                                    {
                                        _salesHelperService.RecNum = salesHelperEntity.NextDocNumberReceipts;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
