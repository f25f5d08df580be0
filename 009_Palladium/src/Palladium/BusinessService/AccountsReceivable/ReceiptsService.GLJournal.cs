/*
 * Builds and commits the general ledger journal for one customer receipt, working on the
 * ReceiptsHelper passed in and returning that same object. It creates a GLEntry for the customer's
 * currency and picks the AR and deposit accounts, falling back to the GL linked accounts. It then
 * settles the department, which may mean asking the user through a message box. Next it adds lines
 * for the bank, deposits, AR, withholding tax, exchange variances, discount and the tax part of
 * the discount. It commits the journal and stores the journal number and the next customer payment
 * id on the helper. The helper is changed along the way (deposit totals change sign, the discount
 * is added into the AR totals, HomeSubTotal and taxline are overwritten), so running it twice on
 * the same helper gives different lines.
 */
#region USING DIRECTIVES
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using NorreLio.Obberen.Common.Tax;
#endregion

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        /// <summary>
        /// Returns the same helper it was given, after changing it. Every AddEntry call passes a
        /// positive amount and lets the boolean after the amount pick the side. A negative source
        /// value is therefore multiplied by -1 and posted with the flag flipped, and a zero value
        /// adds no line.
        /// </summary>
        public ReceiptsHelper SetupGLJournalEntry(ReceiptsHelper receiptsHelper, TenderTypesEntity tenderTypesEntity = null)
        {
            try
            {
                GLEntry GL;
                // The connection string goes to the GLEntry constructor only when one is set;
                // otherwise the overload without it is used. Both calls pass the same date,
                // customer currency and exchange rate.
                if (!string.IsNullOrEmpty(_connectionString))
                {
                    GL = new GLEntry(receiptsHelper.DocumentDate, receiptsHelper.CustomerCurrencyCode, receiptsHelper.CustExchangeLocal, false, receiptsHelper.PL_oCurrentUser, _connectionString);
                }
                else
                {
                    GL = new GLEntry(receiptsHelper.DocumentDate, receiptsHelper.CustomerCurrencyCode, receiptsHelper.CustExchangeLocal, false, receiptsHelper.PL_oCurrentUser);
                }
                // These tags mark the journal as a customer receipt for bank reconciliation. The
                // comment is built as customer number, " - ", customer name.
                GL.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                GL.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts;
                GL.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                GL.CustVendGenInvID = receiptsHelper.CustNumber;
                GL.EntryType = GLEntry.JournalEntryType.aecjet_Receipts;
                GL.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                GL.Comment = receiptsHelper.CustNumber + " - " + receiptsHelper.CustName;
                GL.Source = receiptsHelper.SourceDoc;
                string strARAccount = string.Empty;
                string strDepositAccount = string.Empty;

                // A customer-specific AR account is used when there is one. A null, empty or
                // whitespace result falls back to the linked AR account.
                strARAccount = new GLEntryService(_connectionString).GetARAccount(receiptsHelper.CustNumber);
                strARAccount = !string.IsNullOrWhiteSpace(strARAccount) ? strARAccount : GL.LinkedAccounts.AR;

                // The deposit account uses the same fallback rule, ending at the linked Deposits
                // account.
                strDepositAccount = new GLEntryService(_connectionString).GetDepositAccount(receiptsHelper.CustNumber);
                strDepositAccount = !string.IsNullOrWhiteSpace(strDepositAccount) ? strDepositAccount : GL.LinkedAccounts.Deposits;




                decimal decAmount = 0;
                // Unless the receipt comes from a POS sync, both deposit totals change sign here,
                // so an applied deposit of 100 becomes -100 and is later posted at 272 as 100 with
                // the flag true. This changes the helper itself, so a second call would flip the
                // totals back.
                if (!receiptsHelper.IsPOSSync)
                {
                    receiptsHelper.TotalDeposits = receiptsHelper.TotalDeposits * -1;
                    receiptsHelper.TotalDepositsF = receiptsHelper.TotalDepositsF * -1;
                }

                // iDOCDeptID stays 0 ("no department") when DeptAccount is empty. Otherwise it is
                // parsed in one of two ways below.
                int iDOCDeptID = 0;
                if (!string.IsNullOrWhiteSpace(receiptsHelper.DeptAccount))
                {
                    // A value containing "-" goes to GetDepartmentNumber. A plain value must be
                    // numeric, because Convert.ToInt32 throws FormatException on anything else and
                    // the catch below rethrows it.
                    if (receiptsHelper.DeptAccount.Contains("-"))
                    {
                        iDOCDeptID = NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(receiptsHelper.DeptAccount);

                    }
                    else
                    {
                        iDOCDeptID = Convert.ToInt32(receiptsHelper.DeptAccount);
                    }
                }

                // strDocumentNumber is the customer number; it is the key passed to
                // GetCustomerDepartment.
                string strDocumentNumber = receiptsHelper.CustNumber;
                string arrDocumentNumberFirstPart = string.Empty;
                string arrDocumentNumberSecondPart = string.Empty;

                int docCount = 0;

                // This scan runs only when the receipt carries no deposit. It counts rows where
                // discount plus receipt amount is nonzero and keeps the document number of the
                // first such row. For "INV-1042" the second part is "INV-1042" and the first part
                // is "INV". With no "-", the first part stays empty.
                if (receiptsHelper.Deposit == 0 && receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count > 0)
                {
                    foreach (ReceiptsCustomerEntity documentEntity in receiptsHelper.ReceiptGridData)
                    {
                        if ((documentEntity.DiscTaken + documentEntity.ReceiptAmount) != 0)
                            docCount++;

                        // docCount is still 1 on later rows with zero amounts, so the nonzero test
                        // is repeated to make sure only the first row with an amount is captured.
                        if (docCount == 1 && (documentEntity.DiscTaken + documentEntity.ReceiptAmount) != 0)
                        {
                            arrDocumentNumberSecondPart = documentEntity.DocumentNumber;
                            if (arrDocumentNumberSecondPart.IndexOf("-") >= 0)
                                arrDocumentNumberFirstPart = arrDocumentNumberSecondPart.Substring(0, arrDocumentNumberSecondPart.IndexOf("-"));
                        }
                    }
                }

                // With no department from DeptAccount, one is derived. For a single-row grid, an
                // allowed prefix takes the sales invoice's department, then the customer's. If
                // that prefix is not in the list, the department stays 0.
                if (iDOCDeptID == 0)
                {
                    if (receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count == 1)
                    {
                        //Getting single document number from grid and splitting the dataset to get only the first part of the document for comparing 
                        if (receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.IndexOf("-") >= 0)
                            arrDocumentNumberFirstPart = receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.Substring(0, receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.IndexOf("-"));

                        // Only document prefixes in lstAllowedDocNumnersForReceipts are looked up
                        // as sales invoices. GetValueOrDefault turns a null department into 0,
                        // which triggers the customer fallback.
                        if (lstAllowedDocNumnersForReceipts.Contains(arrDocumentNumberFirstPart))
                        {
                            iDOCDeptID = GetSalesInvoiceDepartment(receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber).GetValueOrDefault();

                            if (iDOCDeptID == 0)
                            {
                                iDOCDeptID = GetCustomerDepartment(strDocumentNumber).GetValueOrDefault();
                            }
                        }
                    }
                    else if (docCount == 1 && lstAllowedDocNumnersForReceipts.Contains(arrDocumentNumberFirstPart))
                    {
                        iDOCDeptID = GetSalesInvoiceDepartment(arrDocumentNumberSecondPart).GetValueOrDefault();
                        if (iDOCDeptID == 0)
                        {
                            iDOCDeptID = GetCustomerDepartment(strDocumentNumber).GetValueOrDefault();
                        }
                    }
                    else
                    {
                        // Every other case takes the customer's department, or 0 if the customer
                        // has none.
                        iDOCDeptID = GetCustomerDepartment(strDocumentNumber).GetValueOrDefault();

                    }
                }
                else
                {
                    // DeptAccount supplied a department. It is compared with the invoice
                    // department (allowed single document only) and with the customer department.
                    // On a mismatch the user chooses: Yes keeps the supplied department, No takes
                    // the other one.
                    int POSDeptID = iDOCDeptID;
                    int CustDepID = GetCustomerDepartment(strDocumentNumber).GetValueOrDefault();
                    int InvoiceDeptID = 0;
                    bool RcvInvwithDept = false;
                    // The single-row check is repeated here because the scan above skips the grid
                    // whenever a deposit is present.
                    if (receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count == 1)
                    {
                        //Getting single document number from grid and splitting the dataset to get only the first part of the document for comparing 
                        if (receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.IndexOf("-") >= 0)
                            arrDocumentNumberFirstPart = receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.Substring(0, receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber.IndexOf("-"));
                        if (lstAllowedDocNumnersForReceipts.Contains(arrDocumentNumberFirstPart))
                        {
                            RcvInvwithDept = true;
                            arrDocumentNumberSecondPart = receiptsHelper.ReceiptGridData.ElementAt(0).DocumentNumber;
                            InvoiceDeptID = GetSalesInvoiceDepartment(arrDocumentNumberSecondPart).GetValueOrDefault();
                        }
                    }
                    else if (docCount == 1 && lstAllowedDocNumnersForReceipts.Contains(arrDocumentNumberFirstPart))
                    {
                        RcvInvwithDept = true;
                        InvoiceDeptID = GetSalesInvoiceDepartment(arrDocumentNumberSecondPart).GetValueOrDefault();
                    }

                    // Take supplied department 3 and invoice department 5: the user is prompted.
                    // If the invoice has no department but the customer has 4, the prompt compares
                    // 3 with 4. If both are 0, department 3 is used with no prompt.
                    if (RcvInvwithDept == true)
                    {
                        if (CustDepID == 0 && InvoiceDeptID == 0)
                        {
                            iDOCDeptID = POSDeptID;
                        }
                        else if (InvoiceDeptID != 0)
                        {
                            if (InvoiceDeptID != POSDeptID)
                            {
                                // strWarningMessage is filled with three values: the supplied
                                // department in brackets, text built from the document prefix, and
                                // the invoice department in brackets. This call blocks until the
                                // user answers.
                                if (MessageBox.Show(string.Format(strWarningMessage, "(" + POSDeptID + ")", GetWarningMessageForReceipts(arrDocumentNumberFirstPart), "(" + InvoiceDeptID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    iDOCDeptID = POSDeptID;
                                else
                                    iDOCDeptID = InvoiceDeptID;
                            }
                            else
                            {
                                iDOCDeptID = POSDeptID;
                            }
                        }
                        else if (CustDepID != POSDeptID)
                        {

                            // Same prompt, but against the customer department. An empty prefix is
                            // passed because no invoice is involved.
                            if (MessageBox.Show(string.Format(strWarningMessage, "(" + POSDeptID + ")", GetWarningMessageForReceipts(string.Empty), "(" + CustDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                iDOCDeptID = POSDeptID;
                            else
                                iDOCDeptID = CustDepID;
                        }
                        else
                        {
                            iDOCDeptID = POSDeptID;
                        }
                    }
                    else
                    {
                        // Without an allowed single invoice, only the customer department is
                        // checked. A customer with department 0 never causes a prompt.
                        if (CustDepID == 0)
                        {
                            iDOCDeptID = POSDeptID;
                        }
                        else if (CustDepID != POSDeptID)
                        {
                            if (MessageBox.Show(string.Format(strWarningMessage, "(" + POSDeptID + ")", GetWarningMessageForReceipts(string.Empty), "(" + CustDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                iDOCDeptID = POSDeptID;
                            else
                                iDOCDeptID = CustDepID;
                        }
                        else
                        {
                            iDOCDeptID = POSDeptID;
                        }
                    }
                }

                // The bank line for a home-currency bank posts BankAmount as is, with the home
                // currency code and rate 1.
                if (!receiptsHelper.BankIsForiegn)
                {
                    decAmount = receiptsHelper.BankAmount;
                    if (decAmount > 0)
                    {
                        GL.AddEntry(receiptsHelper.Account.ToString(), decAmount, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, 1, false, false, false);
                    }
                    else if (decAmount < 0)
                    {
                        GL.AddEntry(receiptsHelper.Account.ToString(), decAmount * -1, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, 1, false, false, false);
                    }
                }
                else
                {
                    // For a foreign bank, the home amount is BankAmount times BankExchange and
                    // BankAmount goes in as the foreign amount. For example, 100 at 1.35 posts 135
                    // with foreign amount 100. This product is not rounded.
                    decAmount = receiptsHelper.BankAmount * receiptsHelper.BankExchange;
                    if (decAmount > 0)
                    {
                        GL.AddEntry(receiptsHelper.Account.ToString(), decAmount, false, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.BankAmount, "", true, receiptsHelper.BankCurrency, receiptsHelper.BankExchange, false, false, false);
                    }
                    else if (decAmount < 0)
                    {
                        GL.AddEntry(receiptsHelper.Account.ToString(), decAmount * -1, true, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.BankAmount * -1, "", true, receiptsHelper.BankCurrency, receiptsHelper.BankExchange, false, false, false);
                    }
                }

                // The customer's currency and rate, already given to the constructor, are set
                // again after the bank line and before the customer-side lines are added.
                GL.CurrencyCode = receiptsHelper.CustomerCurrencyCode;
                GL.ExchangeRate = receiptsHelper.CustExchangeLocal;

                // A nonzero Deposit posts to the deposit account. A positive deposit takes the
                // flag opposite to a positive bank line.
                if (receiptsHelper.Deposit != 0)
                {
                    if (!receiptsHelper.IsForeign)
                    {
                        if (receiptsHelper.Deposit > 0)
                        {
                            GL.AddEntry(strDepositAccount, receiptsHelper.Deposit, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        }
                        else if (receiptsHelper.Deposit < 0)
                        {
                            GL.AddEntry(strDepositAccount, receiptsHelper.Deposit * -1, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        }
                    }
                    else
                    {
                        // For a foreign customer the deposit is converted to home currency and
                        // rounded to 2 places, with the original amount passed as the foreign
                        // amount. For example, 200 at 1.3 posts 260.00 with foreign amount 200.
                        // The result is also left in HomeSubTotal.
                        receiptsHelper.HomeSubTotal = Math.Round(receiptsHelper.Deposit * receiptsHelper.CustExchangeLocal, 2);
                        if (receiptsHelper.HomeSubTotal > 0)
                        {
                            GL.AddEntry(strDepositAccount, receiptsHelper.HomeSubTotal, true, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.Deposit, "", false, "", 0, false, false, false);
                        }
                        else if (receiptsHelper.HomeSubTotal < 0)
                        {
                            GL.AddEntry(strDepositAccount, receiptsHelper.HomeSubTotal * -1, false, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.Deposit * -1, "", false, "", 0, false, false, false);
                        }
                    }
                }

                // The applied-deposit total, with its sign already flipped above, posts to the
                // same deposit account.
                if (!receiptsHelper.IsForeign)
                {
                    if (receiptsHelper.TotalDeposits > 0)
                    {
                        //Whole transactions multi line 
                        GL.AddEntry(strDepositAccount, receiptsHelper.TotalDeposits, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                    else if (receiptsHelper.TotalDeposits < 0)
                    {
                        GL.AddEntry(strDepositAccount, receiptsHelper.TotalDeposits * -1, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                }
                else
                {
                    // For a foreign customer, the sign test uses the foreign total TotalDepositsF.
                    // The home total TotalDeposits is still the amount posted.
                    if (receiptsHelper.TotalDepositsF > 0)
                    {
                        //Whole transactions multi line 
                        GL.AddEntry(strDepositAccount, receiptsHelper.TotalDeposits, false, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.TotalDepositsF, "", false, "", 0, false, false, false);
                    }
                    else if (receiptsHelper.TotalDepositsF < 0)
                    {
                        GL.AddEntry(strDepositAccount, receiptsHelper.TotalDeposits * -1, true, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.TotalDepositsF * -1, "", false, "", 0, false, false, false);
                    }
                }

                // The matched discount is added into the AR total, so AR is relieved by cash plus
                // discount. For example, AR 95 and discount 5 post AR 100 with flag true, balanced
                // by bank 95 and discount 5 with flag false. The helper field keeps the increased
                // value.
                if (!receiptsHelper.IsForeign)
                {
                    receiptsHelper.TotalARAmount = receiptsHelper.TotalARAmount + receiptsHelper.DiscMatched;
                    if (receiptsHelper.TotalARAmount > 0)
                    {
                        GL.AddEntry(strARAccount, receiptsHelper.TotalARAmount, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                    else if (receiptsHelper.TotalARAmount < 0)
                    {
                        GL.AddEntry(strARAccount, receiptsHelper.TotalARAmount * -1, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                }
                else
                {
                    // For a foreign customer, the discount is added to the foreign AR total, and
                    // its sign chooses the side for the home amount TotalARAmount.
                    receiptsHelper.TotalARAmountF = receiptsHelper.TotalARAmountF + receiptsHelper.DiscMatched;
                    if (receiptsHelper.TotalARAmountF > 0)
                    {
                        GL.AddEntry(strARAccount, receiptsHelper.TotalARAmount, true, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.TotalDepositsF, "", false, "", 0, false, false, false);
                    }
                    else if (receiptsHelper.TotalARAmountF < 0)
                    {
                        GL.AddEntry(strARAccount, receiptsHelper.TotalARAmount * -1, false, receiptsHelper.Comment, iDOCDeptID, receiptsHelper.TotalDepositsF * -1, "", false, "", 0, false, false, false);
                    }
                }
                // Withholding tax lines are built only when a withholding code is selected and tax
                // is set up.
                if (!string.IsNullOrEmpty(receiptsHelper.SelectedWTTaxCode) && !receiptsHelper.oTaxCodes.TaxNotSetup)
                {
                    decimal decSubTotal = 0;
                    string strTaxCode = receiptsHelper.SelectedWTTaxCode;
                    // When hidden items exist, the code is taken from them at WTTaxCodeIndex
                    // instead of the selected text. ElementAt throws if that index is out of
                    // range.
                    if (receiptsHelper.WTTaxCodeHiddenItems != null && receiptsHelper.WTTaxCodeHiddenItems.Count > 0)
                    {
                        strTaxCode = receiptsHelper.WTTaxCodeHiddenItems.ElementAt(receiptsHelper.WTTaxCodeIndex);
                    }
                    // The customer's withholding tax names fill one exemption list, which is
                    // passed as both ref arguments of clTaxLine. The new tax line replaces any
                    // taxline already on the helper.
                    clTaxExemptions oTaxExemptions = new clTaxExemptions();

                    ObservableCollection<string> WTTaxCodeReceipts = new ObservableCollection<string>(_commonService.GetTaxNameWT(receiptsHelper.CustNumber));
                    if (WTTaxCodeReceipts != null && WTTaxCodeReceipts.Count > 0)
                    {
                        foreach (string WTTaxCode in WTTaxCodeReceipts)
                        {
                            oTaxExemptions.Add(WTTaxCode);
                        }
                    }
                    receiptsHelper.taxline = new clTaxLine(ref receiptsHelper.oTaxCodes, ref oTaxExemptions, ref oTaxExemptions);

                    //Getting Subtotal from receipts grid for WT Lines
                    if (receiptsHelper.ReceiptGridData != null && receiptsHelper.ReceiptGridData.Count > 0)
                    {
                        // The base for withholding is the sum of ReceiptsAmt over every grid row,
                        // including rows with no amount.
                        foreach (ReceiptsCustomerEntity receiptEntities in receiptsHelper.ReceiptGridData)
                        {
                            decSubTotal += receiptEntities.ReceiptsAmt;
                        }
                    }

                    // A tax-included code is rejected before anything is committed. The exception
                    // leaves the method without saving a journal, although lines added so far are
                    // dropped with GL.
                    receiptsHelper.taxline.InputTaxCode = strTaxCode;
                    if (receiptsHelper.taxline.ReturnTaxIncluded())
                    {
                        throw new InvalidUserOperationException(Palladium.Common.Shared.ExceptionMessage.WithholdTaxException);
                    }

                    // The line amount is set after the tax code, once the tax-included check has
                    // passed.
                    receiptsHelper.taxline.InputLineAmount = decSubTotal;

                    if (receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                    {
                        for (int Taxcounter = 0; Taxcounter < receiptsHelper.taxline.Count; Taxcounter++)
                        {
                            decimal decTaxValue = 0;
                            // When the user changed the withholding amount, WithholdTaxAmt is used
                            // for every tax line. Otherwise each line's computed amount is
                            // negated, so a computed 10 gives -10 and posts as 10 with flag false.
                            if (receiptsHelper.IsWTchanged)
                            {
                                decTaxValue = receiptsHelper.WithholdTaxAmt;
                            }
                            else
                            {
                                decTaxValue = receiptsHelper.taxline[Taxcounter].ReturnTaxAmount() * -1;
                            }

                            // Withholding lines carry department 0, unlike the other lines, which
                            // use iDOCDeptID.
                            if (!receiptsHelper.IsForeign)
                            {
                                GL.AddEntry(receiptsHelper.taxline[Taxcounter].LinkedAccount, decTaxValue * -1, false, receiptsHelper.Comment, 0, 0, "", false, "", 0, false, false, false);
                            }
                            else
                            {
                                // The foreign line posts the unrounded home product, with the
                                // negated tax as the foreign amount. The rounded value stays only
                                // in HomeSubTotal.
                                receiptsHelper.HomeSubTotal = Math.Round(decTaxValue * receiptsHelper.CustExchangeLocal, 2);
                                GL.AddEntry(receiptsHelper.taxline[Taxcounter].LinkedAccount, decTaxValue * receiptsHelper.CustExchangeLocal * -1, false, receiptsHelper.Comment, 0, decTaxValue * -1, "", false, "", 0, false, false, false);
                            }
                        }
                    }
                }
                // Customer exchange variance is posted only for foreign customers. When no foreign
                // AR line was posted (TotalARAmountF is 0), AR gets the offsetting line. For
                // example, variance 3 posts exchange 3 with flag false and AR 3 with flag true.
                if (receiptsHelper.TotalVariance != 0 && receiptsHelper.IsForeign)
                {
                    if (receiptsHelper.TotalVariance > 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.CurrencyExchange, receiptsHelper.TotalVariance, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        if (receiptsHelper.TotalARAmountF == 0)
                        {
                            GL.AddEntry(strARAccount, receiptsHelper.TotalVariance, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        }
                    }
                    else if (receiptsHelper.TotalVariance < 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.CurrencyExchange, receiptsHelper.TotalVariance * -1, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        if (receiptsHelper.TotalARAmountF == 0)
                        {
                            GL.AddEntry(strARAccount, receiptsHelper.TotalVariance * -1, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                        }
                    }
                }
                // Bank exchange variance applies only to a foreign bank, and only the exchange
                // account gets a line here.
                if (receiptsHelper.TotalBankVariance != 0 && receiptsHelper.BankIsForiegn)
                {
                    if (receiptsHelper.TotalBankVariance > 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.CurrencyExchange, receiptsHelper.TotalBankVariance, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                    else if (receiptsHelper.TotalBankVariance < 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.CurrencyExchange, receiptsHelper.TotalBankVariance * -1, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                }

                decimal decAmountLine = 0;
                // With tax set up, the discount line is DiscMatched minus (total tax × -1). For
                // example, 5.00 and a total tax of -0.65 give 4.35. This reads
                // receiptsHelper.taxline, so it must already be set, either by the withholding
                // block above or on the helper beforehand.
                if (receiptsHelper.DiscMatched != 0 && !receiptsHelper.oTaxCodes.TaxNotSetup)
                {
                    decAmountLine = receiptsHelper.DiscMatched - (receiptsHelper.taxline.ReturnTotalTax() * -1);
                }
                else if (receiptsHelper.DiscMatched != 0)
                {
                    // Without tax setup, the whole matched discount goes to sales discount.
                    decAmountLine = receiptsHelper.DiscMatched;
                }
                if (!receiptsHelper.IsForeign)
                {
                    if (decAmountLine > 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.SalesDiscount, decAmountLine, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                    else if (decAmountLine < 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.SalesDiscount, decAmountLine * -1, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                    }
                }
                else
                {
                    // The foreign discount is converted and rounded to 2 places for the home
                    // amount, and the unconverted discount is passed as the foreign amount.
                    decimal decHomeAmount = Math.Round(decAmountLine * receiptsHelper.CustExchangeLocal, 2);
                    if (decAmountLine > 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.SalesDiscount, decHomeAmount, false, receiptsHelper.Comment, iDOCDeptID, decAmountLine, "", false, "", 0, false, false, false);
                    }
                    else if (decAmountLine < 0)
                    {
                        GL.AddEntry(GL.LinkedAccounts.SalesDiscount, decHomeAmount * -1, true, receiptsHelper.Comment, iDOCDeptID, decAmountLine * -1, "", false, "", 0, false, false, false);
                    }
                }

                // The tax part of the discount goes to each tax line's linked account, and the
                // sign of that line's tax amount picks the side.
                if (receiptsHelper.DiscMatched != 0 && !receiptsHelper.oTaxCodes.TaxNotSetup && receiptsHelper.taxline != null && receiptsHelper.taxline.Count > 0)
                {
                    for (int i = 0; i < receiptsHelper.taxline.Count; i++)
                    {
                        // A positive tax amount takes flag true, opposite to a positive
                        // sales-discount line.
                        decimal decTaxValue = receiptsHelper.taxline[i].ReturnTaxAmount();
                        if (!receiptsHelper.IsForeign)
                        {
                            if (decTaxValue > 0)
                            {
                                GL.AddEntry(receiptsHelper.taxline[i].LinkedAccount, decTaxValue, true, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                            }
                            else if (decTaxValue < 0)
                            {
                                GL.AddEntry(receiptsHelper.taxline[i].LinkedAccount, decTaxValue * -1, false, receiptsHelper.Comment, iDOCDeptID, 0, "", false, "", 0, false, false, false);
                            }
                        }
                        else
                        {
                            // In the foreign case the home tax amount is rounded to 2 places, and
                            // the tax in customer currency is passed as the foreign amount.
                            decimal decHomeAmount = Math.Round(decTaxValue * receiptsHelper.CustExchangeLocal, 2);
                            if (decTaxValue > 0)
                            {
                                GL.AddEntry(receiptsHelper.taxline[i].LinkedAccount, decHomeAmount, true, receiptsHelper.Comment, iDOCDeptID, decTaxValue, "", false, "", 0, false, false, false);
                            }
                            else if (decTaxValue < 0)
                            {
                                GL.AddEntry(receiptsHelper.taxline[i].LinkedAccount, decHomeAmount * -1, false, receiptsHelper.Comment, iDOCDeptID, decTaxValue * -1, "", false, "", 0, false, false, false);
                            }
                        }
                    }
                }


                // Linked accounts are loaded for the document date. If GetAllAccounts returns
                // false, nothing is committed, jourID is left as it was, and the method still goes
                // on to set CustPayID and return.
                LinkedAccountForSetUpGLService linkAccounts = new LinkedAccountForSetUpGLService(receiptsHelper.DocumentDate, _connectionString);

                if (linkAccounts.GetAllAccounts())
                {
                    // Currency exchange and current earnings come from the lookup. The
                    // current-year accounts come from receiptsHelper.GLHelper, which must be
                    // non-null here.
                    GLEntryHelperEntity entity = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = linkAccounts.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = linkAccounts.CurrentEarnings,
                        LinkedAcctCY_CurrentEarnings = receiptsHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = receiptsHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                    };
                    GL.uCommit(entity, true, false, 0, false, 0);
                    // The journal number is read from GL after the commit call.
                    receiptsHelper.jourID = GL.RETURNTransJournalNumber;
                }

                // get data from database
                receiptsHelper.CustPayID = _dBContext.Repository<tblCustPay>().Table() != null ? _dBContext.Repository<tblCustPay>().Table().Select(a => (long?)a.lngCustPayID).Max().GetValueOrDefault() + 1 : 1;
                return receiptsHelper;
            }
            catch (Exception ex)
            {
                // Any failure, including a declined tax code or a failed department parse, is
                // rethrown to the caller.
                throw ex;
            }
        }

    }
}
