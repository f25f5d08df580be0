/*
 * Writes the detail lines of a journal entry to the database, one stored-procedure call per line,
 * followed by that line's applied rows and project row. For each entry in EntriesList it first
 * decides two flags: whether the line carries a signed LocalAmount instead of a debit or credit,
 * and whether it is in a foreign currency. These flags choose which home and foreign amounts,
 * currency, exchange rate and tax totals go into the parameters. Every call follows the same order
 * on the shared _dBContext: set ProcedureName, call CreateParameters, add the parameters, execute,
 * then Save. After an AP or AR line is stored, it is handed on to SaveVendorTrans or
 * SaveCustomerTrans with the same flags.
 */
using System;
using System.Linq;
using System.Data.SqlClient;

using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Maintenance;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Entities.Inventory;

using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.BusinessService;

using System.Data.Entity.Infrastructure;
using Palladium.Common;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {

        /// <summary>
        /// Inserts every entry of journalEntryHelperEntitity.EntriesList under DocumentNumber.
        /// selectedDepartment is sent as the contra Dept, and 0 means no department. Besides the
        /// database rows, its only other effect is on the helper: it sets IsProjNotAllocAll to true
        /// when any line has no project number. An empty EntriesList writes nothing.
        /// </summary>
        private void InsertDetailsRecord(JournalEntryHelperEntity journalEntryHelperEntitity, int selectedDepartment)
        {
            for (int i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
            {
                // Both flags are worked out again for every line, and later branches in this
                // iteration read them. They are also passed on to SaveVendorTrans or
                // SaveCustomerTrans.
                bool validtransaction = false;
                bool foreigncurrency = false;
                // A signed-amount line has DebitValue and CreditValue both 0 and a non-zero
                // LocalAmount. The sign of LocalAmount then decides the side: for example, 80
                // becomes a debit of 80 and -250 becomes a credit of 250.
                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0)
                {
                    validtransaction = true;
                }
                // A GL line takes its currency from the header. It is foreign only when
                // multicurrency is enabled and SelectedCurrencyCode differs from the home currency
                // code. The comparison ignores case, so "usd" and "USD" count as the same code.
                // The test is Contains, not equality.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL"))
                {
                    if ((Palladium.Common.Shared.SystemVariables.PL_MulticurrencyEnabled) && ((string.Compare(journalEntryHelperEntitity.SelectedCurrencyCode, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, true) != 0)))
                    {
                        foreigncurrency = true;
                    }
                }
                else
                {
                    // An AP or AR line uses its own Currency. When that Currency is null, the line
                    // stays in the home currency even if multicurrency is enabled.
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency != null)
                    {

                        if ((Palladium.Common.Shared.SystemVariables.PL_MulticurrencyEnabled) && ((string.Compare(journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, true) != 0)))
                        {
                            foreigncurrency = true;
                        }
                    }
                }

                // ProcedureName has to be set and CreateParameters called before any
                // AddParameters. The same _dBContext is reused later for the applied and project
                // procedures in this iteration.
                _dBContext.ProcedureName = "InsertJournalEntryDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", journalEntryHelperEntitity.DocumentNumber);
                _dBContext.AddParameters("LineNo", (i + 1));
                // Only "GL", "AP" and "AR" match a case here. Any other module value adds neither
                // a Module nor a GeDept parameter.
                switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.ToString())
                {
                    case "GL":
                        _dBContext.AddParameters("Module", (int)NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.GL_Module);
                        // The department comes from the line's Account through
                        // GetDepartmentNumber. A result of 0 is stored as database null rather
                        // than as department 0.
                        if ((NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account) == 0))
                        {
                            _dBContext.AddParameters("GeDept", System.DBNull.Value);
                        }
                        else
                        {
                            _dBContext.AddParameters("GeDept", NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account));
                        }
                        break;
                    case "AP":
                        _dBContext.AddParameters("Module", (int)NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.AP_Module);
                        _dBContext.AddParameters("GeDept", System.DBNull.Value);
                        break;
                    case "AR":
                        _dBContext.AddParameters("Module", (int)NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.AR_Module);
                        _dBContext.AddParameters("GeDept", System.DBNull.Value);
                        break;
                }

                // Only the account-number part of Account is sent here, taken through
                // GetAccountNumber. The project row further down sends the whole Account string
                // instead.
                _dBContext.AddParameters("CuVeGeID", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).Account));
                _dBContext.AddParameters("CuVeGeDesc", journalEntryHelperEntitity.EntriesList.ElementAt(i).Description);
                // An empty or null LineReference or LineComment is sent as an empty string. An
                // empty Apply is sent as database null in Source.
                _dBContext.AddParameters("LineReference", (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineReference) ? "" : journalEntryHelperEntitity.EntriesList.ElementAt(i).LineReference));
                _dBContext.AddParameters("LineComment", (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineComment) ? "" : journalEntryHelperEntitity.EntriesList.ElementAt(i).LineComment));
                _dBContext.AddParameters("Source", (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply) ? (object)DBNull.Value : journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply));
                // With no contra account, GLNumber, Dept and Desc are all null. Otherwise GLNumber
                // is the account-number part of GLContaAccount, Dept is selectedDepartment (null
                // when it is 0), and Desc is GLContraDescription or null.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount == null)
                {
                    _dBContext.AddParameters("GLNumber", (object)System.DBNull.Value);
                    _dBContext.AddParameters("Dept", (object)System.DBNull.Value);
                    _dBContext.AddParameters("Desc", (object)System.DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("GLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContaAccount));
                    if (selectedDepartment == 0)
                    {
                        _dBContext.AddParameters("Dept", System.DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("Dept", selectedDepartment);
                    }
                    _dBContext.AddParameters("Desc", journalEntryHelperEntitity.EntriesList.ElementAt(i).GLContraDescription ?? (object)System.DBNull.Value);
                }
                // TaxType is passed through unchanged, whether or not a tax code is set.
                _dBContext.AddParameters("TaxType", journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType);

                // Home-currency path: the home Debits and Credits carry the amounts, and every
                // foreign "F" amount is 0.
                if (foreigncurrency == false)
                {
                    // With revaluation on, a line whose AccountClassContra text is neither empty
                    // nor "-1" is still stored as foreign. That text is used as its currency code
                    // and the line's ExchangeValue as its rate. The line still follows the home
                    // path for amounts and tax.
                    if (journalEntryHelperEntitity.IsRevaluationClicked == true && !string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra.ToString()) && journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra.ToString() != "-1")
                    {
                        _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(i).AccountClassContra.ToString());
                        _dBContext.AddParameters("IsForeign", true);
                        _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                    }
                    else
                    {
                        // Plain home lines store the home currency code, IsForeign false and an
                        // exchange rate of 1.
                        _dBContext.AddParameters("Currency", Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode);
                        _dBContext.AddParameters("IsForeign", false);
                        _dBContext.AddParameters("Exchange", (int)1);
                    }
                    // Without a tax code, all three tax totals are 0, TaxCode is null and TaxObj
                    // is an empty byte array. With a tax code, the line's totals go in as they
                    // are, and its TaxObj is cast to clTaxLine and serialized by
                    // TaxObjectSerialize.
                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                    {
                        _dBContext.AddParameters("LineTotExc", 0);
                        _dBContext.AddParameters("LineTaxAmt", 0);
                        _dBContext.AddParameters("LineTotInc", 0);
                        _dBContext.AddParameters("TaxCode", System.DBNull.Value);
                        _dBContext.AddParameters("TaxObj", new byte[0]);
                    }
                    else
                    {
                        _dBContext.AddParameters("LineTotExc", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc));
                        _dBContext.AddParameters("LineTaxAmt", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt));
                        _dBContext.AddParameters("LineTotInc", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc));
                        _dBContext.AddParameters("TaxCode", journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode);
                        NorreLio.Obberen.Common.Tax.clTaxLine txObj = (NorreLio.Obberen.Common.Tax.clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                        _dBContext.AddParameters("TaxObj", NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(txObj));
                    }
                    _dBContext.AddParameters("DebitsF", 0);
                    _dBContext.AddParameters("CreditsF", 0);
                    _dBContext.AddParameters("LineTotExcF", 0);
                    _dBContext.AddParameters("LineTaxAmtF", 0);
                    _dBContext.AddParameters("LineTotIncF", 0);

                    // On a GL signed-amount line, LocalAmount supplies the side and the size.
                    // Every other home line, whether GL, AP or AR, sends DebitValue and
                    // CreditValue as they are.
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL"))
                    {
                        if ((Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0) && validtransaction != false)
                        {
                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                            {
                                _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount));
                                _dBContext.AddParameters("Credits", 0);
                            }
                            else
                            {
                                _dBContext.AddParameters("Debits", 0);
                                _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1);
                            }

                        }
                        else
                        {
                            _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue));
                            _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue));
                        }
                    }
                    else
                    {
                        _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue));
                        _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue));

                    }
                    // IsVerified is converted with Convert.ToBoolean, so a null value is sent as
                    // false.
                    _dBContext.AddParameters("IsVerified", Convert.ToBoolean(journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified));
                }
                else
                {
                    // These hold the home-currency tax totals, rounded to 2 places. For a
                    // signed-amount line they are the line totals with their sign flipped when
                    // LocalAmount is not positive. Otherwise they are the foreign totals times the
                    // line exchange rate, or the header rate on a GL line whose line rate is 0.
                    // For example, LineTotExc 100 at exchange 1.2345 gives
                    // 123.45.
                    decimal txAmountE = 0;
                    // These three values are only sent when the line has a tax code, as the home
                    // tax totals.
                    decimal taxActualAmount = 0;
                    decimal totalAmountE = 0;

                    if (validtransaction)
                    {
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                        {
                            txAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                            taxActualAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            totalAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc);
                        }
                        else
                        {
                            txAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                            taxActualAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            totalAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * -1;
                        }
                    }
                    else
                    {
                        // On an AP or AR line, a line rate of 0 stays 0, so the home tax totals
                        // all come out 0.
                        decimal lineRate = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                        if (lineRate == 0 && journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL"))
                            lineRate = Convert.ToDecimal(journalEntryHelperEntitity.ExchangeValue);
                        txAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * lineRate;
                        taxActualAmount = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * lineRate;
                        totalAmountE = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc) * lineRate;
                    }

                    // Math.Round with no mode rounds halves to even: 0.125 becomes 0.12 and 0.135
                    // becomes 0.14.
                    txAmountE = Math.Round(txAmountE, 2);
                    taxActualAmount = Math.Round(taxActualAmount, 2);
                    totalAmountE = Math.Round(totalAmountE, 2);

                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL"))
                    {
                        // A foreign GL line stores the header currency and the header
                        // ExchangeValue, even when the line has its own rate. DebitsF and CreditsF
                        // hold the unconverted DebitValue and CreditValue.
                        _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                        _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.ExchangeValue);
                        _dBContext.AddParameters("DebitsF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue));
                        _dBContext.AddParameters("CreditsF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue));
                        decimal newdebit = 0, newcredit = 0;

                        // When the line exchange is 0, the header rate converts the amounts. For
                        // example, debit 100 at a header rate of 1.5 gives 150.00. Otherwise the
                        // debit and credit are multiplied by the line's ExchangeValue.
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue) == 0)
                        {
                            newdebit = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * journalEntryHelperEntitity.ExchangeValue;
                            newdebit = Math.Round(newdebit, 2);
                            newcredit = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) * journalEntryHelperEntitity.ExchangeValue;
                            newcredit = Math.Round(newcredit, 2);
                        }
                        else
                        {
                            newdebit = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                            newdebit = Math.Round(newdebit, 2);
                            newcredit = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                            newcredit = Math.Round(newcredit, 2);
                        }

                        _dBContext.AddParameters("Debits", newdebit);
                        _dBContext.AddParameters("Credits", newcredit);
                        // On a signed-amount line, DebitValue and CreditValue are 0, so the
                        // converted values above are 0. LocalAmount's sign then supplies the
                        // Debits or Credits sent here as well: for example, -60 gives Debits 0 and
                        // Credits 60.
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0)
                        {
                            if ((validtransaction))
                            {
                                if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                                {
                                    _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount));
                                    _dBContext.AddParameters("Credits", 0);
                                }
                                else
                                {
                                    _dBContext.AddParameters("Debits", 0);
                                    _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1);
                                }
                            }
                        }
                    }
                    else
                    {
                        // An AP or AR foreign line stores its own Currency and ExchangeValue. Its
                        // home amounts are not converted; they are taken from LocalAmount.
                        _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency.ToString());
                        _dBContext.AddParameters("Exchange", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue));

                        // A signed-amount line puts LocalAmount on the debit side when it is
                        // positive. When it is negative, the amount goes on the credit side with
                        // its sign removed.
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0 && Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0)
                        {
                            if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) > 0)
                            {
                                _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount));
                                _dBContext.AddParameters("Credits", 0);
                            }
                            else
                            {
                                _dBContext.AddParameters("Debits", 0);
                                _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) * -1);
                            }
                        }
                        else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0)
                        {
                            _dBContext.AddParameters("Debits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount));
                            _dBContext.AddParameters("Credits", 0);
                        }
                        else
                        {
                            _dBContext.AddParameters("Debits", 0);
                            _dBContext.AddParameters("Credits", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount));
                        }
                        _dBContext.AddParameters("DebitsF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue));
                        _dBContext.AddParameters("CreditsF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue));
                    }
                    // Every line on the foreign path is flagged as foreign, GL, AP and AR alike.
                    _dBContext.AddParameters("IsForeign", true);
                    _dBContext.AddParameters("IsVerified", Convert.ToBoolean(journalEntryHelperEntitity.EntriesList.ElementAt(i).IsVerified));
                    // Without a tax code, both the home and the foreign tax totals are 0, and
                    // TaxObj is an empty byte array.
                    if (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode))
                    {
                        _dBContext.AddParameters("LineTotExc", 0);
                        _dBContext.AddParameters("LineTaxAmt", 0);
                        _dBContext.AddParameters("LineTotInc", 0);
                        _dBContext.AddParameters("TaxCode", System.DBNull.Value);
                        _dBContext.AddParameters("TaxObj", new byte[0]);
                        _dBContext.AddParameters("LineTotExcF", 0);
                        _dBContext.AddParameters("LineTaxAmtF", 0);
                        _dBContext.AddParameters("LineTotIncF", 0);
                    }
                    else
                    {
                        // A signed-amount line has only home tax totals, taken from the line's own
                        // values with their sign adjusted, and its foreign totals are 0. Any other
                        // line stores the rounded, converted home totals together with its
                        // original foreign totals.
                        if (validtransaction)
                        {
                            _dBContext.AddParameters("LineTotExc", txAmountE);
                            _dBContext.AddParameters("LineTaxAmt", taxActualAmount);
                            _dBContext.AddParameters("LineTotInc", totalAmountE);
                            _dBContext.AddParameters("LineTotExcF", 0);
                            _dBContext.AddParameters("LineTaxAmtF", 0);
                            _dBContext.AddParameters("LineTotIncF", 0);
                        }
                        else
                        {
                            _dBContext.AddParameters("LineTotExc", txAmountE);
                            _dBContext.AddParameters("LineTaxAmt", taxActualAmount);
                            _dBContext.AddParameters("LineTotInc", totalAmountE);
                            _dBContext.AddParameters("LineTotExcF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc));
                            _dBContext.AddParameters("LineTaxAmtF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt));
                            _dBContext.AddParameters("LineTotIncF", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc));
                        }
                        // Here TaxCode is sent as a decimal, not as the string used on the home
                        // path. Convert.ToDecimal throws a FormatException when TaxCode is not
                        // numeric text.
                        _dBContext.AddParameters("TaxCode", Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode));
                        NorreLio.Obberen.Common.Tax.clTaxLine txObj = (NorreLio.Obberen.Common.Tax.clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                        _dBContext.AddParameters("TaxObj", NorreLio.Obberen.Common.Tax.modTxFunctions.TaxObjectSerialize(txObj));
                    }
                }
                // An empty or null Formula is stored as database null.
                _dBContext.AddParameters("Formula", !string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula) ? journalEntryHelperEntitity.EntriesList.ElementAt(i).Formula : (object)DBNull.Value);

                // The detail row is executed and saved before its applied and project rows are
                // written for the same LineNo. Save is called once per procedure call, not once
                // for the whole entry.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Each UserData item becomes one applied row for this line. A null or empty
                // UserData list writes no applied rows.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData != null && journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.Count > 0)
                {
                    for (int j = 0; j <= (journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.Count) - 1; j++)
                    {
                        _dBContext.ProcedureName = "InsertJournalEntryDocDTApplied";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("JEDocID", journalEntryHelperEntitity.DocumentNumber);
                        _dBContext.AddParameters("LineNo", (i + 1));
                        // Applied rows use the literal module numbers 1 for AP and 2 for AR. A GL
                        // line adds no Module parameter here.
                        switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.ToString())
                        {
                            case "AP":
                                _dBContext.AddParameters("Module", 1);
                                break;
                            case "AR":
                                _dBContext.AddParameters("Module", 2);
                                break;
                        }
                        _dBContext.AddParameters("CuVeID", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).CuVeNumber);
                        _dBContext.AddParameters("CuVeDesc", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).CuVeName);
                        _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).DocDate);
                        _dBContext.AddParameters("Source", (string.IsNullOrEmpty(journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply) ? (object)DBNull.Value : journalEntryHelperEntitity.EntriesList.ElementAt(i).Apply));
                        _dBContext.AddParameters("Reference", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Reference);

                        // When the parent line is in the home currency, the applied row uses the
                        // home code, a rate of 1 and the item's Debit and Credit, and its foreign
                        // amounts are 0.
                        if (foreigncurrency == false)
                        {
                            _dBContext.AddParameters("Currency", Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode);
                            _dBContext.AddParameters("Exchange", (int)1);
                            _dBContext.AddParameters("IsForeign", false);
                            _dBContext.AddParameters("Debits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Debit);
                            _dBContext.AddParameters("Credits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Credit);
                            _dBContext.AddParameters("DebitsF", 0);
                            _dBContext.AddParameters("CreditsF", 0);

                        }
                        else
                        {
                            // When the parent line is foreign, the item's own Currency and
                            // Exchange are stored.
                            _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Currency);
                            _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Exchange);
                            _dBContext.AddParameters("IsForeign", true);

                            // In both branches, a negative LocalAmount becomes a credit of its
                            // absolute value, so -40 gives Credits 40, and any other value is sent
                            // as Debits. DebitsF and CreditsF then take the item's Debit and
                            // Credit.
                            if ((validtransaction))
                            {
                                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount < 0)
                                {
                                    _dBContext.AddParameters("Debits", 0);
                                    _dBContext.AddParameters("Credits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount * -1);
                                }
                                else
                                {
                                    _dBContext.AddParameters("Debits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount);
                                    _dBContext.AddParameters("Credits", 0);
                                }
                            }
                            else if (journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount < 0)
                            {
                                _dBContext.AddParameters("Debits", 0);
                                _dBContext.AddParameters("Credits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount * -1);
                            }
                            else
                            {
                                _dBContext.AddParameters("Debits", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).LocalAmount);
                                _dBContext.AddParameters("Credits", 0);
                            }
                            _dBContext.AddParameters("DebitsF", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Debit);
                            _dBContext.AddParameters("CreditsF", journalEntryHelperEntitity.EntriesList.ElementAt(i).UserData.ElementAt(j).Credit);
                        }

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // A line with a non-empty ProjNumber gets one project row keyed by DocumentNumber
                // and LineNo.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).ProjNumber != null && journalEntryHelperEntitity.EntriesList.ElementAt(i).ProjNumber.ToString().Length > 0)
                {
                    _dBContext.ProcedureName = "InsertJournalEntryDocDTPrj";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JEDocID", journalEntryHelperEntitity.DocumentNumber);
                    _dBContext.AddParameters("LineNo", (i + 1));
                    switch (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.ToString())
                    {
                        case "GL":
                            // Here the Module enum value is added without the int cast used for
                            // the detail row.
                            _dBContext.AddParameters("Module", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.GL_Module);
                            break;
                        case "AP":
                            _dBContext.AddParameters("Module", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.AP_Module);
                            break;
                        case "AR":
                            _dBContext.AddParameters("Module", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JournalEntryModules.AR_Module);
                            break;
                    }

                    _dBContext.AddParameters("GLNumber", journalEntryHelperEntitity.EntriesList.ElementAt(i).Account.ToString());
                    _dBContext.AddParameters("ProjNumber", journalEntryHelperEntitity.EntriesList.ElementAt(i).ProjNumber.ToString());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                else
                {
                    // Once any line lacks a project number, IsProjNotAllocAll becomes true.
                    // Nothing in this method sets it back to false, so later lines cannot clear
                    // it.
                    if (journalEntryHelperEntitity.IsProjNotAllocAll == false)
                    {
                        journalEntryHelperEntitity.IsProjNotAllocAll = true;
                    }
                }
                // These calls come after this line's detail, applied and project rows. They
                // receive the line index and the flags computed above, so they work from the same
                // decisions about signed amounts and currency. GL lines call neither.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.ToString() == "AP")
                {
                    SaveVendorTrans(journalEntryHelperEntitity, i, foreigncurrency,validtransaction,selectedDepartment);
                }
                else if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.ToString() == "AR")
                {
                    SaveCustomerTrans(journalEntryHelperEntitity, i, foreigncurrency, validtransaction, selectedDepartment);
                }

            }
        }

    }
}
