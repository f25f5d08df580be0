/*
 * Posts one journal-entry row against a vendor account as vendor transaction records. A new
 * transaction id is fetched first, and the header and its detail are inserted under that id. When
 * the row carries UserData, a payment record is created with a generated PY document number.
 * Detail rows then tie that payment to the new transaction and to each listed vendor document.
 * Finally the vendor's year-to-date balance and the settled flags are refreshed. Every database
 * step reuses the shared _dBContext in the same order: set ProcedureName, call CreateParameters,
 * add named parameters, execute, then Save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities.Inventory;

using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Common.Shared;
using Palladium.Entities.GeneralLedger;

namespace Palladium.BusinessService.GeneralLedger
{
    /// <summary>
    /// This class provides the service with the database operation of journal entries module.
    /// </summary>
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// The row index selects the entry in EntriesList, and every per-line value is read from
        /// that entry. isForeign decides whether foreign amounts and the line's own currency are
        /// sent. isUseLocalAmount, when set, overrides the debit/credit choice for every amount.
        /// selectedDepartment is used only for the payment's Dept. If a UserData document cannot be
        /// resolved, an exception is thrown after the earlier inserts have already been executed
        /// and saved.
        /// </summary>
        private void SaveVendorTrans(JournalEntryHelperEntity journalEntryHelperEntitity, int row, bool isForeign, bool isUseLocalAmount, int selectedDepartment)
        {
            // Asks the procedure for a new vendor-side id, with IsVend true selecting vendors over
            // customers. FirstOrDefault yields 0 when no row comes back. The same vendTrID is
            // reused later to link the payment detail back to this transaction.
            _dBContext.ProcedureName = "GetCustVendTrID";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsVend", true);
            long vendTrID = _dBContext.ExecWithStoreProcedure<long>(
                _dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray()).FirstOrDefault();

            // One procedure call writes both the transaction header and its first detail row. That
            // is why the header type (TransType) and the detail type (TransTypeDT) are both
            // passed.
            _dBContext.ProcedureName = "InsertVendTransAndVendTransDT";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("VendTrID", vendTrID);
            _dBContext.AddParameters("VendID", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            _dBContext.AddParameters("InvPDocID", DBNull.Value);
            // A null or empty LineReference is sent as an empty string, not as a null value.
            _dBContext.AddParameters("InvDepartment", !string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).LineReference) ? journalEntryHelperEntitity.EntriesList.ElementAt(row).LineReference : "");
            _dBContext.AddParameters("PoNumber", "");
            _dBContext.AddParameters("TransType", NorreLio.Obberen.Common.Settings.mEnums.PL_VendTransType.PL_kVendTransJournal);  // 1 = Invoice; 2 = Credit Memo; 3 = Journal
            _dBContext.AddParameters("TransTypeDT", NorreLio.Obberen.Common.Settings.mEnums.PL_VendTransDTType.PL_kVendDTJournal); // 1 = Invoice; 2 = Credit; 3 = Payment; 4 = Withholding Tax; 5 = Journal;   
            // For a home-currency line, a debit is stored negated and a credit is stored as
            // entered. For example, Debit 100 gives InvAmount -100, and Credit 80 gives InvAmount
            // 80. The debit side wins whenever DebitValue is non-zero.
            if (!isForeign)
            {
                if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != decimal.Zero)
                {
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) * -1);
                }
                else { _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue)); }
                // With revaluation on, AccountClassContra carries the currency code for a
                // home-currency line. An empty value or -1 falls back to the home currency with rate 1.
                if (journalEntryHelperEntitity.IsRevaluationClicked)
                {
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != null)
                    {
                        if (journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "" && journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                        {
                            // In this case the stored rate is the row's ExchangeValue, but
                            // InvAmountF below is still 0, because the amounts themselves remain
                            // home-currency values.
                            _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString());
                            _dBContext.AddParameters("IsForeign", true);
                            _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue));
                        }
                        else
                        {
                            _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                            _dBContext.AddParameters("IsForeign", false);
                            _dBContext.AddParameters("Exchange", 1);
                        }
                    }
                    else
                    {
                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                        _dBContext.AddParameters("IsForeign", false);
                        _dBContext.AddParameters("Exchange", 1);
                    }
                }
                else
                {
                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                }
                // Home-currency lines never carry a foreign amount, even when the revaluation
                // branch marked them IsForeign.
                _dBContext.AddParameters("InvAmountF", 0);
            }
            else
            {
                // isUseLocalAmount is checked before the debit/credit test. It always sends the
                // negated LocalAmount and no foreign amount. For example, LocalAmount 50 gives
                // InvAmount -50 and InvAmountF 0, whichever side the row is on.
                if (isUseLocalAmount)
                {
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1) ;
                    _dBContext.AddParameters("InvAmountF", 0);
                }
                else if(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != decimal.Zero)
                {
                    // On a foreign debit, both the local and the foreign figures are negated. For
                    // example, Debit 100 with LocalAmount 135 gives InvAmount -135 and InvAmountF
                    // -100.
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1);
                    _dBContext.AddParameters("InvAmountF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) * -1);
                }
                else
                {
                    // On a foreign credit, both figures keep their sign. For example, Credit 100
                    // with LocalAmount 135 gives InvAmount 135 and InvAmountF 100.
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("InvAmountF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue));
                }
                // The currency and rate come from the row itself, and IsForeign is true for every
                // foreign line, including the isUseLocalAmount case.
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).Currency.ToString());
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue));
            }

            // The new transaction starts unsettled, not re-rated, and with no discount. Both the
            // discount expiry and the due date are set to the journal date. JEDocID ties the
            // transaction to the journal document number.
            _dBContext.AddParameters("IsDocReRated", false);
            _dBContext.AddParameters("ReRated", DBNull.Value);
            _dBContext.AddParameters("ReRateCumltveValue", 0);
            _dBContext.AddParameters("IsSettled", false);
            _dBContext.AddParameters("DiscAvail", 0);
            _dBContext.AddParameters("DiscAvailF", 0);
            _dBContext.AddParameters("DiscExpires", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("DueDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("JEDocID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("VendPayID", DBNull.Value);
            // AmtOwingAtTime and AmtOwingAtTimeF repeat the InvAmount branches exactly, so the
            // amount owing at posting equals the posted amount. Any change to the sign rules above
            // must be made here too.
            if (!isForeign)
            {
                if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != decimal.Zero)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) * -1);
                }
                else { _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue)); }
                _dBContext.AddParameters("AmtOwingAtTimeF", 0);
            }
            else
            {
                if (isUseLocalAmount)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                }
                else if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != decimal.Zero)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1);
                    _dBContext.AddParameters("AmtOwingAtTimeF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) * -1);
                }
                else
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("AmtOwingAtTimeF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue));
                }
            }
            _dBContext.AddParameters("IsReversed", false);
            // The transaction is executed and saved before any payment rows are written, because
            // those rows refer to vendTrID.
            _dBContext.ExecuteWithStoreProcedure(
                _dBContext.GetExecuteSqlCommand(),
               _dBContext.Parameters.ToArray());
            _dBContext.Save();
            // This block runs whenever UserData is non-null, even if the list is empty. An empty
            // list still creates the payment and its link to this transaction, but no per-document
            // detail rows.
            if (journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData != null)
            {
                long PYNumberID = 0;
                long vendPayId = 0;
                // The next PY number is one more than the largest lngPYNumber in tblLastID.
                PYNumberID = _dBContext.Repository<tblLastID>().Table().Max(a => a.lngPYNumber + 1);
                var PYNumberInString = "";
                string DocAdding = "";
                // The loop runs from 0 through la inclusive, so it adds la + 1 zeros. For example,
                // PYNumberID 123 gives la 6 and seven zeros. An id of ten or more digits makes la
                // negative, and no zeros are added.
                var la = 9 - PYNumberID.ToString().Length;

                for (int i = 0; i <= la; i++)
                {
                    DocAdding = DocAdding + "0";
                }
                // A non-empty PYNumber on the header is placed, with a dash, in front of the zero
                // padding.
                if (journalEntryHelperEntitity.PYNumber.Length > 0)
                {
                    DocAdding = journalEntryHelperEntitity.PYNumber + "-" + DocAdding;
                }
                // For example, PYNumberID 123 with no prefix gives "PY-0000000123". With the
                // prefix "AB" it gives "PY-AB-0000000123".
                PYNumberInString = "PY" + "-" + DocAdding + PYNumberID.ToString();//PY-

                // The new number is written back through UpdateLastPYID. Any exception from this
                // step is discarded, and the payment insert below goes ahead with the computed
                // number either way.
                try
                {
                    _dBContext.ProcedureName = "UpdateLastPYID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PYNumber", PYNumberID);

                    _dBContext.ExecuteWithStoreProcedure(
                        _dBContext.GetExecuteSqlCommand(),
                      _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                catch
                {
                }
                // The payment id is the largest lngVendPayID plus one. The cast to long? makes Max
                // return null on an empty table, and GetValueOrDefault turns that into 0, so the
                // first payment gets 1.
                vendPayId = _dBContext.Repository<Palladium.Model.tblVendPay>().Table() != null
                ? _dBContext.Repository<Palladium.Model.tblVendPay>().Table().Select(a => (long?)a.lngVendPayID).Max().GetValueOrDefault() + 1
                : 1;
                // The payment header carries zero for Amount, Deposit and BankAmount. Its Source
                // is the PY string just built, VendName receives the row's Account, and BankAcct
                // comes from the journal header.
                _dBContext.ProcedureName = "InsertVendPay";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendPayID", vendPayId);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
                _dBContext.AddParameters("JourID", 0);
                _dBContext.AddParameters("VendName", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
                _dBContext.AddParameters("Source", PYNumberInString);
                _dBContext.AddParameters("BankAcct", journalEntryHelperEntitity.AccountNumber);
                _dBContext.AddParameters("Amount", 0);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("Reversal", false);
                _dBContext.AddParameters("Comment", journalEntryHelperEntitity.EntriesList.ElementAt(row).LineComment);
                _dBContext.AddParameters("PayBy", 0);
                _dBContext.AddParameters("Deposit", 0);
                _dBContext.AddParameters("BankAmount", 0);
                _dBContext.AddParameters("BankCurrency", SystemVariables.PL_HomeCurrencyCode);     
                // A department of 0 is sent as a database null, and any other value is passed
                // through.
                _dBContext.AddParameters("Dept", selectedDepartment == 0 ? DBNull.Value : (object)selectedDepartment);
                // The currency, IsForeign and Exchange choice follows the same revaluation rule as
                // the transaction header. AmountF is 0 on both branches.
                if (!isForeign)
                {
                    if (journalEntryHelperEntitity.IsRevaluationClicked)
                    {
                        if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()))
                        {
                            if (journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                            {
                                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString());
                                _dBContext.AddParameters("IsForeign", true);
                                _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue);
                            }
                            else
                            {
                                _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                _dBContext.AddParameters("IsForeign", false);
                                _dBContext.AddParameters("Exchange", 1);
                            }
                        }
                        else
                        {
                            _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                            _dBContext.AddParameters("IsForeign", false);
                            _dBContext.AddParameters("Exchange", 1);
                        }
                    }
                    else
                    {
                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                        _dBContext.AddParameters("IsForeign", false);
                        _dBContext.AddParameters("Exchange", 1);
                    }
                    _dBContext.AddParameters("AmountF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).Currency.ToString());
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue));
                    _dBContext.AddParameters("AmountF", 0);
                }
                // DepositF is 0, FromInvPaymt is false, and PaidBy comes from the journal header's
                // selection.
                _dBContext.AddParameters("DepositF", 0);
                _dBContext.AddParameters("FromInvPaymt", false);
                _dBContext.AddParameters("PaidBy", journalEntryHelperEntitity.SelectedPaidBy);
                _dBContext.AddParameters("Reference", DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(),
                   _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // tdfein_abbil holds the signed amount of the payment-side detail row.
                // tdfeunisan_aval holds its local counterpart on foreign lines.
                decimal tdfein_abbil = 0;
                decimal tdfeunisan_aval = 0;
                // This detail row links the new payment (vendPayId) to the transaction created at
                // the start (vendTrID).
                _dBContext.ProcedureName = "InsertVendTransDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                _dBContext.AddParameters("VendTrID", vendTrID);
                _dBContext.AddParameters("VendPayID", vendPayId);
                // The signs here are the reverse of the header's for debit and credit. Debit 100
                // gives 100 here but InvAmount -100 on the header, and Credit 80 gives -80. With
                // isUseLocalAmount the value is the negated LocalAmount, the same as the header.
                if (isUseLocalAmount)
                {
                    tdfein_abbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1;
                }
                else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) != decimal.Zero)
                {
                    tdfein_abbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue);
                }
                else
                {
                    tdfein_abbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue) * -1;
                }
                // On a home-currency line, AmtOwingAtTime is the negation of Amount and both
                // foreign figures are 0. This procedure receives no currency or rate, only
                // IsForeign, which follows the revaluation rule.
                if (!isForeign)
                {
                    _dBContext.AddParameters("Amount", tdfein_abbil);
                    _dBContext.AddParameters("AmtOwingAtTime", tdfein_abbil * -1);
                    _dBContext.AddParameters("AmountF", 0);
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    if (journalEntryHelperEntitity.IsRevaluationClicked)
                    {
                        if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()))
                        {
                            if (journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                            {
                                _dBContext.AddParameters("IsForeign", true);
                            }
                            else
                            {
                                _dBContext.AddParameters("IsForeign", false);
                            }
                        }
                        else
                        {
                            _dBContext.AddParameters("IsForeign", false);
                        }
                    }
                    else
                    {
                        _dBContext.AddParameters("IsForeign", false);
                    }
                }
                else
                {
                    // For a foreign line with isUseLocalAmount, the detail carries only local
                    // figures: Amount is the negated LocalAmount and AmountF is 0.
                    if (isUseLocalAmount)
                    {
                        _dBContext.AddParameters("Amount", tdfein_abbil);
                         _dBContext.AddParameters("AmtOwingAtTime", tdfein_abbil * -1);
                         _dBContext.AddParameters("AmountF", 0);
                     _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    }
                    else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) != decimal.Zero)
                    {
                        // On a foreign debit, Amount is the positive LocalAmount and AmountF is
                        // the positive debit. For example, Debit 100 with LocalAmount 135 gives
                        // Amount 135, AmtOwingAtTime -135, AmountF 100 and AmtOwingAtTimeF -100.
                        tdfeunisan_aval = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount);
                        _dBContext.AddParameters("Amount", tdfeunisan_aval);
                        _dBContext.AddParameters("AmtOwingAtTime", tdfeunisan_aval * -1);
                        _dBContext.AddParameters("AmountF", tdfein_abbil);
                        _dBContext.AddParameters("AmtOwingAtTimeF", tdfein_abbil * -1);
                        
                    }
                    else
                    {
                        // On a foreign credit, both figures are negative. For example, Credit 100
                        // with LocalAmount 135 gives Amount -135 and AmountF -100, each with its
                        // owing value negated back to positive.
                        tdfeunisan_aval = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1;
                        _dBContext.AddParameters("Amount", tdfeunisan_aval);
                        _dBContext.AddParameters("AmtOwingAtTime", tdfeunisan_aval * -1);
                        _dBContext.AddParameters("AmountF", tdfein_abbil);
                        _dBContext.AddParameters("AmtOwingAtTimeF", tdfein_abbil * -1);
                    }
                    _dBContext.AddParameters("IsForeign", true);
                }
                // The detail is typed as a journal detail and not reversed, the same as the detail
                // written with the header.
                _dBContext.AddParameters("TransType", NorreLio.Obberen.Common.Settings.mEnums.PL_VendTransDTType.PL_kVendDTJournal); // 1 = Invoice; 2 = Credit; 3 = Payment; 4 = Withholding Tax; 5 = Journal;          
                _dBContext.AddParameters("Reversed", false);
                _dBContext.ExecuteWithStoreProcedure(
                    _dBContext.GetExecuteSqlCommand(),
                   _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // Each UserData entry adds one more detail row under the same payment, linking it
                // to an existing vendor transaction.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData != null && journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData.Count > 0)
                {
                    for (int i = 0; i <= journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData.Count - 1; i++)
                    {
                        // GetVendTransDoc resolves the vendor transaction that UserData[i] refers
                        // to. A result of zero or less throws, which stops the remaining documents
                        // and skips the balance and settled updates at the end.
                        long vendTransID = this.GetVendTransDoc(journalEntryHelperEntitity, row, i);
                        if (vendTransID <= 0)
                        {
                            throw new Exception("Unable to secure trans ID for payment processing.");
                        }
                        _dBContext.ProcedureName = "InsertVendTransDT";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                        _dBContext.AddParameters("VendTrID", vendTransID);
                        _dBContext.AddParameters("VendPayID", vendPayId);
                        decimal seferAbbil = 0;
                        decimal seferAval = 0;
                        // The document signs mirror the header's rule and are the reverse of the
                        // payment's own detail. With isUseLocalAmount the value is the positive
                        // LocalAmount, a debit is negated, and a credit keeps its sign. For
                        // example, a document Debit of 40 gives Amount -40 and AmtOwingAtTime 40
                        // on a home-currency line.
                        if (isUseLocalAmount)
                        {
                            seferAbbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].LocalAmount);
                        }
                        else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].Debit) != decimal.Zero)
                        {
                            seferAbbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].Debit) * -1;
                        }
                        else
                        {
                            seferAbbil = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].Credit);
                        }
                        if (!isForeign)
                        {
                            _dBContext.AddParameters("Amount", seferAbbil);
                            _dBContext.AddParameters("AmtOwingAtTime", seferAbbil * -1);
                            _dBContext.AddParameters("AmountF", 0);
                            _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                            if (journalEntryHelperEntitity.IsRevaluationClicked)
                            {
                                if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()))
                                {
                                    if (journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                                    {
                                        _dBContext.AddParameters("IsForeign", true);
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("IsForeign", false);
                                    }
                                }
                                else
                                {
                                    _dBContext.AddParameters("IsForeign", false);
                                }
                            }
                            else
                            {
                                _dBContext.AddParameters("IsForeign", false);
                            }
                        }
                        else
                        {
                            if (isUseLocalAmount)
                            {
                                _dBContext.AddParameters("Amount", seferAbbil);
                                _dBContext.AddParameters("AmtOwingAtTime", seferAbbil * -1);
                                _dBContext.AddParameters("AmountF", 0);
                                _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                            }
                            else if (journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].Debit != decimal.Zero)
                            {
                                // On a foreign debit, both the local and the foreign figures are
                                // negated. For example, Debit 40 with LocalAmount 54 gives Amount
                                // -54 and AmountF -40.
                                seferAval = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].LocalAmount) * -1;
                                _dBContext.AddParameters("Amount", seferAval);
                                _dBContext.AddParameters("AmtOwingAtTime", seferAval * -1);
                                _dBContext.AddParameters("AmountF", seferAbbil);
                                _dBContext.AddParameters("AmtOwingAtTimeF", seferAbbil * -1);
                            }
                            else
                            {
                                // On a foreign credit, both the local and the foreign figures stay
                                // positive, and each owing value is their negation.
                                seferAval = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[i].LocalAmount);
                                _dBContext.AddParameters("Amount", seferAval);
                                _dBContext.AddParameters("AmtOwingAtTime", seferAval * -1);
                                _dBContext.AddParameters("AmountF", seferAbbil);
                                _dBContext.AddParameters("AmtOwingAtTimeF", seferAbbil * -1);
                            }
                            _dBContext.AddParameters("IsForeign", true);
                        }

                        _dBContext.AddParameters("TransType", NorreLio.Obberen.Common.Settings.mEnums.PL_VendTransDTType.PL_kVendDTJournal); // 1 = Invoice; 2 = Credit; 3 = Payment; 4 = Withholding Tax; 5 = Journal;          
                        _dBContext.AddParameters("Reversed", false);
                        _dBContext.ExecuteWithStoreProcedure(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            //Update Vendor YTD Balance
            _dBContext.ProcedureName = "UpdateVendYTDBal";
            // This step runs on every call, whether or not a payment was created. It passes the
            // row's vendor and the current-year start date.
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Vendor", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
            _dBContext.AddParameters("CurrentYrStarts", NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan);
            _dBContext.ExecuteWithStoreProcedure(
            _dBContext.GetExecuteSqlCommand(),
            _dBContext.Parameters.ToArray());
            _dBContext.Save();

            //Update Settled field on Vendor Trans
            _dBContext.ProcedureName = "UpdateBitSettledOnVendTransForJournalEntry";
            // No parameters are passed, so nothing in this call limits the update to this vendor
            // or row. It runs last so that it sees every row inserted above.
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(
            _dBContext.GetExecuteSqlCommand(),
            _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }


    }
}
