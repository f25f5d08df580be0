using Palladium.Entities.GeneralLedger;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Data.Entity;
using System.Transactions;
using Palladium.Common.Shared;
using Palladium.Common;
using NorreLio.Obberen.Common;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {

        /// <summary>
        /// Builds the journal postings for the helper it is given and returns that same instance
        /// with lstEntries filled in; no new helper is created. The argument must not be null,
        /// because its fields are read before any check. Apart from the return value, the call can
        /// change the GLContaAccount text of AP and AR rows, sets _builtEntry and _builtDepartment,
        /// and can block on modal Yes/No dialogs. For that reason it has to run where a Windows
        /// Forms message box can be shown and answered. Throughout, the third AddEntry argument is
        /// false where a row's DebitValue is posted and true where its CreditValue is posted, so
        /// true marks the credit side.
        /// </summary>
        public JournalEntryHelperEntity JournalEntryHelperEntitys(JournalEntryHelperEntity journalEntryHelperEntitity)
        {
            // Running exclusive, tax and inclusive sums for the GL branch. Tax type 1 rows in the
            // home-currency path add to them, and so do both tax types in the foreign-currency
            // path, except the credit side of tax type 2, which feeds the Forum sums. On each step
            // the exclusive sum moves by LineTotInc minus LineTaxAmt, the tax sum by LineTaxAmt
            // and the inclusive sum by LineTotInc. The three are negated together in the
            // debit-side tax-class branch.
            decimal decAPTotExcLocal = 0;
            decimal decAPTotTaxLocal = 0;
            decimal decAPTotIncLocal = 0;

            // Parallel sums kept apart by source. The AP trio takes GL tax type 2 rows and every
            // taxed AP row, the AR trio takes taxed AR rows, and the GL trio takes taxed rows
            // whose module is none of GL, AP or AR. The AR sums are positive for debit rows and
            // negated for credit rows in the home-currency path.
            decimal decAPTotExcLocalForum = 0;
            decimal decAPTotTaxLocalForum = 0;
            decimal decAPTotIncLocalForum = 0;
            decimal decARTotExcLocalForum = 0;
            decimal decARTotTaxLocalForum = 0;
            decimal decARTotIncLocalForum = 0;
            decimal decGLTotExcLocalForum = 0;
            decimal decGLTotTaxLocalForum = 0;
            decimal decGLTotIncLocalForum = 0;

            // Department confirmed by the AP and AR branches. It is declared outside the row loop,
            // so a value set by one row carries over to every later row. It becomes non-zero only
            // when a row's entered department is kept, either because no other source disagrees or
            // because the user answers Yes. While it stays 0, the AP and AR branches cut the '/'
            // suffix from the row's contra account text. At the end it is copied into
            // _builtDepartment, so 0 there means no entered department was confirmed.
            int depID = 0;
            // One GLEntry collects every posting of every row, whatever its module, so all the
            // rows end up in a single entry. The header date, currency code, exchange value and
            // user name are passed in once here. The GL and other-module branches convert amounts
            // with the header ExchangeValue, while the AP, AR and other-module foreign paths also
            // pass each row's own currency and rate.
            HelperService.GLEntry theEntryObj = new HelperService.GLEntry(journalEntryHelperEntitity.Date, journalEntryHelperEntitity.SelectedCurrencyCode, journalEntryHelperEntitity.ExchangeValue, true, journalEntryHelperEntitity.UserName);
            // These settings tag the whole entry as a general-journal entry: general-journal
            // calling module, miscellaneous general bank-reconciliation type, entry type general,
            // pay type unclassified, and a customer/vendor/invoice ID of "0". They are fixed here,
            // whatever modules the rows use.
            theEntryObj.CallingModule = HelperService.GLEntry.JournalModule.aecjm_GeneralJournal;
            theEntryObj.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
            theEntryObj.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.General;
            theEntryObj.CustVendGenInvID = "0";
            theEntryObj.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_General;
            theEntryObj.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
            // The header comment becomes the entry comment and the document number becomes its
            // Source. Each row still gets its own line comment through AddEntry below.
            theEntryObj.Comment = journalEntryHelperEntitity.CommentText;
            theEntryObj.Source = journalEntryHelperEntitity.DocumentNumber;
            // The reversal flag and the reversal date are copied as they are. The date is passed
            // on even when IsReversingChecked is false, so anything that reads ReverseDate must
            // check IsReversed first.
            theEntryObj.IsReversed = journalEntryHelperEntitity.IsReversingChecked;
            theEntryObj.ReverseDate = journalEntryHelperEntitity.ReversingDate;
            // The entry is stored in the class field before any row is posted. The loop below
            // keeps adding postings through theEntryObj, and the finished list is taken from it
            // only after the loop.
            _builtEntry = theEntryObj;


            // A null or empty row list posts nothing. The method still goes on to ask the entry
            // for its credit/debit list, so lstEntries is replaced and _builtDepartment is set to
            // 0.
            if (journalEntryHelperEntitity.EntriesList != null && journalEntryHelperEntitity.EntriesList.Count > 0)
            {
                // Rows are taken in list order, and every field is read again through ElementAt(i)
                // where it is used. The order matters for the department logic, because depID set
                // by an earlier AP or AR row changes how later rows trim their contra account.
                for (int i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
                {
                    // A row with a null or blank Account is skipped as a whole. It posts no
                    // account, contra or tax line and cannot affect depID. This covers empty grid
                    // rows left at the end of the list.
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).Account != null)
                    {
                        if (!string.IsNullOrWhiteSpace(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account))
                        {
                            // The line comment defaults to an empty string, so every AddEntry call
                            // for this row gets a non-null comment even when the row has none.
                            string strLineCommentLocal = "";
                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).LineComment != null)
                            {
                                strLineCommentLocal = journalEntryHelperEntitity.EntriesList.ElementAt(i).LineComment.ToString();
                            }
                            // ModuleList only acts as a gate. When it is null or empty no row is
                            // posted at all, even rows with accounts and amounts. Its contents are
                            // not read anywhere else in this method.
                            if (journalEntryHelperEntitity.ModuleList != null && journalEntryHelperEntitity.ModuleList.Count > 0)
                            {
                                // Routing is an exact, case-sensitive string match on "GL", "AP"
                                // and "AR". Any other value, including null or lower-case text,
                                // falls into the default branch, which posts the row with its own
                                // currency and rate.
                                switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule)
                                {
                                    case "GL":

                                        // Home-currency path for GL rows. It is taken when
                                        // multicurrency is switched off, or when the header
                                        // currency equals the home currency code, compared without
                                        // regard to case (for example "usd" matches "USD").
                                        // Amounts are posted exactly as entered, with no
                                        // conversion, and the sixth argument, which carries the
                                        // entered-currency amount in the converting paths, stays
                                        // 0.
                                        if (!SystemVariables.PL_MulticurrencyEnabled || String.Compare(journalEntryHelperEntitity.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0)
                                        {
                                            // A GL row with a non-zero debit posts only its own
                                            // account here. The contra-account and tax logic below
                                            // sits in the else branch, so a home-currency debit
                                            // row gets neither.
                                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                            {
                                                // Debit posting: the account number and the
                                                // department both come from the row's Account text,
                                                // the sixth argument is 0M, and no currency code or
                                                // rate is passed. The twelfth argument is true here,
                                                // as it is in the revaluation postings below.
                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), 0M, "", false, "", 0M, false, true, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                            }
                                            else
                                            {
                                                // Taken only for rows whose debit is zero and whose
                                                // LocalAmount is positive. A row with a zero or
                                                // negative LocalAmount skips this block and goes
                                                // straight to the credit and revaluation logic
                                                // further down.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                                                {
                                                    // With revaluation requested, the positive
                                                    // LocalAmount is posted as a debit together with the
                                                    // row's currency code, so the revaluation difference
                                                    // lands on the row's account.
                                                    if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0 && journalEntryHelperEntitity.IsRevaluationClicked)
                                                    {
                                                        // The revaluation amount goes to the debit side with
                                                        // the row currency and a rate of 0. Only the local
                                                        // amount moves; no foreign amount is recorded.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), 0M, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, 0, false, true, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    else
                                                    {
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), 0, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    // The tax type decides how the opposite side of this
                                                    // debit-side revaluation is posted. Types 1 and 2
                                                    // post exactly the same entries and differ only in
                                                    // which set of running sums they feed. Every other
                                                    // value posts the row's contra account directly.
                                                    switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                    {
                                                        case 1:

                                                            // Tax postings need both a tax object on the row and
                                                            // tax to be set up. The setup flag is read from
                                                            // TaxCodesPurchases whatever the module. If either
                                                            // test fails, the tax-type branch posts nothing at
                                                            // all, not even the contra account.
                                                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                            {
                                                                if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                {
                                                                    // The row's tax object is cast to clTaxLine. An
                                                                    // object of any other reference type would throw
                                                                    // InvalidCastException, so TaxObj must hold a
                                                                    // clTaxLine whenever it is not null.
                                                                    clTaxLine aLine;
                                                                    aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                    // One posting per tax detail line. Each one credits
                                                                    // that detail's LinkedAccount, used as an account
                                                                    // number without going through GetAccountNumber,
                                                                    // with the row's full LineTaxAmt, and takes its
                                                                    // department from the linked account. A row whose
                                                                    // tax has two detail lines therefore produces two
                                                                    // credits of LineTaxAmt each.
                                                                    for (int j = 0; j <= aLine.Count - 1; j++)
                                                                    {
                                                                        theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    }
                                                                    // When the contra account is of the tax class, all
                                                                    // three sums are negated. Example: LineTotInc 115
                                                                    // and LineTaxAmt 15 give -100 exclusive, -15 tax and
                                                                    // -115 inclusive.
                                                                    decAPTotExcLocal = decAPTotExcLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                    decAPTotTaxLocal = decAPTotTaxLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocal = decAPTotIncLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);


                                                                }
                                                                else
                                                                {
                                                                    // For a contra account outside the tax class, the
                                                                    // contra is credited with the row's DebitValue, but
                                                                    // only when GLContaAccount is not null. The three
                                                                    // sums below are added even when no contra posting
                                                                    // was made.
                                                                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    // The addition runs left to right, so this equals
                                                                    // adding LineTotInc minus LineTaxAmt. Example: 115
                                                                    // and 15 add 100 to the exclusive sum, 15 to the tax
                                                                    // sum and 115 to the inclusive sum.
                                                                    decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                    decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                    decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                                }
                                                            }
                                                            break;
                                                        case 2:

                                                            // Same postings as tax type 1. Only the destination
                                                            // differs: the negated or positive amounts go into
                                                            // the decAPTot...Forum sums rather than the
                                                            // decAPTot...Local ones.
                                                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                            {
                                                                if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                {
                                                                    clTaxLine aLine;
                                                                    aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                    for (int j = 0; j <= aLine.Count - 1; j++)
                                                                    {
                                                                        theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    }
                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);


                                                                }
                                                                else
                                                                {
                                                                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                                }
                                                            }

                                                            break;
                                                        default:
                                                            // Rows without a tax type 1 or 2 post only the
                                                            // contra account, and only when one is given. A null
                                                            // contra leaves the debit above without an opposite
                                                            // posting inside this branch.
                                                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                            {
                                                                // With revaluation requested, the contra is credited
                                                                // with the same positive LocalAmount and the same
                                                                // currency that was just debited to the account, so
                                                                // the pair nets to zero.
                                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0 && journalEntryHelperEntitity.IsRevaluationClicked)
                                                                {
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, 0, false, true, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                }
                                                                else
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }
                                                            break;
                                                    }

                                                }


                                                // Revaluation rows with both debit and credit zero
                                                // post a credit here only when LocalAmount is
                                                // negative. For example, LocalAmount -40 credits the
                                                // account with 40. Positive amounts were already
                                                // posted as a debit at the revaluation branch above,
                                                // and a zero amount posts nothing.
                                                if (journalEntryHelperEntitity.IsRevaluationClicked && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0M)
                                                {
                                                    {
                                                        // The revaluation credit is added through a second
                                                        // variable that is assigned theEntryObj.
                                                        var revaluationEntry = theEntryObj;
                                                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) < 0)
                                                        {
                                                            // The negative LocalAmount is flipped to a positive
                                                            // credit, and a null currency is passed.
                                                            revaluationEntry.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), 0, "", false, null, 0, false, true, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Every other debit-zero GL row in the home-currency
                                                    // path lands here and credits its account with
                                                    // CreditValue, which may itself be 0. This includes
                                                    // rows whose LocalAmount was positive and already
                                                    // debited above, when revaluation is off or either
                                                    // value is non-zero.
                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                }
                                                // Credit-side tax handling, the mirror of the
                                                // debit-side switch: tax detail lines and the contra
                                                // account are posted on the debit side against the
                                                // account credit. Types 1 and 2 again differ only in
                                                // which sums they feed.
                                                switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                {
                                                    case 1:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {

                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                // Each tax detail line debits its linked account
                                                                // with the row's full LineTaxAmt. The department
                                                                // comes from the linked account's text.
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(aLine.get_DetailLine(j).LinkedAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                }
                                                                // Here the sums are added with positive sign even
                                                                // for a tax-class contra, unlike the debit-side
                                                                // branch, which negated them.
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);


                                                            }
                                                            else
                                                            {
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {
                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                // Tax type 2 posts the same tax debits as type 1,
                                                                // and its totals go into the Forum sums.
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(aLine.get_DetailLine(j).LinkedAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                }
                                                                decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocalForum = decAPTotTaxLocalForum + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocalForum = decAPTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                            }
                                                            else
                                                            {
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocalForum = decAPTotTaxLocalForum + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocalForum = decAPTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        // Without a tax type, the contra account balances
                                                        // the account credit, provided the row names a
                                                        // contra account.
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                        {
                                                            // This test is != 0, not the > 0 used on the debit
                                                            // side, so with revaluation on, a negative
                                                            // LocalAmount is also posted here unchanged, as a
                                                            // negative debit on the contra together with the row
                                                            // currency.
                                                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0 && journalEntryHelperEntitity.IsRevaluationClicked)
                                                            {
                                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, 0, false, true, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }
                                                            else
                                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), 0, "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Foreign-currency path for GL rows: multicurrency is
                                            // on and the header currency is not the home currency.
                                            // Each amount is multiplied by the header
                                            // ExchangeValue and rounded to two places, and the
                                            // sixth argument keeps the amount as entered.
                                            // Math.Round with two digits uses banker's rounding,
                                            // so 10.10 × 1.25 = 12.625 becomes 12.62, not 12.63.
                                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                            {

                                                // Debit row: the account gets the converted debit,
                                                // and the entered debit goes in as the foreign
                                                // amount. Example: DebitValue 100 at ExchangeValue
                                                // 1.2345 posts 123.45 local with 100 foreign. Unlike
                                                // the home-currency path, this debit is followed by
                                                // contra and tax postings.
                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                // The tax type decides how the converted debit is
                                                // balanced: tax detail lines for a tax-class contra,
                                                // otherwise the contra account itself. Every other
                                                // type posts the contra account directly.
                                                switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                {
                                                    case 1:
                                                        // Tax postings in the foreign path pass the same
                                                        // TaxObj and setup test as in the home path. If
                                                        // either fails, nothing but the account debit is
                                                        // posted for this row.
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {
                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                // Every tax detail line is credited with LineTaxAmt
                                                                // converted at the header rate and rounded. The
                                                                // foreign amount is the unconverted LineTaxAmt.
                                                                // Example: LineTaxAmt 15 at 1.5 credits 22.50 with
                                                                // 15 foreign.
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                }
                                                                // The sums here use the row's own figures, not
                                                                // converted ones, so they stay in the entered
                                                                // currency while the postings are in local currency.
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);



                                                            }
                                                            else
                                                            {
                                                                // For a non-tax contra, the contra is credited with
                                                                // the same converted debit the account received.
                                                                // Example: DebitValue 100 at 1.5 gives account Dr
                                                                // 150.00 and contra Cr 150.00, both carrying 100
                                                                // foreign.
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {
                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                // Tax type 2 in this path posts like type 1 and,
                                                                // unlike the home-currency path, feeds the same
                                                                // non-Forum sums.
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                }
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);


                                                            }
                                                            else
                                                            {
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }

                                                        break;
                                                    default:
                                                        // Untaxed rows credit the contra with the converted
                                                        // debit when a contra is named. Rounding is applied
                                                        // to the same product on both sides, so the two
                                                        // postings match to the cent.
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                        {
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Credit row: the account is credited with
                                                // CreditValue converted at the header rate and
                                                // rounded to two places, and the entered credit goes
                                                // in as the foreign amount. Example: CreditValue 50
                                                // at 2 posts a credit of 100.00 with 50 foreign.
                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                // Mirror of the debit-side switch: tax lines and the
                                                // contra account are posted on the debit side.
                                                switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                {
                                                    case 1:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {
                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                // Each tax detail line is debited with the
                                                                // converted, rounded LineTaxAmt, with LineTaxAmt as
                                                                // the foreign amount.
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                }
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                            else
                                                            {
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocal = decAPTotExcLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocal = decAPTotTaxLocal + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocal = decAPTotIncLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }
                                                        break;
                                                    case 2:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                        {
                                                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Tax type 2 debits the tax lines the same way and
                                                                    // sends the totals to the Forum sums.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, "", 0, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                }
                                                                decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocalForum = decAPTotTaxLocalForum + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocalForum = decAPTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                            else
                                                            {
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotTaxLocalForum = decAPTotTaxLocalForum + journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt;
                                                                decAPTotIncLocalForum = decAPTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                            }
                                                        }
                                                        break;
                                                    default:
                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                        {
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        break;
                                                }
                                            }
                                        }

                                        break;
                                    // AP rows: a department is settled first, then the vendor's
                                    // payable account is posted against the row's contra account
                                    // and any tax accounts. The row's Account holds the vendor
                                    // reference, and the contra account holds the expense or other
                                    // ledger account.
                                    case "AP":
                                        {
                                            // The vendor reference, the Apply text and the
                                            // department derived from the contra account are kept
                                            // in locals. Every posting of the row uses _depid, not
                                            // a department derived from each posting account.
                                            string strAccountLocal = journalEntryHelperEntitity.EntriesList.ElementAt(i).Account;
                                            string strAPAccountLocal = null;
                                            string strAPApply = journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply;
                                            int _depid = mSysFunctions.GetDepartmentNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount);
                                            string invRef = string.Empty;

                                            // invRef is the part of Apply before its first '-'.
                                            // Example: "ABC-17" gives "ABC". Without a '-', invRef
                                            // stays empty, and an empty prefix only counts if the
                                            // allowed list contains it.
                                            if (strAPApply != null && strAPApply.IndexOf('-') >= 0)
                                                invRef = strAPApply.Substring(0, strAPApply.IndexOf('-')); ;

                                            // When the contra account carries no department, one
                                            // is filled in without asking the user. depID is left
                                            // alone, so the contra text is still trimmed below
                                            // unless an earlier row set depID.
                                            if (_depid == 0)
                                            {
                                                // An Apply reference whose prefix is in the allowed
                                                // payment list points to a purchase invoice, whose
                                                // department is tried first; the vendor's department
                                                // is the fallback. GetValueOrDefault turns a missing
                                                // department into 0.
                                                if (strAPApply != null && !string.IsNullOrWhiteSpace(strAPApply) && lstAllowedDocNumnersForPayments.Contains(invRef))
                                                {
                                                    _depid = GetPurchaseInvoiceDepartment(strAPApply).GetValueOrDefault();
                                                    if (_depid == 0)
                                                    {
                                                        _depid = GetVendorDepartment(strAccountLocal).GetValueOrDefault();
                                                    }
                                                }
                                                else
                                                {
                                                    // Without a qualifying reference only the vendor's
                                                    // department is used, and it may still be 0.
                                                    _depid = GetVendorDepartment(strAccountLocal).GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                // A department was entered on the contra account. It
                                                // is kept as the value to compare against the
                                                // vendor's and the invoice's departments.
                                                int _InputDepID = _depid;

                                                // The vendor's department is looked up for every row
                                                // that reaches this branch, whether or not a
                                                // qualifying invoice exists.
                                                int _VendorDepID = GetVendorDepartment(strAccountLocal).GetValueOrDefault();

                                                int _PayPurchInvDepID = 0;
                                                bool _flag = false;
                                                // The invoice department is looked up only for a
                                                // non-blank Apply whose prefix is in the allowed
                                                // list, and _flag records that this happened.
                                                if (strAPApply != null && !string.IsNullOrWhiteSpace(strAPApply) && lstAllowedDocNumnersForPayments.Contains(invRef))
                                                {
                                                    _flag = true;
                                                    _PayPurchInvDepID = GetPurchaseInvoiceDepartment(strAPApply).GetValueOrDefault();
                                                }

                                                if (_flag)
                                                {

                                                    // Neither vendor nor invoice has a department, so
                                                    // the entered one stands without a prompt. Only
                                                    // _depid is set here.
                                                    if (_VendorDepID == 0 && _PayPurchInvDepID == 0)
                                                    {
                                                        _depid = _InputDepID;
                                                    }
                                                    else if (_PayPurchInvDepID != 0)
                                                    {
                                                        // The invoice department is non-zero and differs
                                                        // from the entered one, so the user decides.
                                                        // Example: entered 3 and invoice 5 show the warning;
                                                        // Yes keeps 3 and records it in depID, No posts with
                                                        // 5 and leaves depID as it was.
                                                        if (_PayPurchInvDepID != _InputDepID)
                                                        {
                                                            // The warning text is filled with the vendor
                                                            // reference, the entered department, a phrase for
                                                            // the document from GetWarningMessageForPaymenets
                                                            // and the competing department, each number in
                                                            // parentheses, and Application.ProductName is the
                                                            // caption. MessageBox.Show is modal, so processing
                                                            // of the row stops until the user answers.
                                                            if (MessageBox.Show(string.Format(WarningMessageForVendor, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForPaymenets(invRef), "(" + _PayPurchInvDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                            {
                                                                _depid = _InputDepID;
                                                                depID = _InputDepID;
                                                            }
                                                            else
                                                            {
                                                                _depid = _PayPurchInvDepID;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The invoice and entered departments agree, so the
                                                            // entered one is kept silently and recorded in
                                                            // depID.
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                    }
                                                    else if (_VendorDepID != _InputDepID)
                                                    {
                                                        if (MessageBox.Show(string.Format(WarningMessageForVendor, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForPaymenets(string.Empty), "(" + _VendorDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                        {
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                        else
                                                        {
                                                            _depid = _PayPurchInvDepID;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The vendor's department matches the entered one,
                                                        // so it is kept and recorded with no prompt.
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                }
                                                else
                                                {
                                                    // No qualifying invoice and a vendor without a
                                                    // department: the entered department is kept and
                                                    // recorded.
                                                    if (_VendorDepID == 0)
                                                    {
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                    else if (_VendorDepID != _InputDepID)
                                                    {
                                                        if (MessageBox.Show(string.Format(WarningMessageForVendor, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForPaymenets(string.Empty), "(" + _VendorDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                        {
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                        else
                                                        {
                                                            _depid = _PayPurchInvDepID;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The vendor's department equals the entered one, so
                                                        // nothing needs confirming.
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                }
                                            }



                                            // While no department has been confirmed for the
                                            // entry, the text from the last '/' onward is cut from
                                            // the row's contra account, and that change is written
                                            // back into the caller's row. Example: "4000/12"
                                            // becomes "4000". The later GetAccountNumber calls
                                            // then read the shortened text, while _depid keeps the
                                            // department settled above.
                                            if (depID == 0 && journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().LastIndexOf('/') >= 0)
                                            {
                                                journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount = journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().Substring(0, journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().LastIndexOf('/'));
                                            }

                                            strAPAccountLocal = "";
                                            // The vendor's own payable account is looked up
                                            // through a new GLEntryService for each AP row.
                                            strAPAccountLocal = new GLEntryService().GetAPAccount(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account);

                                            if (string.IsNullOrWhiteSpace(strAPAccountLocal))
                                            {
                                                // When the vendor has no payable account of its own,
                                                // the entry's linked AP account is used instead.
                                                strAPAccountLocal = theEntryObj.LinkedAccounts.AP;
                                            }

                                            // Home-currency path for AP. Here the row's currency
                                            // is checked, not the header's as in the GL branch:
                                            // multicurrency off, no row currency, or a row
                                            // currency equal to the home code (ignoring case) all
                                            // post the amounts as entered.
                                            if (!SystemVariables.PL_MulticurrencyEnabled || journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency == null || String.Compare(journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, SystemVariables.PL_HomeCurrencyCode, true) == 0)
                                            {
                                                // A debit row debits the payable account and credits
                                                // the contra side. Example: DebitValue 115 with tax
                                                // code, LineTotExc 100 and LineTaxAmt 15 on one
                                                // detail line gives AP Dr 115, contra Cr 100 and tax
                                                // Cr 15.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                                {
                                                    theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    // A row with no tax code credits its whole debit to
                                                    // the contra account, and no tax lines are posted.
                                                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                    {
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    else
                                                    {
                                                        // With a tax code, the contra gets only the
                                                        // tax-exclusive LineTotExc and the tax detail lines
                                                        // are posted next.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                        // Tax lines are posted only when a tax object exists
                                                        // and tax is set up. Otherwise only the payable and
                                                        // the tax-exclusive contra postings are made.
                                                        if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                        {
                                                            clTaxLine aLine;
                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                            // Each tax detail line is credited with the row's
                                                            // full LineTaxAmt under the row's settled
                                                            // department.
                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                            {
                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }

                                                            decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                            decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                            decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A credit row reverses the sides: the payable
                                                    // account is credited with CreditValue, and the
                                                    // contra and tax accounts are debited below. This
                                                    // call passes false and an empty string in the last
                                                    // two positions instead of the row's IsVerified and
                                                    // Formula.
                                                    theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, false, "");
                                                    // Without a tax code the contra is debited with the
                                                    // whole credit, which mirrors the debit-row case.
                                                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                    {
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    else
                                                    {
                                                        // With a tax code the contra is debited with
                                                        // LineTotExc, and the tax lines follow on the debit
                                                        // side.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                        if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                        {
                                                            clTaxLine aLine;
                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                            // Each tax detail line is debited with the row's
                                                            // full LineTaxAmt.
                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                            {
                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }
                                                            decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                            decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                            decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Foreign-currency AP rows whose debit and credit
                                                // are both zero but whose LocalAmount is not are
                                                // revaluation lines. The sign of LocalAmount chooses
                                                // the sides, and the amounts are posted in local
                                                // currency with the row's own currency and
                                                // ExchangeValue.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0)
                                                {
                                                    if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                                                    {
                                                        // A positive revaluation debits the payable account
                                                        // with LocalAmount. The foreign-amount argument is
                                                        // the row's DebitValue, which is zero on this path,
                                                        // so only local value moves.
                                                        theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code the contra account is credited
                                                            // with the same LocalAmount, which balances the
                                                            // payable debit.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            // With a tax code, the tax posted is added up here
                                                            // so that the contra can take what is left of
                                                            // LocalAmount.
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax detail line is credited with LineTaxAmt,
                                                                    // and LineTaxAmt is also passed as its foreign
                                                                    // amount, together with the row's currency and rate.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);

                                                                    // Example: LocalAmount 50 with one detail line of
                                                                    // LineTaxAmt 5 leaves decTaxTotLocal at 5.
                                                                    decTaxTotLocal = decTaxTotLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                }
                                                            }

                                                            // The contra gets the remainder. Continuing the
                                                            // example, 50 - 5 = 45, so tax Cr 5 and contra Cr 45
                                                            // balance AP Dr 50.
                                                            decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;

                                                            // The remainder is credited to the contra account,
                                                            // with LineTotExc as its foreign amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A negative revaluation credits the payable account
                                                        // with the amount made positive. Example:
                                                        // LocalAmount -50 credits 50.
                                                        theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is debited with the
                                                            // same positive amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Tax lines are posted on the debit side with
                                                                    // LineTaxAmt negated, and decTaxTotLocal collects
                                                                    // those negated amounts.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);

                                                                    decTaxTotLocal = decTaxTotLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                }
                                                            }

                                                            // Example: LocalAmount -50 with LineTaxAmt 5 on one
                                                            // detail line gives decTaxTotLocal -5 and a contra
                                                            // amount of 50 - (-5) = 55. The debits are then 55
                                                            // and -5, which together match the 50 credited to
                                                            // the payable account.
                                                            decTaxTotLocal = (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1) - decTaxTotLocal;

                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc)) * -1, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // these are revaluation entries (if any) where the amount may be the same
                                                    if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) != 0M)
                                                    {
                                                        // Both a debit and a credit are present on this row.
                                                        // The payable account is debited with DebitValue,
                                                        // carrying the row's currency and rate, with a
                                                        // foreign amount of 0.
                                                        theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, _depid, 0M, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is credited with
                                                            // the same DebitValue.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, _depid, 0M, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            // With a tax code, the contra amount here is
                                                            // LocalAmount less the sum of LineTotExc, added once
                                                            // per tax detail line, rather than less the tax.
                                                            decimal decLineTotExcTotal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);

                                                                    decLineTotExcTotal = decLineTotExcTotal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                }
                                                            }

                                                            // Example: LocalAmount 100 and one detail line with
                                                            // LineTotExc 80 leave 20, which is posted to the
                                                            // contra account on the debit side with LocalAmount
                                                            // as its foreign amount.
                                                            decLineTotExcTotal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decLineTotExcTotal;

                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decLineTotExcTotal, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                                    {
                                                        // A foreign debit row debits the payable account
                                                        // with LocalAmount, the converted value supplied on
                                                        // the row, and keeps DebitValue as the foreign
                                                        // amount. No conversion is done here for this
                                                        // posting.
                                                        theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code the contra is credited with the
                                                            // same LocalAmount and foreign DebitValue.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            // With a tax code, the converted tax is summed so
                                                            // that the contra can take the remainder of
                                                            // LocalAmount.
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax line is credited with LineTaxAmt times
                                                                    // the row's ExchangeValue, rounded to two places,
                                                                    // with the unconverted tax as its foreign amount.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);

                                                                    // The rounded converted tax is accumulated exactly
                                                                    // as it was posted, so rounding cannot put the row
                                                                    // out of balance.
                                                                    decTaxTotLocal = decTaxTotLocal + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                }
                                                            }

                                                            // Example: DebitValue 115 at a row rate of 1.5 with
                                                            // LocalAmount 172.50 and LineTaxAmt 15 posts tax Cr
                                                            // 22.50 and contra Cr 172.50 - 22.50 = 150.00, which
                                                            // balances AP Dr 172.50.
                                                            decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;

                                                            // The contra remainder carries LineTotExc as its
                                                            // foreign amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A foreign credit row is expected to carry a
                                                        // negative LocalAmount, which is negated into a
                                                        // positive credit to the payable account. Example:
                                                        // LocalAmount -172.50 credits 172.50, with
                                                        // CreditValue as the foreign amount.
                                                        theEntryObj.AddEntry(strAPAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is debited with the
                                                            // same positive amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            decimal decTaxTotLocal = 0;


                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax line is debited with the converted,
                                                                    // rounded tax negated. Example: LineTaxAmt 15 at 1.5
                                                                    // posts -22.50.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);


                                                                    decAPTotExcLocalForum = decAPTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    decAPTotTaxLocalForum = decAPTotTaxLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                    decAPTotIncLocalForum = decAPTotIncLocalForum + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1);

                                                                    decTaxTotLocal = decTaxTotLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                }
                                                            }

                                                            // The contra amount is the negated LocalAmount less
                                                            // the collected negated tax amounts.
                                                            decTaxTotLocal = (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1) - decTaxTotLocal;

                                                            // The contra remainder is posted on the debit side
                                                            // with LineTotExc negated as its foreign amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        break;
                                    // AR rows mirror AP with the customer in place of the vendor:
                                    // the department is checked against sales invoices and the
                                    // customer, the receipt list replaces the payment list, and
                                    // the receivable account is posted against the contra and tax
                                    // accounts.
                                    case "AR":
                                        {

                                            string strAccountLocal = journalEntryHelperEntitity.EntriesList.ElementAt(i).Account;
                                            string strARAccountLocal = null;
                                            string strARApply = journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply;
                                            // Unlike the AP branch, the contra account is turned
                                            // into text with ToString before its department is
                                            // read.
                                            int _depid = mSysFunctions.GetDepartmentNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString());
                                            string invRef = string.Empty;

                                            // The same rule as for AP: the prefix before the first
                                            // '-' of Apply names the document, and it is empty
                                            // when there is no '-'.
                                            if (strARApply != null && strARApply.IndexOf('-') >= 0)
                                                invRef = strARApply.Substring(0, strARApply.IndexOf('-'));

                                            // With no department on the contra account, the sales
                                            // invoice's department is tried for a qualifying
                                            // reference and the customer's otherwise, with no
                                            // prompt and no change to depID.
                                            if (_depid == 0)
                                            {
                                                if (strARApply != null && !string.IsNullOrWhiteSpace(strARApply) && lstAllowedDocNumnersForReceipts.Contains(invRef))
                                                {
                                                    // GetValueOrDefault maps a missing invoice
                                                    // department to 0, which sends the lookup on to the
                                                    // customer.
                                                    _depid = GetSalesInvoiceDepartment(strARApply).GetValueOrDefault();
                                                    if (_depid == 0)
                                                    {
                                                        _depid = GetCustomerDepartment(strAccountLocal).GetValueOrDefault();
                                                    }
                                                }
                                                else
                                                {
                                                    _depid = GetCustomerDepartment(strAccountLocal).GetValueOrDefault();
                                                }
                                            }
                                            else
                                            {
                                                // The entered department is compared with the
                                                // customer's and, for a qualifying reference, the
                                                // sales invoice's.
                                                int _InputDepID = _depid;

                                                int _CustomerDepID = 0;

                                                _CustomerDepID = GetCustomerDepartment(strAccountLocal).GetValueOrDefault();

                                                int _RecSalesInvDepID = 0;
                                                bool _flag = false;
                                                // The sales invoice's department is looked up only
                                                // when the reference prefix is in the receipt
                                                // allow-list.
                                                if (strARApply != null && !string.IsNullOrWhiteSpace(strARApply) && lstAllowedDocNumnersForReceipts.Contains(invRef))
                                                {
                                                    _flag = true;
                                                    _RecSalesInvDepID = GetSalesInvoiceDepartment(strARApply).GetValueOrDefault();
                                                }

                                                if (_flag)
                                                {

                                                    // Neither customer nor invoice has a department, so
                                                    // the entered one is kept and also recorded in
                                                    // depID.
                                                    if (_CustomerDepID == 0 && _RecSalesInvDepID == 0)
                                                    {
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                    else if (_RecSalesInvDepID != 0)
                                                    {
                                                        // The invoice department differs from the entered
                                                        // one, so the user decides. Example: entered 2 and
                                                        // invoice 4; Yes keeps 2 and sets depID, No posts
                                                        // with 4.
                                                        if (_RecSalesInvDepID != _InputDepID)
                                                        {
                                                            // The message is built as in the AP branch but from
                                                            // the customer warning text and
                                                            // GetWarningMessageForReceipts, and it is shown
                                                            // modally.
                                                            if (MessageBox.Show(string.Format(WarningMessageForCustomer, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForReceipts(invRef), "(" + _RecSalesInvDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                            {
                                                                _depid = _InputDepID;
                                                                depID = _InputDepID;
                                                            }
                                                            else
                                                            {
                                                                _depid = _RecSalesInvDepID;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The invoice and entered departments agree, so the
                                                            // entered one is used and recorded.
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                    }
                                                    else if (_CustomerDepID != _InputDepID)
                                                    {
                                                        if (MessageBox.Show(string.Format(WarningMessageForCustomer, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForReceipts(string.Empty), "(" + _CustomerDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                        {
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                        else
                                                        {
                                                            _depid = _CustomerDepID;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The customer's department matches the entered one,
                                                        // so it is kept and recorded.
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                }
                                                else
                                                {
                                                    // No qualifying invoice and a customer without a
                                                    // department: the entered department stands.
                                                    if (_CustomerDepID == 0)
                                                    {
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                    else if (_CustomerDepID != _InputDepID)
                                                    {
                                                        if (MessageBox.Show(string.Format(WarningMessageForCustomer, "(" + strAccountLocal + ")", "(" + _InputDepID + ")", GetWarningMessageForReceipts(string.Empty), "(" + _CustomerDepID + ")"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                        {
                                                            _depid = _InputDepID;
                                                            depID = _InputDepID;
                                                        }
                                                        else
                                                        {
                                                            _depid = _CustomerDepID;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Both agree, so the entered department is kept and
                                                        // recorded.
                                                        _depid = _InputDepID;
                                                        depID = _InputDepID;
                                                    }
                                                }
                                            }

                                            // Same trimming as for AP: while depID is still 0, the
                                            // text from the last '/' onward is removed from the
                                            // row's contra account in the caller's row.
                                            if (depID == 0 && journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().LastIndexOf("/") >= 0)
                                            {
                                                journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount = journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().Substring(0, journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount.ToString().LastIndexOf("/"));
                                            }

                                            strARAccountLocal = string.Empty;
                                            // The customer's receivable account is looked up
                                            // through a new GLEntryService.
                                            strARAccountLocal = new GLEntryService().GetARAccount(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account);

                                            if (string.IsNullOrWhiteSpace(strARAccountLocal))
                                            {
                                                // When the customer has no receivable account of its
                                                // own, the entry's linked AR account is used.
                                                strARAccountLocal = theEntryObj.LinkedAccounts.AR;
                                            }

                                            // Home-currency path for AR, chosen from the row's
                                            // currency exactly as in the AP branch.
                                            if (!SystemVariables.PL_MulticurrencyEnabled || journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency == null || String.Compare(journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, SystemVariables.PL_HomeCurrencyCode, true) == 0)
                                            {
                                                // A debit row debits the receivable account and
                                                // credits the contra side. Example: DebitValue 230
                                                // with tax code, LineTotExc 200 and LineTaxAmt 30 on
                                                // one detail line gives AR Dr 230, contra Cr 200 and
                                                // tax Cr 30.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                                {
                                                    theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    // Without a tax code the whole debit is credited to
                                                    // the contra account.
                                                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                    {
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    else
                                                    {
                                                        // With a tax code the contra gets the tax-exclusive
                                                        // part, and the tax lines come next.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                        if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                        {
                                                            clTaxLine aLine;
                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                            // Each tax detail line is credited with the row's
                                                            // full LineTaxAmt.
                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                            {
                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }

                                                            // Debit rows add positively to the AR sums; credit
                                                            // rows below subtract.
                                                            decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                            decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                            decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A credit row credits the receivable account with
                                                    // CreditValue and passes the row's own IsVerified
                                                    // and Formula.
                                                    theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), true, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                    {
                                                        // Without a tax code, the contra is debited with the
                                                        // whole credit.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    }
                                                    else
                                                    {
                                                        // With a tax code, the contra is debited with
                                                        // LineTotExc, and the tax lines follow on the debit
                                                        // side.
                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                        if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                        {
                                                            clTaxLine aLine;
                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                            // Each tax detail line is debited with the row's
                                                            // full LineTaxAmt.
                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                            {
                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, _depid, 0M, "", false, "", 0M, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                            }

                                                            // The credit row's figures are subtracted from the
                                                            // AR sums.
                                                            decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                                            decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                            decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A foreign AR row with zero debit and credit but a
                                                // non-zero LocalAmount is a revaluation, and its
                                                // sign picks the sides as in the AP branch.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0)
                                                {
                                                    // this is a revaluation revaluation entry
                                                    if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                                                    {
                                                        // A positive revaluation debits the receivable
                                                        // account with LocalAmount, and the zero DebitValue
                                                        // goes in as the foreign amount.
                                                        theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is credited with
                                                            // the same LocalAmount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            // With a tax code, the tax credited is summed so
                                                            // that the contra takes the rest.
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax line is credited with LineTaxAmt, which
                                                                    // is also its foreign amount, together with the
                                                                    // row's currency and rate.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                                    decTaxTotLocal = decTaxTotLocal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                }
                                                            }
                                                            // Example: LocalAmount 80 with one detail line of
                                                            // LineTaxAmt 8 gives tax Cr 8 and contra Cr 72,
                                                            // which together balance AR Dr 80.
                                                            decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;

                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A negative revaluation credits the receivable
                                                        // account with the amount made positive. Example:
                                                        // LocalAmount -80 credits 80.
                                                        theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is debited with the
                                                            // same positive amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            decimal decLineTotExcTotal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Tax lines are posted on the debit side with
                                                                    // LineTaxAmt negated, and those negated amounts are
                                                                    // collected.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                                    decLineTotExcTotal = decLineTotExcTotal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                }
                                                            }

                                                            // Example: LocalAmount -80 with LineTaxAmt 8 gives a
                                                            // collected -8 and a contra amount of 80 - (-8) =
                                                            // 88. The debits 88 and -8 together equal the 80
                                                            // credited to the receivable account.
                                                            decLineTotExcTotal = (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1) - decLineTotExcTotal;


                                                            // The contra remainder is debited with the negated
                                                            // LineTotExc as its foreign amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decLineTotExcTotal, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc)) * -1, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // these are revaluation entries (if any) where the amount may be the same
                                                    if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) != 0M)
                                                    {
                                                        // A row with both a debit and a credit debits the
                                                        // receivable account with LocalAmount, keeping
                                                        // DebitValue as the foreign amount.
                                                        theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is credited with
                                                            // the same LocalAmount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            // With a tax code, LineTotExc is summed once per
                                                            // detail line and the contra is given LocalAmount
                                                            // less that sum.
                                                            decimal decLineTotExcTotal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                                    decLineTotExcTotal = decLineTotExcTotal + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                }
                                                            }

                                                            // Example: LocalAmount 100 with one detail line of
                                                            // LineTotExc 80 leaves 20 for the contra.
                                                            decLineTotExcTotal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decLineTotExcTotal;

                                                            // The remainder is posted to the contra account on
                                                            // the debit side, with LocalAmount as its foreign
                                                            // amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decLineTotExcTotal, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount)))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                                    {
                                                        // A foreign debit row debits the receivable account
                                                        // with the row's LocalAmount and keeps DebitValue as
                                                        // the foreign amount.
                                                        theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is credited with
                                                            // the same LocalAmount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax line is credited with the tax converted
                                                                    // at the row's ExchangeValue and rounded to two
                                                                    // places.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2), true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                                    // The rounded converted tax is summed exactly as
                                                                    // posted, so the contra remainder absorbs any
                                                                    // rounding.
                                                                    decTaxTotLocal = decTaxTotLocal + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                }
                                                            }

                                                            // Example: LocalAmount 345.00 with LineTaxAmt 30 at
                                                            // 1.5 gives tax Cr 45.00 and contra Cr 300.00, which
                                                            // balance AR Dr 345.00.
                                                            decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;

                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, true, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A foreign credit row credits the receivable
                                                        // account with the negated LocalAmount, so credit
                                                        // rows carry a negative LocalAmount.
                                                        theEntryObj.AddEntry(strARAccountLocal, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, true, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                                                        {
                                                            // Without a tax code, the contra is debited with the
                                                            // same positive amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue))), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                        else
                                                        {
                                                            decimal decTaxTotLocal = 0;

                                                            if ((journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false))
                                                            {
                                                                clTaxLine aLine;
                                                                aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                for (int j = 0; j <= aLine.Count - 1; j++)
                                                                {
                                                                    // Each tax line is debited with the converted,
                                                                    // rounded tax negated, with the row's currency and
                                                                    // rate.
                                                                    theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    decARTotExcLocalForum = decARTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decARTotTaxLocalForum = decARTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decARTotIncLocalForum = decARTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);

                                                                    decTaxTotLocal = decTaxTotLocal + (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1);
                                                                }
                                                            }

                                                            // The contra amount is the negated LocalAmount less
                                                            // the collected negated LineTaxAmt values.
                                                            decTaxTotLocal = (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1) - decTaxTotLocal;

                                                            // The contra is posted on the debit side with
                                                            // LineTotExc negated as its foreign amount.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, false, strLineCommentLocal, _depid, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1, "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;

                                    // Rows whose module is none of GL, AP or AR. The account is
                                    // posted with the row's currency and ExchangeValue. A contra
                                    // or tax posting follows only when the row names a contra
                                    // account.
                                    default:
                                        {
                                            // these are revaluation entries (if any) where the amount may be the same
                                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) != 0M)
                                            {
                                                // A row with both a debit and a credit debits its
                                                // account with LocalAmount, keeping DebitValue as
                                                // the foreign amount, before any contra test.
                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), Convert.ToDecimal(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue)), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                // Without a contra account the row ends after the
                                                // account posting; the tax-type switch is skipped
                                                // entirely.
                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                    switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                    {
                                                        case 1:
                                                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                            {
                                                                // For a tax-class contra, the tax detail lines are
                                                                // posted on the debit side with the row's full
                                                                // LineTaxAmt, on the same side as the account
                                                                // posting.
                                                                if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                {
                                                                    clTaxLine aLine;
                                                                    aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                    for (int j = 0; j <= aLine.Count - 1; j++)
                                                                    {
                                                                        theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    }
                                                                    // These GL sums are negated for a tax-class contra.
                                                                    decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                                                    decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                    decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                }
                                                                else
                                                                {
                                                                    // Otherwise the contra is credited with the
                                                                    // unconverted DebitValue, which is also its foreign
                                                                    // amount, together with the row's currency and rate.
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                                }
                                                            }

                                                            break;

                                                        case 2:

                                                            // Tax type 2 posts like type 1 on this path,
                                                            // including the same signs in the GL sums.
                                                            if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                            {
                                                                if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                {
                                                                    clTaxLine aLine;
                                                                    aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                    for (int j = 0; j <= aLine.Count - 1; j++)
                                                                    {
                                                                        theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                    }
                                                                    decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                                                    decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                    decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                }
                                                                else
                                                                {
                                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                    decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                    decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                                }
                                                            }

                                                            break;

                                                        default:

                                                            // An untaxed row credits the contra with DebitValue,
                                                            // in the row's currency and at the row's rate.
                                                            theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                            break;
                                                    }
                                            }
                                            else
                                            {
                                                // A debit row converts with the header ExchangeValue
                                                // but labels the posting with the row's currency and
                                                // rate. Example: DebitValue 200 at a header rate of
                                                // 0.8 posts 160.00 with 200 foreign.
                                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0M)
                                                {
                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    // As above, the contra and tax postings need a
                                                    // contra account on the row.
                                                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                        switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                        {
                                                            case 1:
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                {
                                                                    if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                    {
                                                                        clTaxLine aLine;
                                                                        aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                        // For a tax-class contra, each tax line is posted on
                                                                        // the debit side with the tax converted at the
                                                                        // header rate and rounded.
                                                                        for (int j = 0; j <= aLine.Count - 1; j++)
                                                                        {
                                                                            theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                        }
                                                                        // The GL sums are negated in this branch, as in the
                                                                        // other tax-class branches.
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    }
                                                                    else
                                                                    {
                                                                        decimal decTaxTotLocal = default(decimal);
                                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                        {
                                                                            clTaxLine aLine;
                                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                            // For any other contra class, each tax line is
                                                                            // credited with the tax converted at the row's own
                                                                            // ExchangeValue, not the header rate used for the
                                                                            // account debit.
                                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                                            {
                                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);


                                                                                // The sums are kept in converted, rounded form, each
                                                                                // at the row rate.
                                                                                decGLTotExcLocalForum = decGLTotExcLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                                decGLTotTaxLocalForum = decGLTotTaxLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                                decGLTotIncLocalForum = decGLTotIncLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                            }
                                                                        }

                                                                        decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;


                                                                        // The contra is credited under its own department,
                                                                        // with LineTotExc as its foreign amount.
                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    }
                                                                }

                                                                break;

                                                            case 2:

                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                {
                                                                    if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                    {
                                                                        clTaxLine aLine;
                                                                        aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                        // Tax type 2 with a tax-class contra posts the tax
                                                                        // lines on the debit side at the header rate.
                                                                        for (int j = 0; j <= aLine.Count - 1; j++)
                                                                        {
                                                                            theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                        }
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                                                                    }
                                                                    else
                                                                    {
                                                                        // For any other contra class, the contra is credited
                                                                        // with the debit converted at the header rate.
                                                                        // Example: DebitValue 200 at 0.8 credits 160.00,
                                                                        // which matches the account debit.
                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                                                                    }
                                                                }
                                                                break;
                                                            default:
                                                                // An untaxed row credits the contra with the same
                                                                // header-rate conversion as the account debit, so
                                                                // the two postings are equal.
                                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                break;
                                                        }
                                                }
                                                else
                                                {
                                                    // A credit row credits its account with CreditValue
                                                    // converted at the header rate and rounded. Example:
                                                    // CreditValue 50 at 2 credits 100.00 with 50
                                                    // foreign.
                                                    theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) * journalEntryHelperEntitity.ExchangeValue, 2), true, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue, false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount != null)
                                                        switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType)
                                                        {
                                                            case 1:
                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                {
                                                                    if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                    {
                                                                        clTaxLine aLine;
                                                                        aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                        // For a tax-class contra, each tax line is posted on
                                                                        // the debit side with the converted tax negated.
                                                                        for (int j = 0; j <= aLine.Count - 1; j++)
                                                                        {
                                                                            theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2) * -1, false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                        }
                                                                        // The sums are taken at the row rate, rounded, then
                                                                        // negated.
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                    }
                                                                    else
                                                                    {
                                                                        decimal decTaxTotLocal = default(decimal);
                                                                        if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                        {
                                                                            clTaxLine aLine;
                                                                            aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                            // For any other contra class, the tax lines are also
                                                                            // posted on the debit side with the converted tax
                                                                            // negated, and the sums are negated.
                                                                            for (int j = 0; j <= aLine.Count - 1; j++)
                                                                            {
                                                                                theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2) * -1, false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);


                                                                                decGLTotExcLocalForum = decGLTotExcLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                                decGLTotTaxLocalForum = decGLTotTaxLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                                decGLTotIncLocalForum = decGLTotIncLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                            }
                                                                        }

                                                                        decTaxTotLocal = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) - decTaxTotLocal;

                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), decTaxTotLocal, false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                    }

                                                                }
                                                                break;

                                                            case 2:

                                                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null && journalEntryHelperEntitity.TaxCodesPurchases.TaxNotSetup == false)
                                                                {
                                                                    // Tax type 2 with a tax-class contra posts the same
                                                                    // negated debit-side tax lines.
                                                                    if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra) == 15) // class for Tax
                                                                    {
                                                                        clTaxLine aLine;
                                                                        aLine = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                                                                        for (int j = 0; j <= aLine.Count - 1; j++)
                                                                        {
                                                                            theEntryObj.AddEntry(aLine.get_DetailLine(j).LinkedAccount, Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * journalEntryHelperEntitity.ExchangeValue, 2) * -1, false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(aLine.get_DetailLine(j).LinkedAccount), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                        }
                                                                        // The negated, rounded sums at the row rate go into
                                                                        // the GL trio.
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2) * -1;


                                                                    }
                                                                    else
                                                                    {
                                                                        theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);
                                                                        // For other contra classes the GL sums are added
                                                                        // with positive sign.
                                                                        decGLTotExcLocalForum = decGLTotExcLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                        decGLTotTaxLocalForum = decGLTotTaxLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                        decGLTotIncLocalForum = decGLTotIncLocalForum + Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), 2);
                                                                    }
                                                                }

                                                                break;

                                                            default:

                                                                theEntryObj.AddEntry(mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount), Math.Round(Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue, 2), false, strLineCommentLocal, mSysFunctions.GetDepartmentNumber(Convert.ToString(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount)), Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue), "", false, journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue), false, false, journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified, journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula);

                                                                break;

                                                        }

                                                }
                                            }

                                            break;
                                        }
                                }
                            }
                        }
                    }

                }
            }
            // Once every row is posted, the GLEntry produces the combined list of credit and debit
            // journal entries.
            List<Palladium.Common.Helpers.JournalEntry> aLst;
            aLst = theEntryObj.GetCreditDebitEntries();

            // The list is put on the same helper object the caller passed in, and callers read the
            // postings from lstEntries.
            journalEntryHelperEntitity.lstEntries = aLst;
            // The confirmed department goes into the service field. It is 0 unless an AP or AR row
            // kept its entered department, and the last row to do so wins.
            _builtDepartment = depID;

            // The instance returned is the argument itself, now carrying lstEntries and the rows'
            // trimmed contra accounts.
            return journalEntryHelperEntitity;

        }

    }
}
