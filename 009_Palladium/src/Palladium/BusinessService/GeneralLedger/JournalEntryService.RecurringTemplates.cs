/*
 * Saves recurring journal entry templates and reads tax definitions, using one shared
 * stored-procedure context for every call. Each database call follows the same order on
 * _dBContext: set ProcedureName, call CreateParameters, add named parameters, then execute.
 * Because every call reconfigures that same context, calls must not overlap on one service
 * instance. SaveRecord replaces a template by name inside one TransactionScope: it deletes the
 * stored template, inserts its header, drops lines that have no account, and then inserts each
 * remaining line. For each line it picks a currency, an exchange rate and home and foreign debit
 * and credit amounts, based on the multicurrency settings and the line's module.
 */
using Palladium.Common.Settings;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Tax;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger
{
	public partial class JournalEntryService:BaseService
    {
        #region Tax definitions

        /// <summary>
        /// Returns the first tax definition row for the given AP and AR module values and GL contra
        /// account, or the type's default (null for a class) when the procedure returns no rows.
        /// </summary>
        public TaxDefEntity GetTaxDefData(int ModAP, int ModAR, string GLNum)
        {
            try
            {
                // The procedure name is set before CreateParameters, so that the parameters added
                // next belong to this call on the shared context.
                _dBContext.ProcedureName = "GetTaxDefData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQModuleAP", ModAP);
                _dBContext.AddParameters("SQModuleAR", ModAR);
                _dBContext.AddParameters("SQGLContrAccount", GLNum);

                // FirstOrDefault discards any extra rows, so only the first row the procedure
                // returns is used.
                return _dBContext.ExecWithStoreProcedure<TaxDefEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();                
            }
            catch (Exception ex)
            {
                // Any exception is thrown again to the caller; nothing is logged or wrapped here.
                throw ex;
            }
        }
        /// <summary>
        /// Lists the extended tax code rows for a tax definition, passing the Included flag through
        /// to the procedure unchanged.
        /// </summary>
        public IEnumerable<TaxCodeExtEntity> GetTaxCodeExtDataList(string TaxDef, bool Included)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxCodeExtDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQTaxDef", TaxDef);
                _dBContext.AddParameters("Included", Included);

                // ToList enumerates the result here, before another call can reuse and reconfigure
                // the shared context.
                return _dBContext.ExecWithStoreProcedure<TaxCodeExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region Save
        // exchangeValue is used for foreign currency revaluation 
        public string SaveRecord(string name, string commentText, string currencyCode, bool isPosted, ObservableCollection<JournalEntryEntity> entriesList, bool isRevaluationClicked, decimal exchangeValue)
        {
            // Returns "done" only when every step succeeds; any failure is thrown to the caller
            // instead of returning a value.
            try
            {
                string result = string.Empty;
                // Everything below runs in one TransactionScope, so the delete, the header insert
                // and all line inserts are committed together or not at all. If an exception
                // leaves the block before Complete, the scope is disposed without being completed.
                using (TransactionScope Ts = new TransactionScope())
                {
                    // Any stored template with this name is deleted first, so saving under an
                    // existing name replaces it rather than adding a second copy.
                    _dBContext.ProcedureName = "DeleteJournalEntryDocRE";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("REName", name);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                   _dBContext.Save();

                    _dBContext.ProcedureName = "InsertJournalEntryDocRE";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", name);
                    _dBContext.AddParameters("Comment", commentText);
                    // The header uses the home currency when multicurrency is off or when the
                    // document currency matches the home code. The match ignores case, so "usd"
                    // against a home code of "USD" also stores the home code.
                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0)
                    {
                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    }
                    else
                    {
                        _dBContext.AddParameters("Currency", currencyCode);
                    }
                    _dBContext.AddParameters("IsPosted", isPosted);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // This removes lines from the caller's collection itself, so the caller sees
                    // the pruned list afterwards. Because the collection is an
                    // ObservableCollection, each RemoveAt also raises a change notification.
                    if (entriesList != null && entriesList.Count > 0)
                    {
                        for (int i = 0; i <= entriesList.Count - 1; i++)
                        {
                            if (entriesList.ElementAt(i).Account == null || entriesList.ElementAt(i).Account.ToString().Length == 0)
                            {
                                entriesList.RemoveAt(i);
                                // Stepping i back re-checks the element that moved into slot i.
                                // For lines [A, blank, blank, B], removing slot 1 moves the second
                                // blank into slot 1, and it is then removed on the next pass.
                                i--;
                            }
                        }
                    }

                    if (entriesList != null && entriesList.Count > 0)
                    {
                        // Lines are inserted in their current order after pruning, and each insert
                        // is executed and saved before the next line is built.
                        for (int i = 0; i < entriesList.Count; i++)
                        {
                            _dBContext.ProcedureName = "InsertJournalEntryDocREDT";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("Name", name);

                            // Check whether debit and credit are 0 and a local amount exists - if that is the case the local amount will be used
                            bool localAmountOnly = false;
                            // Set below when the line is treated as foreign currency; it chooses
                            // between the home-currency and foreign-currency parameter blocks
                            // further down.
                            bool lForeigBool = false;
                            string lComment = "";

                            // A line counts as local-amount-only when it has no debit and no
                            // credit but does have a local amount. For example, debit 0, credit 0
                            // and local -150 sets the flag.
                            if (Convert.ToDecimal(entriesList[i].DebitValue) == 0 && Convert.ToDecimal(entriesList[i].CreditValue) == 0 && Convert.ToDecimal(entriesList[i].LocalAmount) != 0)
                                localAmountOnly = true;

                            // Decide whether the line is in foreign currency
                            if (entriesList[i].SelectedModule.Contains("GL"))
                            {
                                // GL lines are foreign whenever multicurrency is on and the
                                // document currency differs from home. AP and AR lines must also
                                // carry their own Currency.
                                if (SystemVariables.PL_MulticurrencyEnabled && string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) != 0)
                                    lForeigBool = true;
                            }
                            else if (entriesList[i].Currency != null && SystemVariables.PL_MulticurrencyEnabled && string.Compare(currencyCode, SystemVariables.PL_HomeCurrencyCode, true) != 0)
                                lForeigBool = true;

                            // The switch matches the module exactly, while the foreign check above
                            // uses Contains. Any module other than AP, AR or GL adds neither
                            // Module nor GEDept.
                            switch (entriesList[i].SelectedModule)
                            {
                                case "AP":
                                    _dBContext.AddParameters("Module", (int)mEntEnums.PL_JournalEntryModules.AP_Module);
                                    _dBContext.AddParameters("GEDept", DBNull.Value);
                                    break;
                                case "AR":
                                    _dBContext.AddParameters("Module", (int)mEntEnums.PL_JournalEntryModules.AR_Module);
                                    _dBContext.AddParameters("GEDept", DBNull.Value);
                                    break;
                                case "GL":
                                    _dBContext.AddParameters("Module", (int)mEntEnums.PL_JournalEntryModules.GL_Module);
                                    // A department number of 0 is stored as NULL rather than 0.
                                    if (mSysFunctions.GetDepartmentNumber(entriesList[i].Account) == 0)
                                        _dBContext.AddParameters("GEDept", DBNull.Value);
                                    else
                                        _dBContext.AddParameters("GEDept", mSysFunctions.GetDepartmentNumber(entriesList[i].Account));

                                    break;
                                default:
                                    break;
                            }

                            _dBContext.AddParameters("CuVeGeID", mSysFunctions.GetAccountNumber(entriesList[i].Account));
                            // A line with no description is saved with the text "temp".
                            _dBContext.AddParameters("CuVeGeDesc", entriesList[i].Description ?? "temp");
                            
                            if (entriesList[i].LineReference == null)
                            {
                                // A missing line reference is stored as an empty string rather
                                // than NULL.
                                _dBContext.AddParameters("LineReference", "");
                            }
                            else
                            {
                                _dBContext.AddParameters("LineReference", entriesList[i].LineReference);
                            }

                            if (entriesList[i].LineComment != null)
                            {
                                lComment = entriesList[i].LineComment;                            
                            }

                            // lComment starts as an empty string and is only replaced when a line
                            // comment exists, so a line with no comment sends an empty string.
                            _dBContext.AddParameters("LineComment", lComment ?? (Object)DBNull.Value);

                            // Without a contra account, the GL number, department and description
                            // of the contra side are all NULL.
                            if (entriesList[i].GLContaAccount == null)
                            {
                                _dBContext.AddParameters("GLNumber", DBNull.Value);
                                _dBContext.AddParameters("Dept", DBNull.Value);
                                _dBContext.AddParameters("Desc", DBNull.Value);
                            }
                            else
                            {
                                _dBContext.AddParameters("GLNumber", mSysFunctions.GetAccountNumber(entriesList[i].GLContaAccount.ToString()));
                                // As for the line account, a contra department of 0 is sent as
                                // NULL.
                                if (mSysFunctions.GetDepartmentNumber(entriesList[i].GLContaAccount) == 0)
                                    _dBContext.AddParameters("Dept", DBNull.Value);
                                else
                                    _dBContext.AddParameters("Dept", mSysFunctions.GetDepartmentNumber(entriesList[i].GLContaAccount));

                                _dBContext.AddParameters("Desc", entriesList[i].GLContraDescription);
                            }

                            _dBContext.AddParameters("TaxType", Convert.ToInt32(entriesList[i].TaxType));

                            // A line with no tax code sends zero totals, a NULL tax code and an
                            // empty byte array for the tax object. In that case any totals on the
                            // line are ignored.
                            if (entriesList[i].TaxCode == null)
                            {
                                _dBContext.AddParameters("LineTotExc", 0);
                                _dBContext.AddParameters("LineTaxAmt", 0);
                                _dBContext.AddParameters("LineTotInc", 0);
                                _dBContext.AddParameters("TaxCode", DBNull.Value);
                                _dBContext.AddParameters("TaxObj", new byte[0]);
                            }
                            else
                            {
                                _dBContext.AddParameters("LineTotExc", Convert.ToDecimal(entriesList[i].LineTotExc));
                                _dBContext.AddParameters("LineTaxAmt", Convert.ToDecimal(entriesList[i].LineTaxAmt));
                                _dBContext.AddParameters("LineTotInc", Convert.ToDecimal(entriesList[i].LineTotInc));
                                _dBContext.AddParameters("TaxCode", entriesList[i].TaxCode);
                                // Serialize the tax line object
                                clTaxLine lTL = (clTaxLine)entriesList[i].TaxObj;
                                // TaxObj is cast to clTaxLine before serialization, so the cast
                                // throws if TaxObj holds a different type.
                                _dBContext.AddParameters("TaxObj", modTxFunctions.TaxObjectSerialize(lTL));
                            }

                            // An empty formula is stored as NULL, the same as a missing one.
                            if (entriesList[i].Formula == null || entriesList[i].Formula == "")
                            {
                                _dBContext.AddParameters("Formula", DBNull.Value);
                            }
                            else
                            {
                                _dBContext.AddParameters("Formula", entriesList[i].Formula);
                            }
							
                            if (!lForeigBool) // Local amounts only are saved in home currency
                            {
                                // When revaluation is on, a home-currency line takes its currency
                                // from AccountClassContra, unless that value is empty or "-1". In
                                // either of those cases the line is saved in home currency with an
                                // exchange rate of 1.
                                if (isRevaluationClicked)
                                {
                                    if (!string.IsNullOrEmpty(entriesList[i].AccountClassContra.ToString()))
                                    {
                                        if (entriesList[i].AccountClassContra.ToString() != "-1")
                                        {
                                            //Foreigh account balance ok
                                            _dBContext.AddParameters("Currency", entriesList[i].AccountClassContra.ToString());
                                            _dBContext.AddParameters("IsForeignAcct", true);
                                            // In this case the line's own ExchangeValue is used,
                                            // not the exchangeValue argument passed to the method.
                                            _dBContext.AddParameters("Exchange", Convert.ToDecimal(entriesList[i].ExchangeValue));
                                        }
                                        else
                                        {
                                            //Home currency balance ok since account classContra is -1 so no foreign currency used
                                            _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                            _dBContext.AddParameters("IsForeignAcct", false);
                                            _dBContext.AddParameters("Exchange", 1);
                                        }
                                    }
                                    else
                                    {
                                        //Home currency balance ok - No foriegn used as the account get currency from accountclasscontra is Empty
                                        _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                        _dBContext.AddParameters("IsForeignAcct", false);
                                        _dBContext.AddParameters("Exchange", 1);
                                    }
                                }
                                else
                                {
                                    //Home currency balance ok
                                    _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                    _dBContext.AddParameters("IsForeignAcct", false);
                                    _dBContext.AddParameters("Exchange", 1);
                                }

                                // Home-currency lines never carry foreign amounts, so DebitsF and
                                // CreditsF are always 0 here.
                                _dBContext.AddParameters("DebitsF", 0);
                                _dBContext.AddParameters("CreditsF", 0);

                                #region Debits and credits, using the local amount when both are zero
                                // For GL lines with only a local amount, the sign of that amount
                                // picks the side. Local 200 becomes Debits 200 and Credits 0;
                                // local -150 becomes Debits 0 and Credits 150.
                                if (entriesList[i].SelectedModule == "GL")
                                {
                                    if (Convert.ToDecimal(entriesList[i].DebitValue) == 0 && Convert.ToDecimal(entriesList[i].CreditValue) == 0 &&
                                        Convert.ToDecimal(entriesList[i].LocalAmount) != 0)
                                    {
                                        if (localAmountOnly == true)
                                        {
                                            if (Convert.ToDecimal(Convert.ToDecimal(entriesList[i].LocalAmount)) > 0)
                                            {
                                                _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].LocalAmount));
                                                _dBContext.AddParameters("Credits", 0);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("Debits", 0);
                                                // The amount is negated so the credit is stored as a
                                                // positive value.
                                                _dBContext.AddParameters("Credits", (Convert.ToDecimal(entriesList[i].LocalAmount) * -1));
                                            }
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].DebitValue));
                                            _dBContext.AddParameters("Credits", Convert.ToDecimal(entriesList[i].CreditValue));
                                        }
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].DebitValue));
                                        _dBContext.AddParameters("Credits", Convert.ToDecimal(entriesList[i].CreditValue));
                                    }
                                }
                                else
                                {
                                    // AP and AR home-currency lines store debit and credit exactly
                                    // as entered and ignore the local amount.
                                    _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].DebitValue));
                                    _dBContext.AddParameters("Credits", Convert.ToDecimal(entriesList[i].CreditValue));
                                }
                                #endregion
                            }
                            else
                            {
                                #region Foreign currency amounts
                                //Foreigh account balance ok           
                                if (entriesList[i].SelectedModule == "GL")
                                {
                                    //for Gl 
                                    _dBContext.AddParameters("Currency", currencyCode);
                                    // For GL lines the exchange rate stored is the method's
                                    // exchangeValue argument. The home amounts below, however, are
                                    // converted with the line's own ExchangeValue.
                                    _dBContext.AddParameters("Exchange", exchangeValue);                                    
                                    // DebitsF and CreditsF keep the amounts as entered in the
                                    // foreign currency.
                                    _dBContext.AddParameters("DebitsF", (Convert.ToDecimal(entriesList[i].DebitValue)));
                                    _dBContext.AddParameters("CreditsF", (Convert.ToDecimal(entriesList[i].CreditValue)));

                                    // Home amounts are the foreign amounts times the line rate,
                                    // rounded to 2 decimals using Math.Round's default
                                    // round-half-to-even. For example, debit 250 at a rate of
                                    // 1.23456 gives 308.64.
                                    decimal dv = (Convert.ToDecimal(entriesList[i].DebitValue) * Convert.ToDecimal(entriesList[i].ExchangeValue));                                    
                                    dv = Math.Round(dv, 2);
                                    decimal cv = (Convert.ToDecimal(entriesList[i].CreditValue) * Convert.ToDecimal(entriesList[i].ExchangeValue));
                                    cv = Math.Round(cv, 2);
                                    _dBContext.AddParameters("Debits", dv);
                                    _dBContext.AddParameters("Credits", cv);

                                    // When only a local amount is given, the converted debit and
                                    // credit are both 0. Debits or Credits are then also added
                                    // from the local amount's sign, the same way as for
                                    // home-currency lines.
                                    if(Convert.ToDecimal(entriesList[i].DebitValue) == 0 && Convert.ToDecimal(entriesList[i].CreditValue) == 0 &&
                                        Convert.ToDecimal(entriesList[i].LocalAmount) != 0)
                                    {
                                        if (localAmountOnly == true)
                                        {
                                            if (Convert.ToDecimal(Convert.ToDecimal(entriesList[i].LocalAmount)) > 0)
                                            {
                                                _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].LocalAmount));
                                                _dBContext.AddParameters("Credits", 0);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("Debits", 0);
                                                _dBContext.AddParameters("Credits", (Convert.ToDecimal(entriesList[i].LocalAmount) * -1));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    //not Gl
                                    _dBContext.AddParameters("Currency", entriesList[i].Currency);
                                    // AP and AR foreign lines take both currency and exchange rate
                                    // from the line itself, not from the document.
                                    _dBContext.AddParameters("Exchange", Convert.ToDecimal(entriesList[i].ExchangeValue));                                    
                                    
                                    // A local-only AP or AR line splits the local amount by its
                                    // sign, the same way as GL lines.
                                    if(Convert.ToDecimal(entriesList[i].DebitValue) == 0 && Convert.ToDecimal(entriesList[i].CreditValue) == 0 &&
                                        Convert.ToDecimal(entriesList[i].LocalAmount) != 0)
                                    {
                                        if (Convert.ToDecimal(entriesList[i].LocalAmount) > 0)
                                        {
                                            _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].LocalAmount));
                                            _dBContext.AddParameters("Credits", 0);
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("Debits", 0);
                                            _dBContext.AddParameters("Credits", (Convert.ToDecimal(entriesList[i].LocalAmount) * -1));
                                        }
                                    }
                                    else if (entriesList[i].DebitValue != 0)
                                    {
                                        // When a debit is entered, the home debit is the line's
                                        // LocalAmount rather than a converted value. For example,
                                        // debit 100 with local 130 stores Debits 130 and DebitsF
                                        // 100.
                                        _dBContext.AddParameters("Debits", Convert.ToDecimal(entriesList[i].LocalAmount));
                                        _dBContext.AddParameters("Credits", 0);
                                    }
                                    else
                                    {
                                        _dBContext.AddParameters("Debits", 0);
                                        // When no debit is entered, LocalAmount goes to the credit
                                        // side as it is, without being negated.
                                        _dBContext.AddParameters("Credits", Convert.ToDecimal(entriesList[i].LocalAmount));
                                    }

                                    // Foreign amounts for AP and AR lines are the entered debit
                                    // and credit, added after the home amounts.
                                    _dBContext.AddParameters("DebitsF", Convert.ToDecimal(entriesList[i].DebitValue));
                                    _dBContext.AddParameters("CreditsF", Convert.ToDecimal(entriesList[i].CreditValue));
                                }
                                // Both foreign branches, GL and AP/AR, mark the line as a foreign
                                // account here.
                                _dBContext.AddParameters("IsForeignAcct", true);
                                #endregion
                            }

                            _dBContext.AddParameters("IsVerified", Convert.ToBoolean(entriesList[i].IsVerified));
                            // LineNo is the zero-based index after pruning, so numbers run without
                            // gaps. Four lines with one blank removed are saved as 0, 1 and 2.
                            _dBContext.AddParameters("LineNo", i);
                            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            // Save runs after every procedure call, including each line insert,
                            // all inside the same transaction scope.
                            _dBContext.Save();
                        }
                    }
                    // Complete is called only after every line has been inserted, so an exception
                    // in any earlier step leaves the scope uncompleted.
                    Ts.Complete();
                    result = "done";
                }
                return result;
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including a failed transaction, reach the caller here
                // and no result string is returned.
                throw ex;
            }
        }
        #endregion
    }   
}
