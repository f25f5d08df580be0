/*
 * Posts one journal-entry line against a customer account and writes the customer-ledger records
 * that follow from it. The amount is signed (debit positive, credit negative) and split into home
 * and foreign parts. A new transaction ID is reserved and the transaction is inserted. If the line
 * carries UserData, a numbered receipt, a customer payment and payment detail lines are added,
 * linked to that ID. Finally the customer and the settled flags are refreshed. Every database step
 * runs on the shared _dBContext in the same order: set ProcedureName, CreateParameters, add
 * parameters, execute, then Save.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using System.Data;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Model.DBContext;
using Palladium.Entities.Inventory;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using System.Data.Entity;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// Reads the entry at index row of EntriesList; ElementAt throws
        /// ArgumentOutOfRangeException if row is past the end. isForeign picks the foreign-currency
        /// amount path, and isUseLocalAmount, on that path, sends LocalAmount instead of the
        /// debit/credit split. A selectedDepartment of 0 is stored as a database null on the
        /// payment.
        /// </summary>
        private void SaveCustomerTrans(JournalEntryHelperEntity journalEntryHelperEntitity, int row, bool isForeign, bool isUseLocalAmount, int selectedDepartment)
        {
            // Asks the database for the next customer transaction ID; IsVend false selects the
            // customer side rather than the vendor side.
            _dBContext.ProcedureName = "GetCustVendTrID";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsVend", false);
            // FirstOrDefault yields 0 when the procedure returns no row, and that 0 would then be
            // used as the ID. The same ID is used again for the first payment detail line further
            // down.
            var finalCustTrId = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.ProcedureName = "InsertCustTransAndCustTransDTForJE";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustTrID", finalCustTrId);
            // The line's Account is used as the customer ID here, on the payment and in the final
            // customer update.
            _dBContext.AddParameters("CustID", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            _dBContext.AddParameters("InvDocID", DBNull.Value);
            // A null or empty LineReference is sent as an empty string, not a database null.
            _dBContext.AddParameters("InvDepNumber", Convert.ToString(string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).LineReference) ? "" : journalEntryHelperEntitity.EntriesList.ElementAt(row).LineReference));
            _dBContext.AddParameters("SoNumber", "");
            // TransType marks the header record as a journal transaction, and TransTypeDT marks
            // the detail record that the same procedure writes.
            _dBContext.AddParameters("TransType", mEnums.PL_CustTransType.CTJournal);
            _dBContext.AddParameters("TransTypeDT", mEnums.PL_CustTransDTType.CTJournalD);

            // Home-currency path: a debit is sent as a positive amount and a credit as a negative
            // one. For example, Credit 250 gives InvAmount -250 and InvAmountF 0.
            if (!isForeign)
            {
                // A nonzero debit wins over any credit. A line with both at zero falls to the
                // credit branch and sends 0.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != 0)
                {
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue));
                }
                else
                {
                    _dBContext.AddParameters("InvAmount", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue) * -1));
                }
                _dBContext.AddParameters("InvAmountF", 0);
                // On a revaluation, the line's AccountClassContra is used as the currency code and
                // the row is flagged foreign. An empty value or "-1" falls back to home currency
                // at rate 1.
                if (journalEntryHelperEntitity.IsRevaluationClicked)
                {
                    if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()) && journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                    {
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
                    // Without revaluation, a home-currency line is always home currency at
                    // exchange rate 1.
                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    _dBContext.AddParameters("IsForeign", false);
                    _dBContext.AddParameters("Exchange", 1);
                }

            }
            else
            {
                // Foreign path: InvAmount holds the home-currency value (LocalAmount) and
                // InvAmountF holds the foreign one. With isUseLocalAmount, LocalAmount is sent
                // unsigned and the foreign part is 0.
                if (isUseLocalAmount)
                {
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("InvAmountF", 0);
                }
                else if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != 0)
                {
                    _dBContext.AddParameters("InvAmount", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("InvAmountF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue));
                }
                else
                {
                    _dBContext.AddParameters("InvAmount", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1));
                    _dBContext.AddParameters("InvAmountF", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue) * -1));
                }
                // Currency and rate come from the line itself, not from AccountClassContra as on
                // the revaluation path.
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).Currency.ToString());
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue));
            }
            // A new journal transaction starts not re-rated, not settled and without discount.
            _dBContext.AddParameters("IsDocReRated", false);
            _dBContext.AddParameters("ReRated", DBNull.Value);
            _dBContext.AddParameters("ReRateCumltveValue", 0);
            _dBContext.AddParameters("IsSettled", false);
            _dBContext.AddParameters("DiscAvail", 0);
            _dBContext.AddParameters("DiscAvailF", 0);
            // Discount expiry and due date both take the journal date.
            _dBContext.AddParameters("DiscExpires", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("DueDate", journalEntryHelperEntitity.Date);
            // JEDocID ties the customer transaction back to the journal entry document.
            _dBContext.AddParameters("JEDocID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("OrdDocID", DBNull.Value);
            _dBContext.AddParameters("CustPayID", DBNull.Value);
            // The amount owing at posting time is built by the same rules as InvAmount just above,
            // so the new transaction starts out fully outstanding.
            if (!isForeign)
            {
                if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != 0)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue));
                }
                else
                {
                    _dBContext.AddParameters("AmtOwingAtTime", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue) * -1));
                }
                _dBContext.AddParameters("AmtOwingAtTimeF", 0);
            }
            else
            {
                if (isUseLocalAmount)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                }
                else if (journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue != 0)
                {
                    _dBContext.AddParameters("AmtOwingAtTime", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount));
                    _dBContext.AddParameters("AmtOwingAtTimeF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue));
                }
                else
                {
                    _dBContext.AddParameters("AmtOwingAtTime", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1));
                    _dBContext.AddParameters("AmtOwingAtTimeF", (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue) * -1));
                }
            }
            _dBContext.AddParameters("IsReversed", false);
            _dBContext.AddParameters("IntDate", DBNull.Value);
            // Save is called right after each procedure call throughout the method. A later
            // failure therefore comes after this insert has already been saved.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            // Any non-null UserData, even an empty list, creates a receipt number and a customer
            // payment. Detail lines per item are only written when the list has items.
            if (journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData != null)
            {

                long lngCustPayID = 0;
                // The next receipt number is one more than the highest lngRCNumber in tblLastID.
                // Unlike the payment ID below, there is no DefaultIfEmpty here.
                long newRc = _dBContext.Repository<tblLastID>().Table().Select(v => v.lngRCNumber).Max() + 1;
                string strNewRCNumber = "";
                string strLastRC = "";
                // Pads the number to ten digits: the loop runs maxRCNumber + 1 times. For newRc 42
                // (two digits), maxRCNumber is 7 and eight zeros are added. Numbers of ten or more
                // digits get no padding.
                int maxRCNumber = 9 - (newRc.ToString()).Length;
                for (int i = 0; i <= maxRCNumber; i++)
                {
                    strLastRC = strLastRC + "0";
                }

                // The test is on PYNumber, but the prefix inserted is RCNumber. With RCNumber "A"
                // and newRc 42 the result is "RC-A-0000000042"; without it, "RC-0000000042".
                if (journalEntryHelperEntitity.PYNumber.Length > 0)
                {
                    strLastRC = journalEntryHelperEntitity.RCNumber + "-" + strLastRC;
                }
                strNewRCNumber = "RC-" + strLastRC + (newRc.ToString());

                #region Update Receipt Number

                // This stores newRc as the last receipt number, so the next receipt counts on
                // from it; a failure is passed on.
                _dBContext.ProcedureName = "UpdateLastRCID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("RCNumber", newRc);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                #endregion

                #region Insert Cust pay
                // Takes one more than the highest existing payment ID; DefaultIfEmpty(0) makes the
                // first payment in an empty table 1. The ID is read before the insert, and all
                // detail lines below reuse it.
                lngCustPayID = _dBContext.Repository<tblCustPay>().Table().Select(v => v.lngCustPayID).DefaultIfEmpty(0).Max() + 1;

                _dBContext.ProcedureName = "InsertCustPay";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustPayID", lngCustPayID);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
                // The payment is written with zero amounts and JourID 0; the money moves through
                // the detail lines inserted after it.
                _dBContext.AddParameters("JourID", 0);
                _dBContext.AddParameters("CustID", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
                _dBContext.AddParameters("Source", strNewRCNumber);
                _dBContext.AddParameters("BankAcct", journalEntryHelperEntitity.AccountNumber);
                _dBContext.AddParameters("Amount", 0);
                _dBContext.AddParameters("Reversed", false);
                _dBContext.AddParameters("Reversal", false);
                _dBContext.AddParameters("Comment", journalEntryHelperEntitity.EntriesList.ElementAt(row).LineComment);
                _dBContext.AddParameters("PayBy", 0);
                _dBContext.AddParameters("DepositF", 0);
                _dBContext.AddParameters("FromInvPaymt", false);
                _dBContext.AddParameters("BankCurrency", SystemVariables.PL_HomeCurrencyCode);
                _dBContext.AddParameters("PaidBy", journalEntryHelperEntitity.SelectedPaidBy);
                // The cast to object lets the conditional hold either DBNull.Value or the
                // department number.
                _dBContext.AddParameters("Dept", selectedDepartment == 0 ? DBNull.Value : (object)selectedDepartment);

                // Currency, foreign flag and rate follow the same rules as on the transaction
                // insert above, so the payment matches its transaction.
                if (!isForeign)
                {
                    if (journalEntryHelperEntitity.IsRevaluationClicked)
                    {
                        if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()) && journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
                        {
                            _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra);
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
                    _dBContext.AddParameters("AmountF", 0);
                }
                else
                {
                    _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(row).Currency.ToString());
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).ExchangeValue));
                    // AmountF is 0 on both paths, like Amount above.
                    _dBContext.AddParameters("AmountF", 0);
                }
                #endregion
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                #region Insert Cust Trans DT
                // payment of paidby

                decimal debitAmount;
                // debitAmount is set on every path. creditAmount is only set on the foreign
                // debit/credit branches, which are also the only ones that read it.
                decimal creditAmount;
                {
                    _dBContext.ProcedureName = "InsertCustTransDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                    _dBContext.AddParameters("CustPayID", lngCustPayID);
                    _dBContext.AddParameters("CustTrID", finalCustTrId);
                    // This detail line applies the payment to the transaction just inserted, so
                    // its amount has the opposite sign of that transaction. For example, Debit 100
                    // gives -100 and Credit 250 gives 250. With isUseLocalAmount it is
                    // -LocalAmount.
                    if (isUseLocalAmount)
                    {
                        debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1;
                    }
                    else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) != 0)
                    {
                        debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) * -1;
                    }
                    else
                    {
                        debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).CreditValue);
                    }

                    // AmtOwingAtTime is the negation of the applied amount, so Debit 100 gives
                    // InvAmount -100 and AmtOwingAtTime 100. The foreign flag again follows the
                    // revaluation/AccountClassContra rule.
                    if (!isForeign)
                    {
                        _dBContext.AddParameters("InvAmount", debitAmount);
                        _dBContext.AddParameters("AmtOwingAtTime", (debitAmount * -1));
                        _dBContext.AddParameters("InvAmountF", 0);
                        _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                        if (journalEntryHelperEntitity.IsRevaluationClicked)
                        {
                            if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()) && journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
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
                        // Foreign path: the home value comes from LocalAmount and the foreign
                        // value from debitAmount, both with the payment sign.
                        if (isUseLocalAmount)
                        {
                            _dBContext.AddParameters("InvAmount", debitAmount);
                            _dBContext.AddParameters("AmtOwingAtTime", (debitAmount * -1));
                            _dBContext.AddParameters("InvAmountF", 0);
                            _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                        }
                        else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).DebitValue) != 0)
                        {
                            // For example, Debit 100 with LocalAmount 150 gives InvAmount -150,
                            // AmtOwingAtTime 150, InvAmountF -100 and AmtOwingAtTimeF 100.
                            creditAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount) * -1;
                            _dBContext.AddParameters("InvAmount", creditAmount);
                            _dBContext.AddParameters("AmtOwingAtTime", (creditAmount * -1));
                            _dBContext.AddParameters("InvAmountF", debitAmount);
                            _dBContext.AddParameters("AmtOwingAtTimeF", (debitAmount * -1));
                        }
                        else
                        {
                            // For a credit, debitAmount already holds the positive Credit, so
                            // LocalAmount is used unsigned to match.
                            creditAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).LocalAmount);
                            _dBContext.AddParameters("InvAmount", creditAmount);
                            _dBContext.AddParameters("AmtOwingAtTime", (creditAmount * -1));
                            _dBContext.AddParameters("InvAmountF", debitAmount);
                            _dBContext.AddParameters("AmtOwingAtTimeF", (debitAmount * -1));
                        }
                        _dBContext.AddParameters("IsForeign", true);
                    }
                    // Marks the detail line as a payment, not a journal detail.
                    _dBContext.AddParameters("TransType", mEnums.PL_CustTransDTType.CTPayment);
                    _dBContext.AddParameters("IsReversed", false);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // payment to customer
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData != null && journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData.Count > 0)
                    {
                        for (int j = 0; j <= journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData.Count - 1; j++)
                        {
                            // An ID of zero or less stops the whole posting with an exception. The
                            // transaction, payment and earlier detail lines have already had Save
                            // called by then.
                            long lngCustTrID = GetCustTransDoc(journalEntryHelperEntitity, row, j);
                            if (lngCustTrID <= 0)
                            {
                                throw new System.Exception("Unable to secure trans ID for payment processing.");
                            }
                            _dBContext.ProcedureName = "InsertCustTransDT";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
                            _dBContext.AddParameters("CustPayID", lngCustPayID);
                            _dBContext.AddParameters("CustTrID", lngCustTrID);
                            // Both amounts are reset for each item so no value carries over from
                            // the previous one.
                            debitAmount = 0;
                            creditAmount = 0;
                            // Unlike the line before the loop, item amounts keep the journal sign:
                            // Debit positive, Credit negative. With isUseLocalAmount the item's
                            // LocalAmount is sent as is.
                            if (isUseLocalAmount)
                            {
                                debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].LocalAmount);
                            }
                            else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].Debit) != 0)
                            {
                                debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].Debit);
                            }
                            else
                            {
                                debitAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].Credit) * -1;
                            }

                            // Same parameter layout and foreign-flag rule as the detail line
                            // before the loop, but using the item's own amounts.
                            if (!isForeign)
                            {
                                _dBContext.AddParameters("InvAmount", debitAmount);
                                _dBContext.AddParameters("AmtOwingAtTime", (debitAmount * -1));
                                _dBContext.AddParameters("InvAmountF", 0);
                                _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                                if (journalEntryHelperEntitity.IsRevaluationClicked)
                                {
                                    if (!string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString()) && journalEntryHelperEntitity.EntriesList.ElementAt(row).AccountClassContra.ToString() != "-1")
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
                                if (isUseLocalAmount)
                                {
                                    _dBContext.AddParameters("InvAmount", debitAmount);
                                    _dBContext.AddParameters("AmtOwingAtTime", (debitAmount * -1));
                                    _dBContext.AddParameters("InvAmountF", 0);
                                    _dBContext.AddParameters("AmtOwingAtTimeF", 0);
                                }
                                else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].Debit) != 0)
                                {
                                    // For example, an item with Debit 40 and LocalAmount 60 gives
                                    // InvAmount 60, AmtOwingAtTime -60, InvAmountF 40 and
                                    // AmtOwingAtTimeF -40.
                                    creditAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].LocalAmount);
                                    _dBContext.AddParameters("InvAmount", creditAmount);
                                    _dBContext.AddParameters("AmtOwingAtTime", (creditAmount * -1));
                                    _dBContext.AddParameters("InvAmountF", debitAmount);
                                    _dBContext.AddParameters("AmtOwingAtTimeF", (debitAmount * -1));
                                }
                                else
                                {
                                    // For a credit, debitAmount is already negative, so
                                    // LocalAmount is negated as well and both columns carry the
                                    // same sign.
                                    creditAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(row).UserData[j].LocalAmount) * -1;
                                    _dBContext.AddParameters("InvAmount", creditAmount);
                                    _dBContext.AddParameters("AmtOwingAtTime", (creditAmount * -1));
                                    _dBContext.AddParameters("InvAmountF", debitAmount);
                                    _dBContext.AddParameters("AmtOwingAtTimeF", (debitAmount * -1));
                                }
                                _dBContext.AddParameters("IsForeign", true);
                            }
                            _dBContext.AddParameters("TransType", mEnums.PL_CustTransDTType.CTPayment);
                            _dBContext.AddParameters("IsReversed", false);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                }

                #endregion

            }
            // Runs for every line, with or without a payment, so that the customer's figures take
            // in the records written above. The current year's start date is passed along with the
            // customer.
            _dBContext.ProcedureName = "UpdateCustomersForJournalEntry";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Customer", journalEntryHelperEntitity.EntriesList.ElementAt(row).Account);
            _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            // Called with no parameters at all, after every customer line.
            _dBContext.ProcedureName = "UpdateBitSettledOnCustTransForJournalEntry";
            _dBContext.CreateParameters();
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }
    }

}
