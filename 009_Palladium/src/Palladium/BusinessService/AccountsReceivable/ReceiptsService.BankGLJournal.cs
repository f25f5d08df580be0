/*
 * Builds and commits the general-ledger journal for a customer receipt paid into a bank account.
 * SetupBankGLJournalEntry reads amounts, allocations and tax setup from a BankmanagerHelperEntity.
 * It picks the receivable and deposit accounts and a department number, then adds lines to a
 * GLEntry for the bank, deposit, prepayments, receivable, withholding tax, exchange variances,
 * sales discount and discount tax. The department choice can show a Yes/No warning box when the
 * bank account's department differs from the invoice's or the customer's. The helper is changed
 * along the way, gets the journal number and next customer payment ID written back, and is
 * returned.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Settings;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        /// <summary>
        /// Returns the same helper it was given, with its prepayment totals sign-flipped, its home
        /// receivable total raised by the matched discount for a home-currency receipt, and jourID
        /// and VendPayID set. It also reads _connectionString, _dBContext, _commonService,
        /// lstAllowedDocNumnersForReceipts and strWarningMessage from the class. Because the helper
        /// is changed in place, a second call on the same helper works from different figures than
        /// the first.
        /// </summary>
        public BankmanagerHelperEntity SetupBankGLJournalEntry(BankmanagerHelperEntity receiptsHelper, TenderTypesEntity tenderTypesEntity = null)
        {
            try
            {
                GLEntry clBankGLEntry;
                // A non-empty connection string is passed on to GLEntry; otherwise the constructor
                // without one is used. Both receive the receipt date, currency and customer
                // exchange rate.
                if (!string.IsNullOrEmpty(_connectionString))
                {
                    clBankGLEntry = new GLEntry(receiptsHelper.BankManagerEntity.Date, receiptsHelper.BankManagerEntity.Currency, receiptsHelper.BankManagerEntity.CustExchange, false, receiptsHelper.PL_oCurrentUser, _connectionString);
                }
                else
                {
                    clBankGLEntry = new GLEntry(receiptsHelper.BankManagerEntity.Date, receiptsHelper.BankManagerEntity.Currency, receiptsHelper.BankManagerEntity.CustExchange, false, receiptsHelper.PL_oCurrentUser);
                }

                // These properties tag the journal as a customer receipt paying invoices, with the
                // customer name as the linked party, before any line is added.
                clBankGLEntry.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                clBankGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts;
                clBankGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                clBankGLEntry.CustVendGenInvID = receiptsHelper.BankManagerEntity.AccountName;
                clBankGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_Receipts;
                clBankGLEntry.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                // The comment joins the customer name to the description of the first tblCustomer
                // row with exactly that name. With no match FirstOrDefault yields null, which
                // string concatenation treats as empty, giving for example "C001 - ". This is a
                // database query on every call.
                clBankGLEntry.Comment = receiptsHelper.BankManagerEntity.AccountName + " - " + _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == receiptsHelper.BankManagerEntity.AccountName).Select(x => x.strCustDesc).FirstOrDefault();
                clBankGLEntry.Source = receiptsHelper.SourceDoc;
                // The sign flip is made on the helper itself, so later code and the caller see the
                // flipped value. A prepayment total of -250 becomes 250 and is posted that way by
                // the prepayment lines further down.
                receiptsHelper.decTotalPrePayments = receiptsHelper.decTotalPrePayments * (-1); //To return negative to positive, positive to negative
                receiptsHelper.decTotalPrePaymentsF = receiptsHelper.decTotalPrePaymentsF * (-1); //To return negative to positive, positive to negative

                string AccountCode = string.Empty;
                string DepositAcctCode = string.Empty;

                // The customer's own receivable account is used first. A null, empty or whitespace
                // result falls back to the AR account in the journal's linked accounts. The
                // deposit account below follows the same rule with the linked Deposits account.
                AccountCode = new GLEntryService(_connectionString).GetARAccount(receiptsHelper.BankManagerEntity.AccountName);
                AccountCode = !string.IsNullOrWhiteSpace(AccountCode) ? AccountCode : clBankGLEntry.LinkedAccounts.AR;

                DepositAcctCode = new GLEntryService(_connectionString).GetDepositAccount(receiptsHelper.BankManagerEntity.AccountName);
                DepositAcctCode = !string.IsNullOrWhiteSpace(DepositAcctCode) ? DepositAcctCode : clBankGLEntry.LinkedAccounts.Deposits;

                decimal decBankAmount = default;

                // Both branches compute the same figure: the allocated total less the absolute
                // value of the withholding tax, so the withholding's sign does not matter. For
                // example, 1000 allocated with WithholdTaxAmt of either -20 or 20 gives 980.
                if (!receiptsHelper.blnBankIsForeign)
                {
                    decBankAmount = receiptsHelper.decAllocatedTotal - (receiptsHelper.WithholdTaxAmt > 0 ? receiptsHelper.WithholdTaxAmt : (receiptsHelper.WithholdTaxAmt * -1));
                }
                else
                {
                    decBankAmount = receiptsHelper.decAllocatedTotal - (receiptsHelper.WithholdTaxAmt > 0 ? receiptsHelper.WithholdTaxAmt : (receiptsHelper.WithholdTaxAmt * -1));
                }

                int intDepartmentNo = 0;
                // Text with no hyphen carries no department suffix, so the number stays 0.
                if (!String.IsNullOrWhiteSpace(receiptsHelper.txtAcct1Text))
                {
                    if (receiptsHelper.txtAcct1Text.Contains("-"))
                    {
                        // Whatever GetDepartmentNumber returns for the account text decides the
                        // path below. A result of 0 takes the lookup path; any other number takes
                        // the compare-and-warn path.
                        intDepartmentNo = mSysFunctions.GetDepartmentNumber(receiptsHelper.txtAcct1Text);
                    }
                }

                string custCode = receiptsHelper.BankManagerEntity.AccountName;
                string DocRef = String.Empty;
                string SalesInvoice = String.Empty;
                int CountofMatch = 0;

                decimal decUnAppliedFunds;
                LinkedAccountForSetUpGLService linkedAccountForSetUpGLService;
                // Matched allocations are counted only when the receipt carries no deposit and
                // there is at least one allocation. Otherwise CountofMatch stays 0 and
                // SalesInvoice stays empty, which rules out the single-match department branches
                // below.
                if (receiptsHelper.BankManagerEntity.Deposit == decimal.Zero && receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count > 0)
                {
                    //count the matched transactions
                    foreach (var allocation in receiptsHelper.lstAllocations)
                    {
                        // An allocation counts as matched when its receipt amount plus discount is
                        // nonzero. For allocations totalling 0, 100 and 55, CountofMatch ends at
                        // 2, and SalesInvoice comes from the second allocation because the count
                        // first reaches 1 there.
                        if (allocation.DiscountTaken + allocation.ReceiptAmount != decimal.Zero)
                        {
                            CountofMatch = CountofMatch + 1;
                        }
                        //get the document reference
                        if (CountofMatch == 1 && allocation.DiscountTaken + allocation.ReceiptAmount != decimal.Zero)
                        {
                            // SalesInvoice is taken from the first matched allocation only.
                            // DocRef is the text before the first hyphen, so "AB-17"
                            // gives "AB". A number with no hyphen leaves DocRef as it was.
                            SalesInvoice = allocation.DocumentNumber;
                            if (SalesInvoice.IndexOf("-") >= 0)
                            {
                                DocRef = SalesInvoice.Substring(0, (SalesInvoice.IndexOf("-")));
                            }
                        }
                    }
                }

                // A null lstAllocations is treated as having no allocations. With exactly one
                // allocation, its prefix decides. If that prefix is not in
                // lstAllowedDocNumnersForReceipts, the department stays 0 and the customer
                // department is not tried.
                if (intDepartmentNo == 0)
                {
                    if (receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count == 1)
                    {
                        // With one allocation, the prefix is taken from it whether or not it is
                        // matched. If it has no hyphen, DocRef keeps what the counting loop left:
                        // either empty, or this same allocation's prefix.
                        if (receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.IndexOf("-") >= 0)
                        {
                            DocRef = receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.Substring(0, (receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.IndexOf("-")));
                        }
                        if (lstAllowedDocNumnersForReceipts.Contains(DocRef))
                        {
                            // The invoice's department is tried first and the customer's second.
                            // GetValueOrDefault turns a null from either lookup into 0, so a final
                            // 0 means neither lookup supplied a department.
                            intDepartmentNo = GetSalesInvoiceDepartment(receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber).GetValueOrDefault();
                            if (intDepartmentNo == 0)
                            {
                                intDepartmentNo = GetCustomerDepartment(custCode).GetValueOrDefault();
                            }
                        }
                    }
                    else if (CountofMatch == 1 && lstAllowedDocNumnersForReceipts.Contains(DocRef))
                    {
                        // Reached with zero or several allocations when exactly one of them has a
                        // nonzero total and its prefix is allowed. As above, the invoice
                        // department is tried before the customer's.
                        intDepartmentNo = GetSalesInvoiceDepartment(SalesInvoice).GetValueOrDefault();
                        if (intDepartmentNo == 0)
                        {
                            intDepartmentNo = GetCustomerDepartment(custCode).GetValueOrDefault();
                        }
                    }
                    else
                    {
                        // All remaining cases use the customer's department, or 0 if it has none.
                        // Examples are several matched allocations, or several allocations where
                        // the single matched one has a prefix not on the allowed list.
                        intDepartmentNo = GetCustomerDepartment(custCode).GetValueOrDefault();
                    }
                }
                else
                {
                    // Here the bank account text already named a department. That number is kept
                    // unless the invoice or customer department differs from it and the user
                    // answers No in the warning box; then the differing number replaces it.
                    int ActiveDepartmentNo = intDepartmentNo;

                    int Customer_DepartmentNo = GetCustomerDepartment(custCode).GetValueOrDefault();

                    int SI_DepartmentNo = 0;
                    bool blnCheckSI = false;
                    // blnCheckSI records whether an allowed invoice prefix was found, using the
                    // same one-allocation or one-match rules as the first branch. Only then is the
                    // invoice department looked up.
                    if (receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count == 1)
                    {
                        if (receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.IndexOf("-") >= 0)
                        {
                            DocRef = receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.Substring(0, (receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber.IndexOf("-")));
                        }
                        if (lstAllowedDocNumnersForReceipts.Contains(DocRef))
                        {
                            blnCheckSI = true;
                            SalesInvoice = receiptsHelper.lstAllocations.ElementAt(0).DocumentNumber;
                            SI_DepartmentNo = GetSalesInvoiceDepartment(SalesInvoice).GetValueOrDefault();
                        }
                    }
                    else if (CountofMatch == 1)
                    {
                        if (lstAllowedDocNumnersForReceipts.Contains(DocRef))
                        {
                            blnCheckSI = true;
                            SI_DepartmentNo = GetSalesInvoiceDepartment(SalesInvoice).GetValueOrDefault();
                        }
                    }
                    if (blnCheckSI == true)
                    {
                        // When an allowed invoice was found, a nonzero invoice department is
                        // checked before the customer's. If both are 0, the bank department stays.
                        if (Customer_DepartmentNo == 0 && SI_DepartmentNo == 0)
                        {
                            intDepartmentNo = ActiveDepartmentNo;
                        }
                        else if (SI_DepartmentNo != 0)
                        {
                            // For example, a bank department of 3 against an invoice department of
                            // 5 fills strWarningMessage with "(3)", the text
                            // GetWarningMessageForReceipts gives for the prefix, and "(5)". Yes
                            // keeps 3 and No posts with 5. Equal numbers skip the box.
                            if (SI_DepartmentNo != ActiveDepartmentNo)
                            {
                                if (MessageBox.Show(string.Format(strWarningMessage, "(" + ActiveDepartmentNo + ")"
                                                                                   , GetWarningMessageForReceipts(DocRef)
                                                                                   , "(" + SI_DepartmentNo + ")")
                                              , Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                                == DialogResult.Yes)
                                {
                                    intDepartmentNo = ActiveDepartmentNo;
                                }
                                else
                                {
                                    intDepartmentNo = SI_DepartmentNo;
                                }
                            }
                            else
                            {
                                intDepartmentNo = ActiveDepartmentNo;
                            }
                        }
                        else if (Customer_DepartmentNo != ActiveDepartmentNo)
                        {
                            // The invoice gave no department, so a nonzero customer department is
                            // compared instead. The warning text is requested with an empty
                            // prefix.
                            if (MessageBox.Show(string.Format(strWarningMessage, "(" + ActiveDepartmentNo + ")"
                                                                               , GetWarningMessageForReceipts(string.Empty)
                                                                               , "(" + Customer_DepartmentNo + ")")
                                          , Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                            == DialogResult.Yes)
                            {
                                intDepartmentNo = ActiveDepartmentNo;
                            }
                            else
                            {
                                intDepartmentNo = Customer_DepartmentNo;
                            }
                        }
                        else
                        {
                            intDepartmentNo = ActiveDepartmentNo;
                        }
                    }
                    else if (Customer_DepartmentNo == 0)
                    {
                        // No allowed invoice was found, and a customer with no department leaves
                        // the bank department in place without asking.
                        intDepartmentNo = ActiveDepartmentNo;
                    }
                    else if (Customer_DepartmentNo != ActiveDepartmentNo)
                    {
                        // A different customer department raises the same question. With bank 2
                        // and customer 7, Yes posts to 2 and No to 7.
                        if (MessageBox.Show(string.Format(strWarningMessage, "(" + ActiveDepartmentNo + ")"
                                                                           , GetWarningMessageForReceipts(string.Empty)
                                                                           , "(" + Customer_DepartmentNo + ")")
                                      , Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.Yes)
                        {
                            intDepartmentNo = ActiveDepartmentNo;
                        }
                        else
                        {
                            intDepartmentNo = Customer_DepartmentNo;
                        }
                    }
                    else
                    {
                        intDepartmentNo = ActiveDepartmentNo;
                    }
                }

                // The bank line is skipped when the amount is exactly zero. A positive amount goes
                // in with false as the following flag; a negative one is negated and goes in with
                // true, so AddEntry always gets a non-negative amount. Most postings below follow
                // this pattern, each with its own flag direction.
                if (!receiptsHelper.blnBankIsForeign)
                {
                    if (decBankAmount > decimal.Zero)
                    {
                        // A home-currency bank posts in the home currency code at rate 1, with
                        // zero as the sixth argument.
                        clBankGLEntry.AddEntry(receiptsHelper.txtAcct1Text.ToString(), decBankAmount, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, 0, "", false, SystemVariables.PL_HomeCurrencyCode, 1, false, false, false, "");
                    }
                    else if (decBankAmount < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(receiptsHelper.txtAcct1Text.ToString(), decBankAmount * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, 0, "", false, SystemVariables.PL_HomeCurrencyCode, 1, false, false, false, "");
                    }
                }
                else
                {
                    if (decBankAmount > decimal.Zero)
                    {
                        // A foreign bank passes the bank amount divided by BankExchangeValue as
                        // the sixth argument, together with SelectedCurrency. For 980 at 1.25 that
                        // is 784. A BankExchangeValue of zero throws DivideByZeroException, which
                        // reaches the catch at the end.
                        clBankGLEntry.AddEntry(receiptsHelper.txtAcct1Text.ToString(), decBankAmount, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decBankAmount / receiptsHelper.BankExchangeValue, "", true, receiptsHelper.SelectedCurrency, receiptsHelper.BankExchangeValue, false, false, false, "");
                    }
                    else if (decBankAmount < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(receiptsHelper.txtAcct1Text.ToString(), decBankAmount * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decBankAmount / receiptsHelper.BankExchangeValue * -1, "", true, receiptsHelper.SelectedCurrency, receiptsHelper.BankExchangeValue, false, false, false, "");
                    }
                }

                // The journal's currency and rate are set from the receipt after the bank line and
                // before the remaining lines. The bank line carries its own currency and rate in
                // its arguments.
                clBankGLEntry.CurrencyCode = receiptsHelper.BankManagerEntity.Currency;
                clBankGLEntry.ExchangeRate = receiptsHelper.BankManagerEntity.CustExchange;

                // Deposit lines take the opposite flag to the bank line: a positive deposit is
                // added with true and a negative one is negated and added with false. A zero
                // deposit adds nothing.
                if (receiptsHelper.BankManagerEntity.Deposit != decimal.Zero)
                {
                    if (!receiptsHelper.BankManagerEntity.isForeign)
                    {
                        if (receiptsHelper.BankManagerEntity.Deposit > decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.BankManagerEntity.Deposit, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        }
                        else if (receiptsHelper.BankManagerEntity.Deposit < decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.BankManagerEntity.Deposit * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        }
                    }
                    else
                    {
                        // For a foreign receipt the deposit is converted at CustExchange and
                        // rounded to cents with Math.Round's default round-half-to-even rule. The
                        // sixth argument divides that result back: a deposit of 40 at 1.2345 gives
                        // 49.38, and 49.38 / 1.2345 = 40.
                        decimal DepositExchange = Math.Round(receiptsHelper.BankManagerEntity.Deposit * receiptsHelper.BankManagerEntity.CustExchange, 2);
                        if (DepositExchange > decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(DepositAcctCode, DepositExchange, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, DepositExchange / receiptsHelper.BankManagerEntity.CustExchange, "", false, "", decimal.Zero, false, false, false, "");
                        }
                        else if (DepositExchange < decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(DepositAcctCode, DepositExchange * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, DepositExchange / receiptsHelper.BankManagerEntity.CustExchange * -1, "", false, "", decimal.Zero, false, false, false, "");
                        }
                    }
                }

                // The prepayment totals were sign-flipped at the top. A total of exactly zero
                // falls to the second branch, so a zero-amount line is still added to the deposit
                // account.
                if (!receiptsHelper.BankManagerEntity.isForeign)
                {
                    if (receiptsHelper.decTotalPrePayments > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.decTotalPrePayments, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else
                    {
                        clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.decTotalPrePayments * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }
                else
                {
                    // For a foreign receipt the sign of the foreign figure decides the branch. The
                    // home figure is passed as the amount and the foreign figure as the sixth
                    // argument.
                    if (receiptsHelper.decTotalPrePaymentsF > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.decTotalPrePayments, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, receiptsHelper.decTotalPrePaymentsF, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else
                    {
                        clBankGLEntry.AddEntry(DepositAcctCode, receiptsHelper.decTotalPrePayments * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, receiptsHelper.decTotalPrePaymentsF * -1, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }

                if (!receiptsHelper.BankManagerEntity.isForeign)
                {
                    // The matched discount is added to the receivable total on the helper itself,
                    // so the receivable line carries both. For example, 500 received with a 10
                    // discount posts 510 with true.
                    receiptsHelper.decTotalAPAmount = receiptsHelper.decTotalAPAmount + receiptsHelper.decDiscountMatched;
                    if (receiptsHelper.decTotalAPAmount > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalAPAmount, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else if (receiptsHelper.decTotalAPAmount < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalAPAmount * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }
                else
                {
                    // For a foreign receipt the discount is converted by dividing by CustExchange
                    // before being added to the foreign figure. A discount of 50 at 2.5 adds 20,
                    // and the foreign figure's sign then chooses the branch.
                    receiptsHelper.decTotalAPAmountF = receiptsHelper.decTotalAPAmountF + receiptsHelper.decDiscountMatched / receiptsHelper.BankManagerEntity.CustExchange;

                    if (receiptsHelper.decTotalAPAmountF > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalAPAmount, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, receiptsHelper.decTotalAPAmountF, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else if (receiptsHelper.decTotalAPAmountF < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalAPAmount * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, receiptsHelper.decTotalAPAmountF * -1, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }

                // Withholding lines are built only when a withholding tax code is chosen and tax
                // is set up. The customer's withholding exemption names go into one
                // clTaxExemptions, which is passed by reference in both exemption positions of a
                // new clTaxLine. That clTaxLine replaces any taxline already on the helper.
                if (!String.IsNullOrEmpty(receiptsHelper.SelectedWTTaxCode) && !receiptsHelper.oTaxCodes.TaxNotSetup)
                {
                    decimal mdTotalInputTax3;
                    mdTotalInputTax3 = decimal.Zero;
                    string taxcode = receiptsHelper.SelectedWTTaxCode;
                    clTaxExemptions arNo = new clTaxExemptions();
                    ObservableCollection<string> ExemptionTypes = new ObservableCollection<string>(_commonService.GetTaxNameWT(receiptsHelper.BankManagerEntity.AccountName));

                    if (ExemptionTypes != null && ExemptionTypes.Count > 0)
                    {
                        foreach (string s in ExemptionTypes)
                        {
                            arNo.Add(s);
                        }
                    }

                    receiptsHelper.taxline = new clTaxLine(ref receiptsHelper.oTaxCodes, ref arNo, ref arNo);
                    // The taxable base is the sum of every allocation's ReceiptAmount, with
                    // discounts left out; allocations of 300 and 200 give 500. InputTaxCode and
                    // InputLineAmount are set before Count and the detail lines are read.
                    if (receiptsHelper.lstAllocations != null && receiptsHelper.lstAllocations.Count > 0)
                    {
                        foreach (var cls in receiptsHelper.lstAllocations)
                        {
                            mdTotalInputTax3 = mdTotalInputTax3 + cls.ReceiptAmount;
                        }
                    }

                    receiptsHelper.taxline.InputTaxCode = taxcode;
                    receiptsHelper.taxline.InputLineAmount = mdTotalInputTax3;

                    if (receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                    {
                        for (int i = 0; i <= receiptsHelper.taxline.Count - 1; i++)
                        {
                            decimal WitAmount = default;
                            // A nonzero WithholdTaxAmt on the helper overrides the computed tax,
                            // and that same figure is used for every detail line. Otherwise each
                            // detail line's ReturnTaxAmount is negated.
                            if (receiptsHelper.WithholdTaxAmt != decimal.Zero)
                            {
                                WitAmount = receiptsHelper.WithholdTaxAmt;
                            }
                            else
                            {
                                WitAmount = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount() * -1;
                            }

                            if (!receiptsHelper.BankManagerEntity.isForeign)
                            {
                                // The withholding line posts the negated figure with false and
                                // department 0, and uses Comment1 instead of the bank comment. A
                                // WitAmount of -20 posts 20.
                                clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, WitAmount * -1, false, receiptsHelper.Comment1, 0, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                            }
                            else
                            {
                                // For a foreign receipt the figure is converted at
                                // BankExchangeValue. decTotalAPAmount is overwritten with the
                                // rounded result after the receivable line has already been
                                // posted, so only code that reads the helper afterwards sees it.
                                // AddEntry gets the unrounded converted figure, with the
                                // unconverted one as the sixth argument.
                                receiptsHelper.decTotalAPAmount = Math.Round((WitAmount) * receiptsHelper.BankExchangeValue, 2);
                                clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, ((WitAmount) * receiptsHelper.BankExchangeValue) * -1, false, receiptsHelper.Comment1, 0, ((WitAmount) * -1), "", false, "", decimal.Zero, false, false, false, "");
                            }
                        }
                    }
                }

                // Exchange variances are posted only for foreign receipts. A positive variance
                // goes to the currency-exchange account with false. When decTotalAPAmountF is
                // zero, no receivable line was added above, so the same variance is set against
                // the receivable account with true. Negative variances mirror this.
                if (receiptsHelper.decTotalVariance != decimal.Zero && receiptsHelper.BankManagerEntity.isForeign)
                {
                    if (receiptsHelper.decTotalVariance > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.CurrencyExchange, receiptsHelper.decTotalVariance, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        if (receiptsHelper.decTotalAPAmountF == decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalVariance, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        }
                    }
                    else if (receiptsHelper.decTotalVariance < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.CurrencyExchange, receiptsHelper.decTotalVariance * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        if (receiptsHelper.decTotalAPAmountF == decimal.Zero)
                        {
                            clBankGLEntry.AddEntry(AccountCode, receiptsHelper.decTotalVariance * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                        }
                    }
                }

                // The bank variance touches only the currency-exchange account: positive with
                // false, negative negated with true.
                if (receiptsHelper.decTotalBankVariance != decimal.Zero && receiptsHelper.BankManagerEntity.isForeign)
                {
                    if (receiptsHelper.decTotalBankVariance > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.CurrencyExchange, receiptsHelper.decTotalBankVariance, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else if (receiptsHelper.decTotalBankVariance < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.CurrencyExchange, receiptsHelper.decTotalBankVariance * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, 0, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }

                decUnAppliedFunds = default;
                // With tax set up, the discount line nets out the total tax in taxline: discount
                // minus (total tax × -1) equals discount plus total tax, so 50 with a total tax of
                // -6.5 gives 43.5. This method sets taxline only in the withholding block;
                // otherwise the value the caller left on the helper is read. Without tax setup,
                // the whole discount is used.
                if (receiptsHelper.decDiscountMatched != decimal.Zero && !receiptsHelper.oTaxCodes.TaxNotSetup)
                {
                    decUnAppliedFunds = receiptsHelper.decDiscountMatched - (receiptsHelper.taxline.ReturnTotalTax()) * -1;
                }
                else if (receiptsHelper.decDiscountMatched != decimal.Zero)
                {
                    decUnAppliedFunds = receiptsHelper.decDiscountMatched;
                }

                if (!receiptsHelper.BankManagerEntity.isForeign)
                {
                    if (decUnAppliedFunds > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.SalesDiscount, decUnAppliedFunds, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else if (decUnAppliedFunds < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.SalesDiscount, decUnAppliedFunds * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }
                else
                {
                    // For a foreign receipt the posted amount is rounded to cents, while the sixth
                    // argument divides the unrounded figure by CustExchange.
                    decimal DUnAppliedFunds = Math.Round(decUnAppliedFunds, 2);
                    if (decUnAppliedFunds > decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.SalesDiscount, DUnAppliedFunds, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decUnAppliedFunds / receiptsHelper.BankManagerEntity.CustExchange, "", false, "", decimal.Zero, false, false, false, "");
                    }
                    else if (decUnAppliedFunds < decimal.Zero)
                    {
                        clBankGLEntry.AddEntry(clBankGLEntry.LinkedAccounts.SalesDiscount, DUnAppliedFunds * -1, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decUnAppliedFunds / receiptsHelper.BankManagerEntity.CustExchange, "", false, "", decimal.Zero, false, false, false, "");
                    }
                }

                // Each tax detail line in taxline is posted under the same tax-setup and
                // nonzero-discount test as the discount line above. Positive amounts go in with
                // true, negative ones are negated and go in with false, and zero is skipped.
                if (receiptsHelper.decDiscountMatched != decimal.Zero && !receiptsHelper.oTaxCodes.TaxNotSetup)
                {
                    if (receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                    {
                        for (int i = 0; i <= receiptsHelper.taxline.Count - 1; i++)
                        {
                            decimal inTaxAmount = receiptsHelper.taxline.get_DetailLine(i).ReturnTaxAmount();
                            if (!receiptsHelper.BankManagerEntity.isForeign)
                            {
                                if (inTaxAmount > decimal.Zero)
                                {
                                    clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, inTaxAmount, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                                }
                                else if (inTaxAmount < decimal.Zero)
                                {
                                    clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, inTaxAmount * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, decimal.Zero, "", false, "", decimal.Zero, false, false, false, "");
                                }
                            }
                            else
                            {
                                // As with the discount, the posted amount is rounded to cents and
                                // the sixth argument comes from the unrounded tax divided by
                                // CustExchange.
                                decimal ITaxAmount = Math.Round(inTaxAmount, 2);
                                if (inTaxAmount > decimal.Zero)
                                {
                                    clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, ITaxAmount, true, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, inTaxAmount / receiptsHelper.BankManagerEntity.CustExchange, "", false, "", decimal.Zero, false, false, false, "");
                                }
                                else if (inTaxAmount < decimal.Zero)
                                {
                                    clBankGLEntry.AddEntry(receiptsHelper.taxline.get_DetailLine(i).LinkedAccount, ITaxAmount * -1, false, receiptsHelper.BankManagerEntity.Comment, intDepartmentNo, inTaxAmount / receiptsHelper.BankManagerEntity.CustExchange * -1, "", false, "", decimal.Zero, false, false, false, "");
                                }
                            }
                        }
                    }
                }
                // The linked accounts are loaded for the document date. The journal is committed
                // through uCommit, with the exchange and earnings accounts, and jourID is read
                // back only when GetAllAccounts returns true. When it returns false, nothing is
                // committed and jourID keeps its previous value.
                linkedAccountForSetUpGLService = new LinkedAccountForSetUpGLService(receiptsHelper.DocDate, _connectionString);
                if (linkedAccountForSetUpGLService.GetAllAccounts())
                {
                    GLEntryHelperEntity cls = new GLEntryHelperEntity()
                    {
                        LinkedAcctTrans_CurrencyExchange = linkedAccountForSetUpGLService.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = linkedAccountForSetUpGLService.CurrentEarnings,
                        LinkedAcctCY_CurrentEarnings = receiptsHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = receiptsHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                    };

                    clBankGLEntry.uCommit(cls);
                    receiptsHelper.jourID = clBankGLEntry.RETURNTransJournalNumber;
                }
                // VendPayID is set even when no commit took place. The cast to long? makes Max
                // return null on an empty table, so the first ID is 1; with a highest lngCustPayID
                // of 41, the result is 42.
                receiptsHelper.VendPayID = _dBContext.Repository<tblCustPay>().Table() != null ? _dBContext.Repository<tblCustPay>().Table().Select(a => (long?)a.lngCustPayID).Max().GetValueOrDefault() + 1 : 1;

                return receiptsHelper;
            }
            catch (Exception exc)
            {
                // Any exception from the steps above is thrown again to the caller without other
                // handling.
                throw exc;
            }
        }
    }
}
