/*
 * Posts the vendor-ledger side of a purchase invoice once its payment term is known. It reads the
 * term, writes the vendor transaction with its discount-expiry and due dates, and, for invoices
 * not on account, also writes an immediate vendor payment and a detail row that offsets the
 * invoice. When the invoice is a conversion, it then draws down or clears the source purchase
 * orders, requisitions or goods-received documents. Finally it advances document counters and
 * refreshes vendor, allocation-centre and buyer year-to-date figures. Each stored-procedure call
 * follows the same sequence on the shared _dBContext: set ProcedureName, call CreateParameters,
 * add the named parameters, execute, then Save. The order of the steps matters because later rows
 * reuse values computed earlier, such as vendTranID and the re-rated local totals, and the method
 * updates ConvertingDocNumber, TempGuid, ExceptionMessage and IsSalesFreehandQuotes on the helper
 * it receives.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Settings;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;
using DataTable = System.Data.DataTable;

namespace Palladium.BusinessService.AccountPayable
{
    public partial class PurchasesService : BaseService
    {

        /// <summary>
        /// Takes the invoice data in purchasesHelper. jourIDGL is the journal id written to the
        /// vendor payment and to the allocation-centre update, isInvoiceConvert turns on the
        /// source-document and document-renaming steps, and isCurrentYearAdj is passed only to
        /// UpdateAllocatCenters. It throws InvalidUserOperationException when the term is missing,
        /// when a COD term is posted on account, or when a converted line or GRV cannot be found. A
        /// failure while processing a requisition is reported through
        /// purchasesHelper.ExceptionMessage instead, and the method returns early.
        /// </summary>
        private void FindTermsForInvoice(PurchasesHelperEntity purchasesHelper, long jourIDGL, bool isInvoiceConvert, bool isCurrentYearAdj)
        {
            // vendTranID is the id of the vendor transaction row written below; the payment branch
            // reuses it as the VendTrID of the offsetting detail row.
            long vendTranID = 0;
            // intSettle is used below only as the index into _docNumbers in the conversion loops;
            // it starts at -1 so that the first increment selects element 0.
            int intSettle = 0;
            int intNetDue = 0;
            int intSettleDays = 0;
            byte btNetCalcBy = 0;
            int btTermType = 0;
            decimal settleDisc = 0;
            // The term settings are copied into locals once so the date calculations below read
            // plain values; statCalculated is cast to TermsStatementDateIsEnum for
            // GetStatementDate whenever a term counts from the statement date rather than the
            // journal date.
            byte netCalcBy = 0, settleCalcBy = 0, statCalculated = 0;

            var sourceNumber = string.Empty;

                // Looks up the term by the code held on the invoice; a null result stops posting
                // before anything is written.
                TermEntity term = GetISTerm(purchasesHelper.Term);

                if (term == null)
                    throw new InvalidUserOperationException(ExceptionMessage.TermNotFoundException);

                intNetDue = term.NetDue;
                netCalcBy = term.NetCalcBy;
                settleDisc = term.SettleDisc;
                intSettleDays = term.SettleDays;
                settleCalcBy = term.SettleCalcBy;
                statCalculated = term.StatCalculated;
                // A COD term combined with an on-account invoice is rejected here, before any row
                // is written.
                if (term.COD == true)
                {
                    if (purchasesHelper.IsOnAccount == true)
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.CODMustProcessedMessage);
                    }
                }
                // btNetCalcBy holds the same value as netCalcBy; the fixed-day due-date branch
                // below reads netCalcBy and the calendar-month branch reads btNetCalcBy.
                btTermType = term.TermType;
                btNetCalcBy = term.NetCalcBy;
                // The term stores the settlement discount as a percentage, so it is turned into a
                // fraction here: a SettleDisc of 2 becomes 0.02.
                settleDisc = settleDisc * Convert.ToDecimal(0.01);

                //**********************************
                //*** vendTrans Transaction Entry ***
                //**********************************

                if (_dBContext.Repository<tblVendTran>().Table().Count() == 0)
                {
                    // An empty vendor-transaction table starts the ids at 1.
                    vendTranID = 1;
                }
                else
                {
                    // Otherwise the next id is one above the highest lngVendTrID; for example, a
                    // maximum of 41 gives 42.
                    vendTranID = _dBContext.Repository<tblVendTran>().Table().Max(a => a.lngVendTrID);
                    vendTranID++;
                }

                // The whole vendor transaction row is sent in one call to
                // InsertVendTransAndVendTransDT, with both TransType and TransTypeDT set to the
                // invoice value.
                _dBContext.ProcedureName = "InsertVendTransAndVendTransDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendTrID", vendTranID);
                _dBContext.AddParameters("VendID", purchasesHelper.VendName);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate",
                    purchasesHelper.JournalDate);

                _dBContext.AddParameters("UserName", purchasesHelper.UserName);
                _dBContext.AddParameters("InvPDocID", purchasesHelper.DocumentNumber);

                // The vendor's own invoice number goes into the InvDepartment parameter, and
                // PoNumber is always sent as an empty string.
                _dBContext.AddParameters("InvDepartment", purchasesHelper.VendInvNo);
                _dBContext.AddParameters("PoNumber", "");
                _dBContext.AddParameters("TransType", (Byte)mEnums.PL_VendTransType.Invoice);

                _dBContext.AddParameters("TransTypeDT", (byte)mEnums.PL_VendTransDTType.Invoice);
                // The available discount is taken on Total in invoice currency and rounded to
                // cents: a Total of 1500.00 at 0.02 gives 30.00.
                Decimal _DiscAvail = Math.Round((purchasesHelper.Total * settleDisc), 2);

                // For foreign invoices, the local value is the sum of subtotal, discount and VAT,
                // each converted and rounded separately. For example, SubTotal 100.00,
                // DiscountAmount 0 and VAT 15.00 at ExchangeValue 18.5 give 1850.00 + 0.00 +
                // 277.50 = 2127.50. This can differ by a cent from rounding Total times the rate.
                var reRateLocal = Math.Round((purchasesHelper.SubTotal * purchasesHelper.ExchangeValue), 2);
                var reRateDis = Math.Round((purchasesHelper.DiscountAmount * purchasesHelper.ExchangeValue), 2);
                var reRateVat = Math.Round((purchasesHelper.VAT * purchasesHelper.ExchangeValue), 2);

                // A home-currency invoice carries its amounts in the local columns, with the
                // foreign columns at zero and an exchange rate of 1.
                if (purchasesHelper.IsForeign == false)
                {
                    _dBContext.AddParameters("InvAmount",
                        purchasesHelper.Total);
                    _dBContext.AddParameters("InvAmountF", 0);
                    _dBContext.AddParameters("Currency", purchasesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("Exchange", 1);

                    _dBContext.AddParameters("DiscAvail", _DiscAvail);
                    _dBContext.AddParameters("DiscAvailF", 0);
                }
                else
                {
                    // A foreign invoice puts the re-rated local sum in InvAmount and the
                    // invoice-currency Total in InvAmountF, and converts the discount at the same
                    // rate: 30.00 at 1.25 gives 37.50 in DiscAvail and keeps 30.00 in DiscAvailF.
                    _dBContext.AddParameters("InvAmount", (reRateLocal + reRateDis + reRateVat));
                    _dBContext.AddParameters("InvAmountF", purchasesHelper.Total);
                    _dBContext.AddParameters("Currency", purchasesHelper.VendorCurrencyCode);
                    _dBContext.AddParameters("Exchange", purchasesHelper.ExchangeValue);
                    _dBContext.AddParameters("DiscAvail", Math.Round((_DiscAvail * purchasesHelper.ExchangeValue), 2));

                    _dBContext.AddParameters("DiscAvailF", _DiscAvail);
                }

                _dBContext.AddParameters("IsForeign", purchasesHelper.IsForeign);
                _dBContext.AddParameters("IsDocReRated", false);
                _dBContext.AddParameters("ReRated", DBNull.Value);
                
                // A newly posted invoice starts with no re-rating and a cumulative re-rate value
                // of 0. IsSettled is the inverse of IsOnAccount, because an invoice that is not on
                // account is paid in this same posting by the VendPay block below.
                _dBContext.AddParameters("ReRateCumltveValue", 0);
                //Add Next Settled
                _dBContext.AddParameters("IsSettled", !purchasesHelper.IsOnAccount);

                // When settleCalcBy is 0, settlement days count from the journal date, so 10 days
                // after a journal date on the 5th gives the 15th; any other value counts them from
                // the statement date that GetStatementDate derives using statCalculated.
                if (settleCalcBy == 0)
                {
                    _dBContext.AddParameters("DiscExpires", purchasesHelper.JournalDate.AddDays(intSettleDays));
                }
                else
                {
                    var tempDate = CommonFunctions.GetStatementDate(purchasesHelper.JournalDate,
                        (TermsStatementDateIsEnum)statCalculated);

                    _dBContext.AddParameters("DiscExpires", tempDate.AddDays(intSettleDays));
                }

                //********** Over Here Calculation Net Due

                if (btTermType == 0)
                {
                    // Term type 0 is a fixed-day term: the net days are added either to the
                    // journal date or to the derived statement date, so 30 net days on an
                    // invoice-date term land 30 days after the journal date.
                    if (netCalcBy == (int)TermsNetCalculatedFromEnum.InvoiceDate)
                    {
                        _dBContext.AddParameters("DueDate", purchasesHelper.JournalDate.AddDays(intNetDue));
                    }
                    else
                    {
                        var tempDate = CommonFunctions.GetStatementDate(purchasesHelper.JournalDate,
                            (TermsStatementDateIsEnum)statCalculated);

                        _dBContext.AddParameters("DueDate", tempDate.AddDays(intNetDue));
                    }
                }
                else
                {
                    // Any other term type is a calendar-month term, where the due date is the last
                    // day of the journal month, the month after, or the month two after, chosen by
                    // btNetCalcBy. A value outside these three cases adds no DueDate parameter.
                    switch (btNetCalcBy)
                    {
                        case (int)TermsCalNetCalculatedByEnum.InvoiceMonth:
                            {
                                // Only the year and month of the journal date are kept, so any
                                // journal date in January yields the 31st of that January.
                                var lastDayOfMonth = new DateTime(purchasesHelper.JournalDate.Year, purchasesHelper.JournalDate.Month, DateTime.DaysInMonth(purchasesHelper.JournalDate.Year, purchasesHelper.JournalDate.Month));
                                _dBContext.AddParameters("DueDate", lastDayOfMonth);
                                break;
                            }

                        case (int)TermsCalNetCalculatedByEnum.MonthFollowingInvoice:
                            {
                                // AddMonths clamps the day when the next month is shorter, but
                                // only the resulting year and month are used, so a journal date of
                                // 31 January still yields the last day of February (28 or 29).
                                var newDate = purchasesHelper.JournalDate.AddMonths(1);
                                var lastDayOfMonth = new DateTime(newDate.Year, newDate.Month, DateTime.DaysInMonth(newDate.Year, newDate.Month));
                                _dBContext.AddParameters("DueDate", lastDayOfMonth);
                                break;
                            }
                        case (int)TermsCalNetCalculatedByEnum.Month2FollowingInvoice:
                            {
                                // Two months ahead works the same way; a November journal date
                                // rolls into the next year and yields 31 January.
                                var newDate = purchasesHelper.JournalDate.AddMonths(2);
                                var lastDayOfMonth = new DateTime(newDate.Year, newDate.Month, DateTime.DaysInMonth(newDate.Year, newDate.Month));
                                _dBContext.AddParameters("DueDate", lastDayOfMonth);
                                break;
                            }
                    }
                }

                // No journal-entry document or payment is linked on the invoice row itself; the
                // payment is linked through the separate detail row written later.
                _dBContext.AddParameters("JEDocID", DBNull.Value);
                _dBContext.AddParameters("VendPayID", DBNull.Value);

                // The amount owing at posting uses the same values as InvAmount and InvAmountF
                // above, for both home and foreign invoices.
                if (purchasesHelper.IsForeign == false)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", purchasesHelper.Total);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                }
                else
                {
                    _dBContext.AddParameters("AmtOwingAtTime", reRateLocal + reRateDis + reRateVat);
                    _dBContext.AddParameters("AmtOwingAtTimeF", purchasesHelper.Total);
                }
                // The row is executed and saved before the payment block runs, and that block
                // links to it by vendTranID.
                _dBContext.AddParameters("IsReversed", false);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                //**********************************
                //*** VendPay Transaction Entry ***
                //**********************************
                if (purchasesHelper.IsOnAccount == false)
                {
                    // For an invoice paid at posting, the payment number is one above the stored
                    // lngPYNumber in tblLastID; UpdateLastPYID writes it back only after the
                    // payment and its detail row have been inserted.
                    var docNumber = _dBContext.Repository<tblLastID>().Table().Max(a => a.lngPYNumber + 1);
                    var docIDstr = "";
                    // The numeric part is padded to nine digits: 125 has three digits, so six
                    // zeros are added, giving PY-000000125. A non-empty PYNumber goes between, as
                    // in PY-A1-000000125, and a number of nine or more digits gets no zeros.
                    var intDiff = (9 - docNumber.ToString().Length);
                    var temp = new string('0', (intDiff > 0 ? intDiff : 0));
                    if (purchasesHelper.PYNumber.Length > 0)
                        temp = purchasesHelper.PYNumber + "-" + temp;
                    docIDstr = "PY-" + temp + docNumber.ToString();

                    //***********Get the Vendor PayID ***********
                    var vendID = _dBContext.Repository<tblVendPay>().Table() != null
                        ? (_dBContext.Repository<tblVendPay>().Table().Max(a => (long?)a.lngVendPayID) ?? 0) + 1
                        : 1;

                    // vendID above is one past the highest lngVendPayID; the nullable Max returns
                    // null on an empty table, so the first payment gets id 1.
                    decimal _Amount = 0;
                    // _Amount is the local value of the payment: Total for a home-currency
                    // invoice, otherwise the sum of separately rounded, converted SubTotal,
                    // Discount and VAT.
                    if (purchasesHelper.IsForeign == false)
                    {
                        _Amount = purchasesHelper.Total;
                    }
                    else
                    {
                        var rateLocalSub = Math.Round((purchasesHelper.SubTotal * purchasesHelper.ExchangeValue), 2);
                        var rateLocalDis = Math.Round((purchasesHelper.Discount * purchasesHelper.ExchangeValue), 2);
                        var rateLocalVat = Math.Round((purchasesHelper.VAT * purchasesHelper.ExchangeValue), 2);
                        _Amount = (rateLocalSub + rateLocalDis + rateLocalVat);
                    }

                    // InsertVendPay records the payment against the account resolved by
                    // mSysFunctions.GetAccountNumber, tied to the invoice's GL journal through
                    // jourIDGL, with the vendor invoice number as its comment and the PY number
                    // built above as its source.
                    _dBContext.ProcedureName = "InsertVendPay";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("VendPayID", vendID);
                    _dBContext.AddParameters("SystemDate", DateTime.Today);

                    // The payment and its detail row use DocumentDate, while the vendor
                    // transaction above used JournalDate.
                    _dBContext.AddParameters("JournalDate", purchasesHelper.DocumentDate);
                    _dBContext.AddParameters("UserName", purchasesHelper.UserName);

                    _dBContext.AddParameters("JourID", jourIDGL);
                    _dBContext.AddParameters("VendName", purchasesHelper.VendName);

                    _dBContext.AddParameters("Source", docIDstr);

                    _dBContext.AddParameters("BankAcct", mSysFunctions.GetAccountNumber(purchasesHelper.AccountNumber));
                    _dBContext.AddParameters("Amount", _Amount);

                    _dBContext.AddParameters("Reversed", false);
                    _dBContext.AddParameters("Reversal", false);

                    _dBContext.AddParameters("Comment", purchasesHelper.VendInvNo);
                    _dBContext.AddParameters("PayBy", 0);

                    _dBContext.AddParameters("Deposit", 0);
                    // A department is sent only when one is selected, its index is not 0 and
                    // departments are enabled, and then only its first four characters; otherwise
                    // the column is null.
                    _dBContext.AddParameters("Dept",
                        purchasesHelper.SelectedDepartment != null && purchasesHelper.SelectedDepartmentIndex != 0 && purchasesHelper.PL_DepartmentsEnabled ? (object)((string)purchasesHelper.SelectedDepartment).Substring(0, 4) : DBNull.Value);

                    _dBContext.AddParameters("Currency",
                        purchasesHelper.IsForeign
                            ? purchasesHelper.VendorCurrencyCode
                            : purchasesHelper.PL_HomeCurrencyCode);

                    _dBContext.AddParameters("IsForeign", purchasesHelper.IsForeign);
                    // The bank side is always in home currency, so BankAmount equals the local
                    // _Amount even for a foreign invoice, while AmountF holds the invoice-currency
                    // Total.
                    _dBContext.AddParameters("Exchange", purchasesHelper.IsForeign ? purchasesHelper.ExchangeValue : 1);
                    _dBContext.AddParameters("AmountF", purchasesHelper.IsForeign ? purchasesHelper.Total : 0);

                    _dBContext.AddParameters("DepositF", 0);

                    _dBContext.AddParameters("FromInvPaymt", true);
                    _dBContext.AddParameters("BankCurrency", purchasesHelper.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("BankAmount", _Amount);

                    _dBContext.AddParameters("PaidBy", purchasesHelper.SelectedPayment);
                    _dBContext.AddParameters("Reference", purchasesHelper.Source ?? String.Empty);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // vendTranID must be positive before the detail row below uses it to link the
                    // payment to the invoice transaction.
                    if (vendTranID <= 0)
                    {
                        throw new InvalidOperationException(ExceptionMessage.UnableToSecureTransIDMessage);
                    }

                    //*****************************************
                    //*** vendTransDT Transaction Entry ***
                    //*****************************************
                    _dBContext.ProcedureName = "InsertVendTransDT";
                    // The detail row offsets the invoice: Amount is the negated local value, so a
                    // Total of 1500.00 gives -1500.00, while AmtOwingAtTime keeps the positive
                    // figure. For foreign invoices, AmountF and AmtOwingAtTimeF carry the same
                    // pair in invoice currency.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalDate", purchasesHelper.DocumentDate);
                    _dBContext.AddParameters("VendTrID", vendTranID);
                    _dBContext.AddParameters("VendPayID", vendID);
                    _dBContext.AddParameters("Amount",
                        purchasesHelper.IsForeign
                            ? Math.Round((reRateLocal + reRateDis + reRateVat), 2) * -1
                            : purchasesHelper.Total * -1);

                    // The detail row has type OnAccount and pairs vendTranID with vendID, which
                    // matches the payment to this invoice's transaction.
                    _dBContext.AddParameters("TransType", mEnums.PL_VendTransDTType.OnAccount);
                    _dBContext.AddParameters("AmtOwingAtTime",
                        purchasesHelper.IsForeign
                            ? Math.Round((reRateLocal + reRateDis + reRateVat), 2)
                            : purchasesHelper.Total);

                    _dBContext.AddParameters("Reversed", false);
                    _dBContext.AddParameters("AmountF", purchasesHelper.IsForeign ? purchasesHelper.Total * -1 : 0);

                    _dBContext.AddParameters("AmtOwingAtTimeF", purchasesHelper.IsForeign ? purchasesHelper.Total : 0);
                    _dBContext.AddParameters("IsForeign", purchasesHelper.IsForeign);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    //****************************************
                    //*** tblLastID lngPYNumber ***
                    //****************************************
                    _dBContext.ProcedureName = "UpdateLastPYID";
                    // Storing docNumber in tblLastID makes the next payment posted take the
                    // following number.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PYNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                //**************************************
                //*** tblPurchRE txn # = invoice ***
                //**************************************
                if (purchasesHelper.REName.Length > 0 && !isInvoiceConvert)
                {
                    // Runs only for invoices that are not conversions and have a non-empty REName;
                    // REName must not be null, because its Length is read.
                    _dBContext.ProcedureName = "UpdatePurchRE";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("REName", purchasesHelper.REName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                //**************************************
                //*** Convert PO ************
                //**************************************
                if (isInvoiceConvert)
                {
                    // PO and requisition conversions share one loop over the comma-separated list
                    // held in ConvertingDocNumber.
                    if (purchasesHelper.IsConvertingPO || purchasesHelper.IsMultiplePORQ)
                    {
                        var _dataLines = new HelperService.clPOConvert();
                        sourceNumber = string.Empty;
                        intSettle = -1;
                        // _docNumbers is shared with the GRV branch, so it is cleared first; an
                        // empty list is what triggers the split on the first pass.
                        _docNumbers.Clear();

                        while (true)
                        {
                            if (_docNumbers.Count == 0)
                            {
                                // Quotes are stripped before splitting, so 'PO1','PO2' becomes PO1
                                // and PO2, and the original string is kept in sourceNumber.
                                _docNumbers.AddRange(purchasesHelper.ConvertingDocNumber.Replace("'", "").Split(','));
                                sourceNumber = purchasesHelper.ConvertingDocNumber;
                            }

                            // intSettle walks the list: with two numbers it takes index 0, then 1,
                            // and at 2 it restores the original string into ConvertingDocNumber
                            // and leaves the loop, so later steps see the full value again.
                            intSettle = intSettle + 1;
                            if (intSettle == _docNumbers.Count)
                            {
                                purchasesHelper.ConvertingDocNumber = sourceNumber;
                                break;
                            }
                            else
                            {
                                purchasesHelper.ConvertingDocNumber = _docNumbers[intSettle];
                            }

                            // A number containing RQ is passed only to
                            // UpdatePurchasesOrderDocument. The continue skips the single-document
                            // exit check at the end of the loop, so with one number the next pass
                            // reaches the end of the list and leaves from there.
                            if (purchasesHelper.ConvertingDocNumber.Contains("RQ"))
                            {
                                try
                                {
                                    _dBContext.ProcedureName = "UpdatePurchasesOrderDocument";
                                    _dBContext.CreateParameters();

                                    _dBContext.AddParameters("SystemDate", DateTime.Now);

                                    _dBContext.AddParameters("UserName", purchasesHelper.UserName);
                                    _dBContext.AddParameters("DocNumber", purchasesHelper.ConvertingDocNumber);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                        _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                    continue;
                                }
                                catch (Exception ex)
                                {
                                    // A failure here does not throw: the message is formatted into
                                    // ExceptionMessage and the method returns, so the document
                                    // counters, year-to-date updates and the IsSalesFreehandQuotes
                                    // reset below do not run.
                                    purchasesHelper.ExceptionMessage =
                                        string.Format(ExceptionMessage.ClearingQuotationMessage, ex.Message);
                                    return;
                                }
                            }
                            else
                            {
                                // Only lines of this order with both stock and buy quantities
                                // still outstanding are loaded, each into a clPOLines entry keyed
                                // by line number.
                                var _list = _dBContext.Repository<tblOrderDocPDT>().Table().Select(invLotExt => new OrderDocPDTEntity
                                {
                                    OrdPDocID = invLotExt.strOrdPDocID,
                                    PartNumber = invLotExt.strPartNumber,
                                    LineNo = invLotExt.intLineNo,
                                    BuyQty = invLotExt.decBuyQty,
                                    BuyQtyRemain = invLotExt.decBuyQtyRemain,
                                    StockQty = invLotExt.decStockQty,
                                    StockQtyRemain = invLotExt.decStockQtyRemain,
                                    Location = invLotExt.strLocation,
                                }).Where(y => y.OrdPDocID == purchasesHelper.ConvertingDocNumber && (y.StockQtyRemain != 0 && y.BuyQtyRemain != 0));

                                foreach (var item in _list)
                                {
                                    var _template = new HelperService.clPOLines();
                                    _template.PartNumber = item.PartNumber;
                                    _template.LineNo = item.LineNo;
                                    _template.QtyOriginalBuy = item.BuyQty;
                                    _template.QtyOriginalBuyRemain = item.BuyQtyRemain;
                                    _template.QtyOriginal = item.StockQty;
                                    _template.QtyRemaining = item.StockQtyRemain;
                                    _template.Location = item.Location;
                                    _dataLines.Add(_template);
                                }

                                // Each invoice line with a part number and a PODocNo equal to the
                                // current document must match one of those outstanding lines. If
                                // its line number is absent, the posting stops with
                                // AlreadyConvertedLineMessage.
                                foreach (var item in purchasesHelper.PurchasesEntities)
                                {
                                    if (item.PartNumber != null && item.PartNumber.Length > 0 && string.Compare(purchasesHelper.ConvertingDocNumber, item.PODocNo) == 0)
                                    {
                                        var _LineNo = Convert.ToInt32(item.LineNumber);
                                        if (_dataLines.LineExists(_LineNo) == false)
                                        {
                                            throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                                        }
                                        // The invoice's buy quantity, stock quantity and
                                        // buy-to-stock factor are stored on the matching line, so
                                        // clPOLines can compute the new remaining quantities.
                                        _dataLines.POLinesByLineNo(_LineNo).QtyONINVOICEBUY = item.Qty;
                                        _dataLines.POLinesByLineNo(_LineNo).QtyONINVOICESTOCK = item.StockQty;
                                        _dataLines.POLinesByLineNo(_LineNo).QtyONINVOIConversation = item.BuyToStock;
                                    }
                                }

                                // Every loaded line is written back, including lines not on this
                                // invoice, using the remaining buy and stock values that clPOLines
                                // returns.
                                foreach (HelperService.clPOLines line in _dataLines)
                                {
                                    _dBContext.ProcedureName = "UpdateOrderDocPDTData";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("BuyRem", line.ReturnQtyRemainingBuyNew());

                                    _dBContext.AddParameters("StockRem", line.ReturnQtyRemainingStock());
                            
                                    _dBContext.AddParameters("PONumber", purchasesHelper.ConvertingDocNumber);
                                    _dBContext.AddParameters("POline", line.LineNo);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                        _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }

                                // When POCompleted reports the order finished, the order number is
                                // passed to UpdatePurchasesOrderDocument, the same call used for
                                // requisitions.
                                if (_dataLines.POCompleted())
                                {
                                    _dBContext.ProcedureName = "UpdatePurchasesOrderDocument";
                                    _dBContext.CreateParameters();

                                    _dBContext.AddParameters("SystemDate", DateTime.Now);

                                    _dBContext.AddParameters("UserName", purchasesHelper.UserName);
                                    _dBContext.AddParameters("DocNumber", purchasesHelper.ConvertingDocNumber);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                        _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }

                                // After the quantities change, SyncOnOrder runs for this order
                                // number, and UpdateVendorsOnOpenPO is called with the vendor name
                                // in both parameters.
                                new HelperService.InvOnOrder().SyncOnOrder(false, purchasesHelper.ConvertingDocNumber);

                                _dBContext.ProcedureName = "UpdateVendorsOnOpenPO";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("strCust1", purchasesHelper.VendName);
                                _dBContext.AddParameters("strCust2", purchasesHelper.VendName);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }

                            // Unless this is a multiple conversion with more than one number, the
                            // loop ends after the first document, leaving ConvertingDocNumber as
                            // that quote-stripped number.
                            if ((!purchasesHelper.IsMultiplePORQ || !(_docNumbers.Count > 1)))
                            {
                                break;
                            }
                        } // NEXTPOWHILE
                    }
                    else if (purchasesHelper.IsConvertingGV)
                    {
                        // With IsMultipleGRV, the GRV branch uses the same index walk over the
                        // split list; without it, the body runs once on ConvertingDocNumber as
                        // given, because the do-while condition also requires IsMultipleGRV.
                        sourceNumber = "";
                        intSettle = -1;
                        _docNumbers.Clear();
                        do
                        {
                            if (purchasesHelper.IsMultipleGRV)
                            {
                                if (_docNumbers.Count == 0)
                                {
                                    _docNumbers.AddRange(purchasesHelper.ConvertingDocNumber.Replace("'", "").Split(','));
                                    sourceNumber = purchasesHelper.ConvertingDocNumber;
                                }

                                intSettle++;
                                if (intSettle == _docNumbers.Count)
                                {
                                    purchasesHelper.ConvertingDocNumber = sourceNumber;
                                    break;
                                }
                                else
                                {
                                    purchasesHelper.ConvertingDocNumber = _docNumbers[intSettle];
                                }
                            }

                            int jourIDGrn = 0;
                            var accountNo = Guid.Empty;
                            DateTime grnDate1 = DateTime.Now;
                            int intPeriod = 0;

                            // Only GRV rows not yet cleared are fetched; finding none means the
                            // GRV was converted elsewhere in the meantime, and posting stops.
                            var tblOrderDocPG =
                                _dBContext.Repository<tblOrderDocPG>()
                                    .Table()
                                    .Where(y => y.strOrdPGDocID == purchasesHelper.ConvertingDocNumber && y.bitCleared != true)
                                    .ToList();

                            if (tblOrderDocPG == null || tblOrderDocPG.Count == 0)
                            {
                                throw new InvalidUserOperationException("The invoice you are trying to process is a conversion from a GRV and that document information cannot be found.The most likely explanation for this is another user has converted the document already while you were working on it.");
                            }
                            // The first row's journal id and journal date are used for the whole
                            // GRV.
                            jourIDGrn = Convert.ToInt32(tblOrderDocPG[0].lngJourID);
                            grnDate1 = tblOrderDocPG[0].dteJournalDate;
                                
                            // The GRV date picks the period: 0 if on or after the current year
                            // start, 1 if on or after last year's start. Otherwise, the
                            // tblAcctHist year whose start and end bracket the date supplies its
                            // uidYearID to accountNo, which stays Guid.Empty when no year matches,
                            // because FirstOrDefault returns the default.
                            if (grnDate1 >= _mSysVariablesEntity.dteCurrentYearBegan)
                            {
                                intPeriod = 0;
                            }
                            else if (grnDate1 >= _mSysVariablesEntity.dteLYStarted)
                            {
                                intPeriod = 1;
                            }
                            else
                            {
                                var getYearId = _dBContext.Repository<tblAcctHist>().Table().Where(x => x.dteYearStart.Date <= grnDate1 && x.dteYearEnd >= grnDate1).Select(x => x.uidYearID);
                                
                                if(getYearId!=null)
                                {
                                      accountNo = getYearId.FirstOrDefault();
                                }
                                else
                                {
                                    throw new InvalidUserOperationException(ExceptionMessage.HistoricalPeriodMessage);
                                }
                            }

                            // When the accrual type is not 0, ContraInvAndJournalEntryGRV receives
                            // the GRV journal, date, period and year id found above.
                            if (purchasesHelper.GRVAccrualType != 0) // NONE
                            {
                                ContraInvAndJournalEntryGRV(purchasesHelper, jourIDGrn, grnDate1, intPeriod, accountNo);
                            }

                            var _dataLines = new HelperService.clPOConvert();

                            // The GRV lines come from GetOrdPGDTforclearingOBJECT and are copied
                            // into a list before iterating, using the GRV-specific remaining
                            // quantities.
                            _dBContext.ProcedureName = "GetOrdPGDTforclearingOBJECT";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("DocumentNumber", purchasesHelper.ConvertingDocNumber);


                            foreach (var item in new List<OrderDocPDTEntity>(_dBContext.ExecWithStoreProcedure<OrderDocPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())))
                            {
                                var _template = new HelperService.clPOLines();
                                _template.PartNumber = item.PartNumber;
                                _template.LineNo = item.LineNo;
                                _template.QtyOriginalBuy = item.BuyQty;
                                _template.QtyOriginalBuyRemain = item.BuyGRVQtyRemain;
                                _template.QtyOriginal = item.StockQty;
                                _template.QtyRemaining = item.StockGRVQtyRemain;
                                _template.Location = item.Location;
                                // The conversion factor is stock quantity per buy quantity; for
                                // example, 24 stock units on 2 buy units gives 12.
                                _template.ConverstionFactor = item.StockQty / item.BuyQty;
                                _dataLines.Add(_template);
                            }

                            // Invoice lines are matched, checked and copied onto the GRV lines the
                            // same way as in the PO branch.
                            foreach (var item in purchasesHelper.PurchasesEntities)
                            {
                                if (item.PartNumber != null && item.PartNumber.Length > 0 && string.Compare(purchasesHelper.ConvertingDocNumber, item.PODocNo) == 0)
                                {
                                    var _LineNo = Convert.ToInt32(item.LineNumber);
                                    if (_dataLines.LineExists(_LineNo) == false)
                                    {
                                        throw new InvalidUserOperationException(ExceptionMessage.AlreadyConvertedLineMessage);
                                    }

                                    _dataLines.POLinesByLineNo(_LineNo).QtyONINVOICEBUY = item.Qty;
                                    _dataLines.POLinesByLineNo(_LineNo).QtyONINVOICESTOCK = item.StockQty;
                                    _dataLines.POLinesByLineNo(_LineNo).QtyONINVOIConversation = item.BuyToStock;
                                }
                            }

                            // Every GRV line is written back through UpdateOrderDocPGDTData with
                            // its new remaining buy and stock quantities.
                            foreach (HelperService.clPOLines line in _dataLines)
                            {
                                _dBContext.ProcedureName = "UpdateOrderDocPGDTData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("BuyRem", line.ReturnQtyRemainingBuyNew());

                                _dBContext.AddParameters("StockRem", line.ReturnQtyRemainingStock());
                                
                                _dBContext.AddParameters("PONumber", purchasesHelper.ConvertingDocNumber);
                                _dBContext.AddParameters("POline", line.LineNo);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }

                            // With an accrual type set, the GRV is always passed to
                            // UPDATEOrderDocPG; without one, it is passed only when POCompleted
                            // reports every line finished.
                            if (purchasesHelper.GRVAccrualType != 0)
                            {
                                _dBContext.ProcedureName = "UPDATEOrderDocPG";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("DocNumber", purchasesHelper.ConvertingDocNumber);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                    _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                            else
                            {
                                if (_dataLines.POCompleted())
                                {
                                    _dBContext.ProcedureName = "UPDATEOrderDocPG";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("DocNumber", purchasesHelper.ConvertingDocNumber);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                        _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                            }
                        } while (purchasesHelper.IsMultipleGRV && (_docNumbers.Count > 1)); // NEXTGRVWHILE
                    }
                    else
                    {
                        // A conversion that is neither PO/requisition nor GRV calls
                        // UpdateOrderDocPClearedFlag on ConvertingDocNumber and leaves line
                        // quantities untouched.
                        _dBContext.ProcedureName = "UpdateOrderDocPClearedFlag";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", purchasesHelper.ConvertingDocNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                //*****************************************
                //*** tblLastID Next Document Numbers ***
                //*****************************************
                if (!purchasesHelper.IsAdjustingInv || isInvoiceConvert)
                {
                    // Document counters advance for new invoices and for conversions, but not when
                    // an existing invoice is adjusted without conversion.
                    try
                    {
                        _dBContext.ProcedureName = "UpdateLastIDForDNandPI";
                        _dBContext.CreateParameters();
                        // A document number starting with DN advances the DN counter with
                        // NextDNNumber; any other number advances the PI counter with
                        // NextPINumber.
                        if (purchasesHelper.DocumentNumber.StartsWith("DN"))
                        {

                            _dBContext.AddParameters("Num", purchasesHelper.NextDNNumber);
                            _dBContext.AddParameters("IsDocNumWithDN", true); //DN
                        }
                        else
                        {
                            _dBContext.AddParameters("Num", purchasesHelper.NextPINumber);
                            _dBContext.AddParameters("IsDocNumWithDN", false);
                        }
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        // When the selected payment equals the configured cheque name,
                        // UpdateAccountsForCheqNum runs for the resolved account, whether or not
                        // the invoice is on account.
                        if (purchasesHelper.SelectedPayment == SystemVariables.PL_NameCheque)
                        {
                            _dBContext.ProcedureName = "UpdateAccountsForCheqNum";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(purchasesHelper.AccountNumber));
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                if (isInvoiceConvert)
                {

                    // SaveDocuments moves records filed under TempGuid to the final document
                    // number. TempGuid is then set to that number so later steps use the final
                    // key, and the authorization tracking list is saved under it.
                    _dBContext.ProcedureName = "SaveDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocumentNumberOld", purchasesHelper.TempGuid);
                    _dBContext.AddParameters("DocumentNumberNew", purchasesHelper.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    purchasesHelper.TempGuid = purchasesHelper.DocumentNumber;
                    new HelperService.AuthorizeTracking().Save(purchasesHelper.DocumentNumber, purchasesHelper.AuthorizeTrackingList);
                }

                // The vendor's year-to-date balance is refreshed on every posting that reaches
                // this point, using the current year start from mSysVariables.
                _dBContext.ProcedureName = "UpdateVendYTDBal";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Vendor", purchasesHelper.VendName);
                _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                if (purchasesHelper.IsMaintainCenters)
                {
                    // When centres are maintained, UpdateAllocatCenters receives both the new
                    // journal jourIDGL and the invoice's earlier journal from InvoiceData.JourID.
                    _dBContext.ProcedureName = "UpdateAllocatCenters";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Journal", jourIDGL);
                    _dBContext.AddParameters("JournalOld", purchasesHelper.InvoiceData.JourID);
                    _dBContext.AddParameters("IsCurrentYearAdj", isCurrentYearAdj);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                }

                // Update Buyer YTD
                if (purchasesHelper.SelectedBuyer != null)
                {
                    // Buyer year-to-date purchases are refreshed only when a buyer is selected on
                    // the invoice.
                    _dBContext.ProcedureName = "UpdateBuyersYTDPurchases";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BuyerName", purchasesHelper.SelectedBuyer.BuyerName);
                    _dBContext.AddParameters("CurrentYrStarts",
                        Convert.ToDateTime(mSysVariables.dteCurrentYearBegan));

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            // The flag is cleared only at the end of a complete posting; the early return after a
            // requisition failure leaves it as it was.
            purchasesHelper.IsSalesFreehandQuotes = false;
        }
    }
}
