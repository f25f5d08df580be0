/*
 * Stages a journal entry for approval, handles declining an approval request, looks up departments
 * and warning texts, and notifies approvers and creators, all through stored procedures on the
 * shared _dBContext. Every procedure call follows the same order: set ProcedureName, call
 * CreateParameters, add parameters, execute, then Save, so the context holds one call's state at a
 * time. SaveRecordApproval replaces the pending header for an entry name, writes one detail row
 * per line and one applied row per apply item, all inside a single transaction scope.
 * DeclineJournalEntryRequest chains ClearJERequest and ApproveRejectJETracking in one scope. The
 * notification methods return "Done" or null rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Enums;

//Add references
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Common.Shared;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.BusinessService.CRM;
using Palladium.BusinessService.HelperService;


namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// Saves a journal entry as pending approval under the key name and returns "done" once the
        /// transaction scope is completed. It removes lines with a blank Account from the caller's
        /// collection, so entriesList is changed in place. Each remaining line becomes one detail
        /// row, with its currency, exchange rate and debit and credit split chosen from the
        /// multicurrency setting, the line's module and the revaluation flag. Applied rows for each
        /// line come from its UserData, and tblLastIDs is updated with nextGLANumber unless
        /// isAdjustingEntry is set.
        /// </summary>
        public string SaveRecordApproval(string name, string commentText, string currencyCode, bool isPosted, ObservableCollection<JournalEntryEntity> entriesList, bool isRevaluationClicked, decimal exchangeValue, string userName, long nextGLANumber, bool isAdjustingEntry, DateTime docDate, string DocNumber)
        {
            try
            {
                // ReadUncommitted lets the reads inside this scope see rows other transactions
                // have not yet committed. The scope is completed only at the end, so an exception
                // before that leaves it uncompleted and the enlisted work is rolled back when the
                // scope is disposed.
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
                {
                    // Deleting the pending header for this name before inserting it again lets a
                    // repeated save replace the earlier pending record instead of adding a second
                    // one.
                    _dBContext.ProcedureName = "DeletetblJournalEntryDocApprovalPending";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrREName", name);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _dBContext.ProcedureName = "InserttblJournalEntryDocApprovalPendings";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("REName", name);
                    _dBContext.AddParameters("Comment", commentText);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("DateCreated", System.DateTime.Now);

                    // The header currency is the home code when multicurrency is off or when
                    // currencyCode matches the home code ignoring case. For example, "usd" against
                    // a home code of "USD" is stored as "USD". Any other code is stored as given.
                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0)
                    {
                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    }
                    else
                    {
                        _dBContext.AddParameters("Currency", currencyCode);
                    }
                    _dBContext.AddParameters("Posted", isPosted);
                    _dBContext.AddParameters("JournalDate", docDate);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();


                    // Going back one index after RemoveAt is needed because the next element
                    // shifts into slot i. For lines [A, blank, blank, B], i=1 removes the first
                    // blank, i drops to 0 and then rises to 1 again, which checks and removes the
                    // second blank. The result is [A, B]. Without the step back, the second blank
                    // would be skipped.
                    if ((entriesList != null) && (entriesList.Count > 0))
                    {
                        for (int i = 0; i <= entriesList.Count - 1; i++)
                        {
                            // remove record if Account property is blank
                            if ((entriesList.ElementAt(i).Account == null) || (entriesList.ElementAt(i).Account.ToString().Length == 0))
                            {
                                entriesList.RemoveAt(i);
                                i--;
                            }
                        }
                    }


                    // This is checked again because the cleanup may have emptied the list. A list
                    // with only blank accounts writes no detail rows and also skips the tblLastIDs
                    // update below.
                    if ((entriesList != null) && (entriesList.Count > 0))
                    {
                        for (int i = 0; i <= entriesList.Count - 1; i++)
                        {
                            // Each line rebuilds the parameter set from CreateParameters, so
                            // values from the previous line are not carried into this call.
                            _dBContext.ProcedureName = "InsertblJournalEntryDocApprovalPendingDT";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("REName", name);

                            // flagIsHomeCurrency is set to true when the line is to be stored in a
                            // foreign currency. flagIsLocalDebitCredit marks a line whose amount
                            // exists only as LocalAmount.
                            bool flagIsLocalDebitCredit = false; bool flagIsHomeCurrency = false;
                            string strLineComment = "";
                            //--NOTE-- Whene we have 0 debit and credit and the localamount is not 0 then only we consider the flagIsLocalDebitCredit as true else false
                            if ((System.Convert.ToDecimal(entriesList[i].DebitValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].CreditValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].LocalAmount) != Math.Abs((decimal)0)))
                                flagIsLocalDebitCredit = true;

                            // The module test here uses Contains, while the switch below matches
                            // whole values. For GL, only the header currency decides. For AP and
                            // AR, the line must also carry a Currency.
                            if (entriesList[i].SelectedModule.Contains("GL"))
                            {
                                //--NOTE-- Whene we have the currency and it is not in homecurrency we set the flagIsHomeCurrency as true else false
                                if (SystemVariables.PL_MulticurrencyEnabled && string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) != 0)
                                {
                                    flagIsHomeCurrency = true;
                                }
                            }
                            else
                            {
                                //--NOTE-- Whene we have the currency and it is not in homecurrency we set the flagIsHomeCurrency as true else false
                                if ((entriesList[i].Currency != null) && (SystemVariables.PL_MulticurrencyEnabled && string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) != 0))
                                {
                                    flagIsHomeCurrency = true;
                                }
                            }

                            // The module codes 0, 1 and 2 stand for GL, AP and AR. Only GL
                            // accounts carry an internal department. A module string other than
                            // these three adds neither Module nor GeDept.
                            switch (entriesList[i].SelectedModule)
                            {
                                case "GL":
                                    _dBContext.AddParameters("Module", 0);
                                    // check if internal department number is zero. then Internal dept number should be added into db as NULL value
                                    if (mSysFunctions.GetDepartmentNumber(entriesList[i].Account) == 0)
                                    {
                                        _dBContext.AddParameters("GeDept", System.DBNull.Value);
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("GeDept", mSysFunctions.GetDepartmentNumber(entriesList[i].Account));
                                    }
                                    break;
                                case "AP":
                                    _dBContext.AddParameters("Module", 1);
                                    _dBContext.AddParameters("GeDept", System.DBNull.Value);
                                    break;
                                case "AR":
                                    _dBContext.AddParameters("Module", 2);
                                    _dBContext.AddParameters("GeDept", System.DBNull.Value);
                                    break;
                            }

                            // CuVeGeID holds only the account-number part of the Account value,
                            // taken by GetAccountNumber.
                            _dBContext.AddParameters("CuVeGeID", mSysFunctions.GetAccountNumber(entriesList[i].Account));
                            _dBContext.AddParameters("CuVeGeDesc", entriesList[i].Description);

                            if (entriesList[i].LineReference == null)
                            {
                                _dBContext.AddParameters("LineReference", "");
                            }
                            else
                            {
                                _dBContext.AddParameters("LineReference", entriesList[i].LineReference);
                            }

                            // strLineComment starts as an empty string, so a null LineComment is
                            // stored as "".
                            if (entriesList[i].LineComment != null)
                                strLineComment = entriesList[i].LineComment;
                            _dBContext.AddParameters("LineComment", strLineComment ?? ((object)DBNull.Value));

                            // A line without a contra account stores NULL for the contra number,
                            // department and description. Otherwise the contra department follows
                            // the same rule as GeDept, with 0 stored as NULL.
                            if (entriesList[i].GLContaAccount == null)
                            {
                                _dBContext.AddParameters("GLNumber", System.DBNull.Value);
                                _dBContext.AddParameters("Dept", System.DBNull.Value);
                                _dBContext.AddParameters("Desc", System.DBNull.Value);
                            }
                            else
                            {
                                _dBContext.AddParameters("GLNumber", entriesList[i].GLContaAccount.ToString());
                                if (mSysFunctions.GetDepartmentNumber(entriesList[i].GLContaAccount) == 0)
                                {
                                    _dBContext.AddParameters("Dept", System.DBNull.Value);
                                }
                                else
                                {
                                    _dBContext.AddParameters("Dept", mSysFunctions.GetDepartmentNumber(entriesList[i].GLContaAccount));
                                }

                                _dBContext.AddParameters("Desc", entriesList[i].GLContraDescription);
                            }
                            _dBContext.AddParameters("TaxType", System.Convert.ToInt32(entriesList[i].TaxType));

                            // A line with no tax code stores zero totals, a NULL code and an empty
                            // byte array for TaxObj. When a code is present, TaxObj is cast to
                            // clTaxLine and serialized to bytes for storage.
                            if (entriesList[i].TaxCode == null)
                            {
                                _dBContext.AddParameters("LineTotExc", 0);
                                _dBContext.AddParameters("LineTaxAmt", 0);
                                _dBContext.AddParameters("LineTotInc", 0);
                                _dBContext.AddParameters("TaxCode", System.DBNull.Value);
                                _dBContext.AddParameters("TaxObj", new byte[0]);
                            }
                            else
                            {
                                _dBContext.AddParameters("LineTotExc", System.Convert.ToDecimal(entriesList[i].LineTotExc));
                                _dBContext.AddParameters("LineTaxAmt", System.Convert.ToDecimal(entriesList[i].LineTaxAmt));
                                _dBContext.AddParameters("LineTotInc", System.Convert.ToDecimal(entriesList[i].LineTotInc));
                                _dBContext.AddParameters("TaxCode", entriesList[i].TaxCode);

                                clTaxLine oLineTax = (clTaxLine)entriesList.ElementAt(i).TaxObj;
                                _dBContext.AddParameters("TaxObj", modTxFunctions.TaxObjectSerialize(oLineTax));
                            }

                            // A null or empty formula is stored as NULL.
                            if ((entriesList[i].Formula == null) || (entriesList[i].Formula == ""))
                            {
                                _dBContext.AddParameters("Formula", System.DBNull.Value);
                            }
                            else
                            {
                                _dBContext.AddParameters("Formula", entriesList[i].Formula);
                            }

                            // This branch stores the line in home currency, so the foreign amounts
                            // DebitsF and CreditsF are written as 0.
                            if (!flagIsHomeCurrency)
                            {
                                // With revaluation on, a line whose AccountClassContra holds a
                                // currency code other than "-1" is stored as foreign, using that
                                // code and the line's ExchangeValue. Otherwise the line falls back
                                // to the home currency at rate 1.
                                if (isRevaluationClicked)
                                {
                                    //if AccountentryClass col value is not empty and is not equal to -1
                                    //which means cbCurrency value has selected something
                                    if (!string.IsNullOrEmpty((entriesList[i].AccountClassContra.ToString())) && entriesList[i].AccountClassContra.ToString() != "-1")
                                    {
                                        _dBContext.AddParameters("Currency", entriesList[i].AccountClassContra.ToString());
                                        _dBContext.AddParameters("IsForeign", true);
                                        _dBContext.AddParameters("Exchange", System.Convert.ToDecimal(entriesList[i].ExchangeValue));
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                        _dBContext.AddParameters("ForeignAcct", false);
                                        _dBContext.AddParameters("IsForeign", false);
                                        _dBContext.AddParameters("Exchange", 1);
                                    }
                                }
                                else
                                {
                                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                    _dBContext.AddParameters("ForeignAcct", false);
                                    _dBContext.AddParameters("IsForeign", false);
                                    _dBContext.AddParameters("Exchange", 1);
                                }

                                _dBContext.AddParameters("DebitsF", 0);
                                _dBContext.AddParameters("CreditsF", 0);

                                // For GL lines with only a LocalAmount, the sign picks the column.
                                // For example, LocalAmount 200 gives Debits 200 and Credits 0, and
                                // LocalAmount -150 gives Debits 0 and Credits 150. All other lines
                                // pass DebitValue and CreditValue through unchanged.
                                if (entriesList[i].SelectedModule == "GL")
                                {
                                    if ((System.Convert.ToDecimal(entriesList[i].DebitValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].CreditValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].LocalAmount) != Math.Abs((decimal)0)))
                                    {
                                        if ((System.Convert.ToDecimal(entriesList[i].LocalAmount)) > (decimal)0)
                                        {
                                            _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].LocalAmount));
                                            _dBContext.AddParameters("Credits", 0);
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("Debits", 0);
                                            _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].LocalAmount) * -1);
                                        }

                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].DebitValue));
                                        _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].CreditValue));
                                    }

                                }
                                else
                                {
                                    _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].DebitValue));
                                    _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].CreditValue));
                                }

                            }
                            else
                            {
                                // This branch stores a foreign-currency line.
                                if (entriesList[i].SelectedModule == "GL")
                                {
                                    // For GL lines, the header currencyCode and exchangeValue are
                                    // stored, but the home amounts use each line's own
                                    // ExchangeValue.
                                    _dBContext.AddParameters("Currency", currencyCode);
                                    _dBContext.AddParameters("Exchange", exchangeValue);

                                    _dBContext.AddParameters("DebitsF", System.Convert.ToDecimal(entriesList[i].DebitValue));
                                    _dBContext.AddParameters("CreditsF", System.Convert.ToDecimal(entriesList[i].CreditValue));

                                    // Home amounts are the foreign amount times the line rate,
                                    // rounded to 2 places. For example, 100 at 1.23456 gives
                                    // 123.456, which rounds to 123.46. Math.Round rounds midpoints
                                    // to even by default, so 0.125 becomes 0.12.
                                    decimal debitsValue = System.Convert.ToDecimal(entriesList[i].DebitValue) * System.Convert.ToDecimal(entriesList[i].ExchangeValue);
                                    debitsValue = Math.Round(debitsValue, 2);

                                    decimal creditsValue = (System.Convert.ToDecimal(entriesList[i].CreditValue) * System.Convert.ToDecimal(entriesList[i].ExchangeValue));
                                    creditsValue = Math.Round(creditsValue, 2);

                                    _dBContext.AddParameters("Debits", debitsValue);
                                    _dBContext.AddParameters("Credits", creditsValue);
                                    // When the line has only a LocalAmount, the converted values
                                    // would be 0. This adds Debits and Credits again, split by the
                                    // sign of LocalAmount, after the converted pair.
                                    if ((System.Convert.ToDecimal(entriesList[i].DebitValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].CreditValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].LocalAmount) != Math.Abs((decimal)0)))
                                    {
                                        if (flagIsLocalDebitCredit)
                                        {
                                            if ((System.Convert.ToDecimal(System.Convert.ToDecimal(entriesList[i].LocalAmount))) > (decimal)0)
                                            {
                                                _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].LocalAmount));
                                                _dBContext.AddParameters("Credits", 0);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("Debits", 0);
                                                _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].LocalAmount) * -1);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For AP and AR lines, the currency and rate come from the
                                    // line itself, not from the header.
                                    _dBContext.AddParameters("Currency", entriesList[i].Currency);
                                    _dBContext.AddParameters("Exchange", System.Convert.ToDecimal(entriesList[i].ExchangeValue));

                                    if ((System.Convert.ToDecimal(entriesList[i].DebitValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].CreditValue) == Math.Abs((decimal)0)) && (System.Convert.ToDecimal(entriesList[i].LocalAmount) != Math.Abs((decimal)0)))
                                    {
                                        if ((System.Convert.ToDecimal(entriesList[i].LocalAmount)) > (decimal)0)
                                        {
                                            _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].LocalAmount));
                                            _dBContext.AddParameters("Credits", 0);
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("Debits", 0);
                                            _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].LocalAmount) * -1);
                                        }

                                    }
                                    else
                                    {
                                        // A line whose amounts are already set puts the whole
                                        // LocalAmount on one side. For example, DebitValue 50 with
                                        // LocalAmount 60 gives Debits 60 and Credits 0, and
                                        // DebitValue 0 with LocalAmount 60 gives Debits 0 and
                                        // Credits 60.
                                        if (entriesList[i].DebitValue != (decimal)0)
                                        {
                                            _dBContext.AddParameters("Debits", System.Convert.ToDecimal(entriesList[i].LocalAmount));
                                            _dBContext.AddParameters("Credits", 0);
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("Debits", 0);
                                            _dBContext.AddParameters("Credits", System.Convert.ToDecimal(entriesList[i].LocalAmount));
                                        }

                                    }

                                    _dBContext.AddParameters("DebitsF", System.Convert.ToDecimal(entriesList[i].DebitValue));
                                    _dBContext.AddParameters("CreditsF", System.Convert.ToDecimal(entriesList[i].CreditValue));

                                }

                                // Every foreign-branch row is flagged ForeignAcct true, and
                                // IsForeign carries flagIsHomeCurrency, which is true in this
                                // branch.
                                _dBContext.AddParameters("ForeignAcct", true);
                                _dBContext.AddParameters("IsForeign", flagIsHomeCurrency);
                            }

                            _dBContext.AddParameters("Verified", System.Convert.ToBoolean(entriesList[i].IsVerified));


                            // Detail rows are numbered from 1 in list order, after blank lines
                            // have been removed.
                            _dBContext.AddParameters("LineNo", i + 1);
                            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();

                            // for save apply info
                            if (entriesList[i].UserData != null)
                            {
                                foreach (JournalEntryApplyEntity item in entriesList[i].UserData)
                                {
                                    _dBContext.ProcedureName = "InsertIntoJournalEntryDocApprovalPendingDTApplied";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("JENo", name);
                                    _dBContext.AddParameters("JEDocID", DocNumber);
                                    _dBContext.AddParameters("LineNo", i);

                                    if (entriesList[i].SelectedModule.Contains("AP"))
                                    {
                                        _dBContext.AddParameters("Module", 1);
                                    }
                                    else if (entriesList[i].SelectedModule.Contains("AR"))
                                    {
                                        _dBContext.AddParameters("Module", 2);
                                    }

                                    _dBContext.AddParameters("CuVeID", item.CuVeNumber);
                                    _dBContext.AddParameters("CuVeDesc", item.CuVeName);
                                    _dBContext.AddParameters("JournalDate", docDate);
                                    _dBContext.AddParameters("Source", item.Document);
                                    _dBContext.AddParameters("Reference", item.Reference);

                                    // This comparison is case-sensitive, unlike the header check.
                                    // An empty or home currency stores the item's Debit and Credit
                                    // as home amounts at rate 1 with foreign amounts 0.
                                    if (string.IsNullOrEmpty(item.Currency) || item.Currency == SystemVariables.PL_HomeCurrencyCode)
                                    {
                                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                        _dBContext.AddParameters("Exchange", 1);
                                        _dBContext.AddParameters("IsForeign", false);

                                        _dBContext.AddParameters("Debits", item.Debit);
                                        _dBContext.AddParameters("Credits", item.Credit);
                                        _dBContext.AddParameters("DebitsF", 0);
                                        _dBContext.AddParameters("CreditsF", 0);
                                    }
                                    else
                                    {
                                        // For a foreign item, the sign of LocalAmount picks the
                                        // home column. For example, LocalAmount -40 gives Debits 0
                                        // and Credits 40. The item's own Debit and Credit go to
                                        // DebitsF and CreditsF.
                                        _dBContext.AddParameters("Currency", item.Currency);
                                        _dBContext.AddParameters("Exchange", item.Exchange);
                                        _dBContext.AddParameters("IsForeign", true);

                                        if (flagIsLocalDebitCredit)
                                        {
                                            if (item.LocalAmount < (decimal)0)
                                            {
                                                _dBContext.AddParameters("Debits", 0);
                                                _dBContext.AddParameters("Credits", item.LocalAmount * -1);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("Debits", item.LocalAmount);
                                                _dBContext.AddParameters("Credits", 0);
                                            }
                                        }
                                        else
                                        {
                                            if (item.LocalAmount < (decimal)0)
                                            {
                                                _dBContext.AddParameters("Debits", 0);
                                                _dBContext.AddParameters("Credits", item.LocalAmount * -1);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("Debits", item.LocalAmount);
                                                _dBContext.AddParameters("Credits", 0);
                                            }
                                        }

                                        _dBContext.AddParameters("DebitsF", item.Debit);
                                        _dBContext.AddParameters("CreditsF", item.Credit);
                                    }

                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                            }
                        }

                        // Adjusting entries leave tblLastIDs unchanged. For other entries,
                        // nextGLANumber is written as SQNum. Any exception from this update is
                        // caught and ignored, so the method still goes on to complete the scope.
                        if (!isAdjustingEntry)
                        {
                            try
                            {
                                _dBContext.ProcedureName = "UpdatetblLastIDs";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("SQNum", nextGLANumber);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                            catch { }
                        }
                    }

                    // Complete must run only after every insert has succeeded. A return without it
                    // would roll back the enlisted work when the scope is disposed.
                    transaction.Complete();
                    return "done";
                }
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Maps a document prefix from a payment to one of the class's department message fields.
        /// "PI" and "DN" have their own message, and every other prefix, including null, gets the
        /// vendor message.
        /// </summary>
        public string GetWarningMessageForPaymenets(string strDocStartsWith)
        {
            var msg = string.Empty;
            switch (strDocStartsWith)
            {
                case "PI": msg = strPurchaseInvoiceDepartment; break;
                case "DN": msg = strDebitNoteDepartment; break;
                default: msg = strVendorDepartment; break;
            }
            return msg;

        }

        /// <summary>
        /// Reads the department of a document by its number. Numbers starting with "CR", "SO" or
        /// "LB" are looked up in the order documents and all others in the invoice documents.
        /// Because the projection is int?, a document that is not found returns null. A null
        /// strDocNumber throws on StartsWith.
        /// </summary>
        public int? GetSalesInvoiceDepartment(string strDocNumber)
        {
            if (strDocNumber.StartsWith("CR") || strDocNumber.StartsWith("SO") || strDocNumber.StartsWith("LB"))
            {
                return _dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == strDocNumber).Select(x => x.intDept).FirstOrDefault();
            }
            else
            {
                return _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == strDocNumber).Select(x => x.intDept).FirstOrDefault();
            }
        }
        /// <summary>
        /// Matches the argument against the strCustName column and returns the first match's
        /// intDept, or null when no customer row matches.
        /// </summary>
        public int? GetCustomerDepartment(string strCustomerNumber)
        {
            return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == strCustomerNumber).Select(x => x.intDept).FirstOrDefault();

        }
        /// <summary>
        /// Maps a document prefix from a receipt to a department message field. "IN", "CR", "CN",
        /// "SO" and "LB" each have their own message, and any other prefix gets the customer
        /// message.
        /// </summary>
        public string GetWarningMessageForReceipts(string strDocStartsWith)
        {
            var msg = string.Empty;
            switch (strDocStartsWith)
            {
                case "IN": msg = strInvoiceDepartment; break;
                case "CR": msg = strCreditRequestDepartment; break;
                case "CN": msg = strCreditNoteDepartment; break;
                case "SO": msg = strSalesOrderDepartment; break;
                case "LB": msg = strLayByDepartment; break;
                default: msg = strCustomerDepartment; break;
            }
            return msg;
        }

        /// <summary>
        /// Declines an approval request and records the decision in one transaction, so the request
        /// is either both cleared and tracked or left as it was. ClearJERequest throws when the
        /// request was already approved or declined, so a second decline fails before any tracking
        /// row is written. Only the tracking fields are copied into a new entity, and "Done" is
        /// returned on success.
        /// </summary>
        public string DeclineJournalEntryRequest(ApproveRejectJETrackingEntity approveRejectJETrackingEntity)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    ClearJERequest(approveRejectJETrackingEntity.JournalEntryReqDocID, true);
                    ApproveRejectJETracking(new ApproveRejectJETrackingEntity()
                    {
                        JournalEntryReqDocID = approveRejectJETrackingEntity.JournalEntryReqDocID,
                        NewJEDocID = approveRejectJETrackingEntity.NewJEDocID,
                        Total = approveRejectJETrackingEntity.Total,
                        CreatorUsername = approveRejectJETrackingEntity.CreatorUsername,
                        UserName = approveRejectJETrackingEntity.UserName,
                        JournalDate = approveRejectJETrackingEntity.JournalDate,
                        JEApproveDeclineReason = approveRejectJETrackingEntity.JEApproveDeclineReason
                    });
                    transaction.Complete();

                    return "Done";
                }

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Clears an approval request once. If CheckJEAlreadyCleared reports the document as
        /// already handled, it throws instead, which stops a request from being approved or
        /// declined twice. calledFromDecline does not change what this method does.
        /// </summary>
        public void ClearJERequest(string ordId, bool calledFromDecline = false)
        {
            if (CheckJEAlreadyCleared(ordId))
            {
                throw new Exception("Order is already Approved/Declined");
            }
            else
            {
                _dBContext.ProcedureName = "ClearJEApproval";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", ordId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
        }

        /// <summary>
        /// Returns the first boolean the procedure yields for the document. If no row comes back,
        /// FirstOrDefault gives false, so the request is treated as not yet cleared.
        /// </summary>
        public bool CheckJEAlreadyCleared(string docId)
        {
            _dBContext.ProcedureName = "CheckJEAlreadyCleared";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("docId", docId);
            var exists = _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            _dBContext.Save();
            return exists;
        }

        /// <summary>
        /// Writes one approval tracking row from the entity. The approval date is always the
        /// current local time, and ShowStatus is always true. The same method records the decline
        /// in DeclineJournalEntryRequest.
        /// </summary>
        public void ApproveRejectJETracking(ApproveRejectJETrackingEntity approveRejectJETrackingEntity)
        {
            _dBContext.ProcedureName = "InsertJEApprovalTracking";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("JEReqDocID", approveRejectJETrackingEntity.JournalEntryReqDocID);
            _dBContext.AddParameters("NewJEDocID", approveRejectJETrackingEntity.NewJEDocID);
            _dBContext.AddParameters("DocTotalIncl", approveRejectJETrackingEntity.Total);
            _dBContext.AddParameters("DocCreatorUsername", approveRejectJETrackingEntity.CreatorUsername);
            _dBContext.AddParameters("ApproverUsername", approveRejectJETrackingEntity.UserName);
            _dBContext.AddParameters("DocCreationDate", approveRejectJETrackingEntity.JournalDate);
            _dBContext.AddParameters("DateofApproval", DateTime.Now);
            _dBContext.AddParameters("DeclineReasonCodeText", approveRejectJETrackingEntity.JEApproveDeclineReason);
            _dBContext.AddParameters("ShowStatus", true);

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();


        }

        /// <summary>
        /// Returns the approver names the procedure yields for the document. Exceptions pass to the
        /// caller.
        /// </summary>
        public IEnumerable<string> GetJournalEntryApproverListbyDocNumber(string strJEDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetJEApproverListbyDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strJEDocID", strJEDocID);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Returns the first approval-limit row for the document, or null when the procedure
        /// returns none.
        /// </summary>
        public JEApprovalsDocLimit GetJournalEntryApprovalsDocLimitDetailsbyDocNumber(string strJEDocID)
        {
            try
            {
                _dBContext.ProcedureName = "GetJEApprovalsDocLimitDetailsbyDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strJEDocID", strJEDocID);

                return _dBContext.ExecWithStoreProcedure<JEApprovalsDocLimit>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Notifies the next approver in line, but only when the group's notification type is
        /// consecutive. Other types, an empty notification mode, or a mode other than SMS or EMAIL
        /// all return "Done" without sending anything. Any exception returns null, so callers get
        /// null, not an exception, when sending fails.
        /// </summary>
        public string SendConsecutiveNotificationToApproverJournalEntry(JENotificationData jeNotificationData)
        {

            try
            {
                if (GetJournalEntryNotificationType(Convert.ToString(jeNotificationData.GroupId)) == Convert.ToInt32(PQApproverNotificationOrder.Notify_Approvers_Consecutively))
                {
                    var notificationMode = GetPreferredNotificationModeJE(Convert.ToString(jeNotificationData.GroupId), jeNotificationData.strOrdDocID);
                    if (!string.IsNullOrEmpty(notificationMode))
                    {
                        var userName = GetJERequestCreateUserName(jeNotificationData.strOrdDocID);

                        // ToUpper makes the mode check ignore case, so "sms" and "Sms" both match.
                        if (notificationMode.ToUpper() == "SMS")
                        {
                            // The template's placeholders are filled with the document number
                            // (*NN*), today's short date (*DD*), the request creator (*UU*) and
                            // the total (*TT*).
                            string message = GetNotificationMessages(2, false);
                            message = message.Replace("*NN*", jeNotificationData.strOrdDocID);
                            message = message.Replace("*DD*", System.DateTime.Now.ToShortDateString());
                            message = message.Replace("*UU*", userName);
                            message = message.Replace("*TT*", Convert.ToString(jeNotificationData.Total));


                            // The next approver has the current priority plus one. For example,
                            // current priority 2 sends to the approver with priority 3 in the
                            // group.
                            int NextPriorityUser = Convert.ToInt32(jeNotificationData.CurrentUserPriority) + 1;
                            string strTelephoneNumber = GetApproverCellOrEmail(Convert.ToString(jeNotificationData.GroupId), NextPriorityUser, false);
                            SendSMSNotificationForJEApproval(strTelephoneNumber, message);


                            // For SMS, the result depends on SendAndReceive. The method returns
                            // "Done" when it returns true and null otherwise.
                            SMSGateway sms = new SMSGateway();
                            if (sms.SendAndReceive())
                            {
                                return "Done";
                            }
                            return null;
                        }
                        else if (notificationMode.ToUpper() == "EMAIL")
                        {

                            // The email path uses the same placeholders but asks for the email
                            // form of template 2. It returns "Done" once SendMail returns without
                            // throwing.
                            string message = GetNotificationMessages(2, true);
                            message = message.Replace("*NN*", jeNotificationData.strOrdDocID);
                            message = message.Replace("*DD*", System.DateTime.Now.ToShortDateString());
                            message = message.Replace("*UU*", userName);
                            message = message.Replace("*TT*", Convert.ToString(jeNotificationData.Total));

                            int NextPriorityUser = Convert.ToInt32(jeNotificationData.CurrentUserPriority) + 1;

                            string strEmail = GetApproverCellOrEmail(Convert.ToString(jeNotificationData.GroupId), NextPriorityUser, true);

                            Email mailGateway = new Email();
                            mailGateway.GetCompanyOptions();
                            mailGateway.SendMail(strEmail, "Journal Entry Approval", message, "");
                            return "Done";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return null;
            }
            return "Done";
        }


        /// <summary>
        /// Emails the creator of the request, found from the document number, with a fixed text
        /// saying the entry was approved. The recipient address comes from _cRMActivityService for
        /// that user name. It returns "Done" once SendMail returns without throwing, and null when
        /// any step throws.
        /// </summary>
        public string SendNotificationToCreatorJournalEntry(JENotificationData jeNotificationData)
        {
            try
            {
                var notificationType = GetJournalEntryNotificationType(Convert.ToString(jeNotificationData.GroupId));
                    var userName = GetJERequestCreateUserName(jeNotificationData.strOrdDocID);

                    // This uses the same placeholders as the approver messages, but the text is
                    // fixed here instead of read through GetNotificationMessages.
                    string message = "Journal Entry Document Number : *NN* has been created on *DD* for the amount of *TT* by *UU* has been approved.";
                    message = message.Replace("*NN*", jeNotificationData.strOrdDocID);
                    message = message.Replace("*DD*", System.DateTime.Now.ToShortDateString());
                    message = message.Replace("*UU*", userName);
                    message = message.Replace("*TT*", Convert.ToString(jeNotificationData.Total));

                    int NextPriorityUser = Convert.ToInt32(jeNotificationData.CurrentUserPriority);

                    string strEmail = _cRMActivityService.GetUserEmailID(userName);

                    Email mailGateway = new Email();
                    mailGateway.GetCompanyOptions();
                    mailGateway.SendMail(strEmail, "Journal Entry Approval", message, "");


                return "Done";
            }
            catch (Exception ex)
            {
                return null;
            }
            
        }


    }
}
