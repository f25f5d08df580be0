/*
 * Records sales and purchase tax for a general journal in two matching methods, one for AR and one
 * for AP. Each takes the next tax id as one above the largest lngTaxID in tblTax and writes a
 * header through the TaxInsert procedure. It then walks EntriesList and writes one TaxDTInsertData
 * row, keyed to that id, for each tax detail line of each qualifying GL entry. The AR method picks
 * TaxType 2 and sends the sales type, the AP method picks TaxType 1 and sends the purchase type,
 * and their debit and credit sign rules are reversed. Both share _dBContext, setting the procedure
 * name and a new parameter list before each call and saving after each.
 */
using System;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.Inventory;
using Palladium.Model;
using NorreLio.Obberen.Common.Tax;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common;
using System.Data.Entity;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// Writes the sales-tax records for a general journal: one tblTax header carrying the
        /// passed totals, then one detail row per tax detail line of every GL entry whose TaxType
        /// is 2. The three totals are stored as given, converted at ExchangeValue in the home
        /// fields of a foreign journal; nothing here checks them against the detail rows.
        /// </summary>
        private void SaveTaxForGL_AR(JournalEntryHelperEntity journalEntryHelperEntitity,
            decimal totalGLAPSubTaxAmt, decimal totalGLAPTaxAmt, decimal totalGLAPTotTaxAmt)
        {
            long lngTaxNo;
            // The empty case is settled first because Max over an empty table has no value for a
            // non-nullable long and would fail. An empty table starts at 1; otherwise the id is
            // the highest existing one plus one, so ids 3 and 9 give 10.
            if (_dBContext.Repository<tblTax>().Table().Count() == 0)
            {
                lngTaxNo = 1;
            }
            else
            {
                lngTaxNo = (from t in _dBContext.Repository<tblTax>().Table() select t.lngTaxID).Max();
                lngTaxNo++;
            }
            // _dBContext is shared by every insert here, so each procedure call first names its
            // procedure and recreates the parameter list, and only then are that row's parameters
            // added.
            _dBContext.ProcedureName = "TaxInsert";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("TaxID", lngTaxNo);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            // InvOrPayID and DocNumber both receive DocumentNumber, and VendCustName receives the
            // journal's CommentText.
            _dBContext.AddParameters("InvOrPayID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("JournalID", journalEntryHelperEntitity.JournalID);
            _dBContext.AddParameters("VendCustName", journalEntryHelperEntitity.CommentText);
            _dBContext.AddParameters("DocNumber", journalEntryHelperEntitity.DocumentNumber);
            // A journal counts as foreign only when multicurrency is on and the selected code
            // differs from the home code, ignoring case, so "usd" against "USD" is treated as
            // home. With multicurrency off, every journal is treated as home whatever currency is
            // selected.
            var isForeignGL = SystemVariables.PL_MulticurrencyEnabled &&
                string.Compare(journalEntryHelperEntitity.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode,
                               true) != 0;
            // Only foreign totals are converted and rounded to two places, with Math.Round's
            // default round-half-to-even. For example, a subtotal of 250.00 at ExchangeValue
            // 1.3333 gives 333.325, stored as 333.32. Home totals pass through unrounded.
            _dBContext.AddParameters("Amount", isForeignGL ? Math.Round(totalGLAPSubTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPSubTaxAmt);
            _dBContext.AddParameters("VAT", isForeignGL ? Math.Round(totalGLAPTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPTaxAmt);
            _dBContext.AddParameters("Total", isForeignGL ? Math.Round(totalGLAPTotTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPTotTaxAmt);
            _dBContext.AddParameters("Module", modTxFunctions.PL_TaxModule.PL_TxGeneralJournal);
            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.PL_TxSales);
            // For a home journal the foreign amount fields are zero and Exchange is 1, so the home
            // fields above carry the only amounts.
            if (!isForeignGL)
            {
                _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                _dBContext.AddParameters("IsForeign", false);
                _dBContext.AddParameters("AmountF", 0);
                _dBContext.AddParameters("VATF", 0);
                _dBContext.AddParameters("TotalF", 0);
                _dBContext.AddParameters("Exchange", 1);
            }
            else
            {
                // Foreign journals keep the unconverted totals in the foreign fields; the home
                // fields above hold them converted at ExchangeValue, as the detail rows below do.
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("AmountF", totalGLAPSubTaxAmt);
                _dBContext.AddParameters("VATF", totalGLAPTaxAmt);
                _dBContext.AddParameters("TotalF", totalGLAPTotTaxAmt);
                _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.ExchangeValue);
            }
            // The header is sent with no department.
            _dBContext.AddParameters("Dept", DBNull.Value);
            // The header is executed and saved before any detail row, and every detail row below
            // reuses lngTaxNo to point at it.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            // LineNo receives i, the entry's position in EntriesList, and not a count of written
            // rows. If only entries 0 and 3 qualify, their rows carry LineNo 0 and 3.
            for (var i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
            {
                // An entry qualifies when SelectedModule contains "GL", its TaxType converts to 2
                // and it has a TaxObj. Because && stops at the first false test, the cast below
                // runs only on a non-null TaxObj.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL") && Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType) == 2 && journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null)
                {
                    // The cast throws InvalidCastException if TaxObj holds anything other than a
                    // clTaxLine.
                    var taxObj = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;

                    // DefinitionName, Status, Rate and Refundable come from detail line j. The
                    // amounts below depend only on entry i, so every row written for one entry
                    // carries the same SubTax and TaxAmount.
                    for (var j = 0; j <= taxObj.Count - 1; j++)
                    {
                        _dBContext.ProcedureName = "TaxDTInsertData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("TaxID", lngTaxNo);
                        _dBContext.AddParameters("LineNo", i);
                        _dBContext.AddParameters("TaxCode", journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode);
                        _dBContext.AddParameters("DefinitionName", taxObj.get_DetailLine(j).DefinitionName);
                        _dBContext.AddParameters("Status", taxObj.get_DetailLine(j).Status);
                        _dBContext.AddParameters("Rate", taxObj.get_DetailLine(j).Rate);
                        _dBContext.AddParameters("Refundable", taxObj.get_DetailLine(j).Refundable);
                        _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.PL_TxSales);
                        decimal decSubTotalAmt = 0;
                        decimal decTaxAmt = 0;
                        // The sign depends on the side of the entry and on whether AccClass is 15.
                        // With LineTotInc 113 and LineTaxAmt 13, a debit to a class 15 account
                        // gives SubTax -100 and TaxAmount -13, and a debit to any other class
                        // gives +100 and +13.
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0)
                        {
                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccClass) == 15)
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                            else
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                        }
                        else
                        {
                            // A zero DebitValue is taken as the credit side, where the signs are
                            // the reverse of the debit case. With 113 and 13, a class 15 credit
                            // gives +100 and +13, and any other class gives -100 and -13.
                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccClass) == 15)
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                            else
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                        }
                        // This is the same test as isForeignGL, so the detail rows always agree
                        // with the header on home or foreign.
                        if (!SystemVariables.PL_MulticurrencyEnabled ||
                            string.Compare(journalEntryHelperEntitity.SelectedCurrencyCode,
                                           SystemVariables.PL_HomeCurrencyCode, true) == 0)
                        {
                            _dBContext.AddParameters("SubTax", decSubTotalAmt);
                            _dBContext.AddParameters("TaxAmount", decTaxAmt);
                            // Home rows always get zero for TotalOthTax and for all three foreign
                            // fields.
                            _dBContext.AddParameters("TotalOthTax", 0);
                            _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                            _dBContext.AddParameters("IsForeign", false);
                            _dBContext.AddParameters("SubTaxF", 0);
                            _dBContext.AddParameters("TaxAmountF", 0);
                            _dBContext.AddParameters("TotalOthTaxF", 0);
                        }
                        else
                        {
                            // Each foreign amount is converted and then rounded on its own. SubTax
                            // -100 and tax -13 at ExchangeValue 0.75 become -75.00 and -9.75 in
                            // the home fields, while SubTaxF and TaxAmountF keep -100 and -13.
                            var decSubTotalHomeAmt = decSubTotalAmt * journalEntryHelperEntitity.ExchangeValue;
                            decSubTotalHomeAmt = Math.Round(decSubTotalHomeAmt, 2);
                            var decTaxHomeAmt = decTaxAmt * journalEntryHelperEntitity.ExchangeValue;
                            decTaxHomeAmt = Math.Round(decTaxHomeAmt, 2);
                            _dBContext.AddParameters("SubTax", decSubTotalHomeAmt);
                            _dBContext.AddParameters("TaxAmount", decTaxHomeAmt);
                            _dBContext.AddParameters("TotalOthTax", 0);
                            _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                            _dBContext.AddParameters("IsForeign", true);
                            _dBContext.AddParameters("SubTaxF", decSubTotalAmt);
                            _dBContext.AddParameters("TaxAmountF", decTaxAmt);
                            _dBContext.AddParameters("TotalOthTaxF", 0);
                        }
                        // Each detail row is executed and saved individually, one call per tax
                        // detail line.
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Writes the purchase-tax records for a general journal in the same way as
        /// SaveTaxForGL_AR: one TaxInsert header holding the passed totals, converted for a foreign
        /// journal, then one TaxDTInsertData row per tax detail line. It differs in three ways: it
        /// selects entries whose TaxType is 1, it sends the purchase tax type, and its signs run
        /// opposite to the sales method on both debit and credit.
        /// </summary>
        private void SaveTaxForGL_AP(JournalEntryHelperEntity journalEntryHelperEntitity,
            decimal totalGLAPSubTaxAmt, decimal totalGLAPTaxAmt, decimal totalGLAPTotTaxAmt)
        {
            long lngTaxNo;
            // The id is read from the same tblTax table as the sales method, so sales and purchase
            // headers share one numbering sequence.
            if (_dBContext.Repository<tblTax>().Table().Count() == 0)
            {
                lngTaxNo = 1;
            }
            else
            {
                lngTaxNo = (from t in _dBContext.Repository<tblTax>().Table() select t.lngTaxID).Max();
                lngTaxNo++;
            }
            _dBContext.ProcedureName = "TaxInsert";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("TaxID", lngTaxNo);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            _dBContext.AddParameters("InvOrPayID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("JournalID", journalEntryHelperEntitity.JournalID);
            _dBContext.AddParameters("VendCustName", journalEntryHelperEntitity.CommentText);
            _dBContext.AddParameters("DocNumber", journalEntryHelperEntitity.DocumentNumber);
            var isForeignGL = SystemVariables.PL_MulticurrencyEnabled &&
                string.Compare(journalEntryHelperEntitity.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode,
                               true) != 0;
            // As in the sales header, only foreign totals are converted and rounded half-to-even,
            // for example 250.00 at 1.3333 becoming 333.32.
            _dBContext.AddParameters("Amount", isForeignGL ? Math.Round(totalGLAPSubTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPSubTaxAmt);
            _dBContext.AddParameters("VAT", isForeignGL ? Math.Round(totalGLAPTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPTaxAmt);
            _dBContext.AddParameters("Total", isForeignGL ? Math.Round(totalGLAPTotTaxAmt * journalEntryHelperEntitity.ExchangeValue, 2) : totalGLAPTotTaxAmt);
            _dBContext.AddParameters("Module", modTxFunctions.PL_TaxModule.PL_TxGeneralJournal);
            // Both the header and every detail row here carry the purchase type, where the sales
            // method sends the sales type.
            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.PL_TxPurchase);
            if (!isForeignGL)
            {
                _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                _dBContext.AddParameters("IsForeign", false);
                _dBContext.AddParameters("AmountF", 0);
                _dBContext.AddParameters("VATF", 0);
                _dBContext.AddParameters("TotalF", 0);
                _dBContext.AddParameters("Exchange", 1);
            }
            else
            {
                // The foreign header keeps the unconverted totals and the exchange value next to
                // the converted home fields.
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("AmountF", totalGLAPSubTaxAmt);
                _dBContext.AddParameters("VATF", totalGLAPTaxAmt);
                _dBContext.AddParameters("TotalF", totalGLAPTotTaxAmt);
                _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.ExchangeValue);
            }
            _dBContext.AddParameters("Dept", DBNull.Value);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();

            for (var i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
            {
                // The filter matches the sales method except that TaxType must convert to 1.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("GL") && Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxType) == 1 && journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null)
                {
                    var taxObj = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;

                    for (var j = 0; j <= taxObj.Count - 1; j++)
                    {
                        _dBContext.ProcedureName = "TaxDTInsertData";
                        _dBContext.CreateParameters();
                        // The rows point at the header just saved, and LineNo is again the entry's
                        // position in EntriesList.
                        _dBContext.AddParameters("TaxID", lngTaxNo);
                        _dBContext.AddParameters("LineNo", i);
                        _dBContext.AddParameters("TaxCode", journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode);
                        _dBContext.AddParameters("DefinitionName", taxObj.get_DetailLine(j).DefinitionName);
                        _dBContext.AddParameters("Status", taxObj.get_DetailLine(j).Status);
                        _dBContext.AddParameters("Rate", taxObj.get_DetailLine(j).Rate);
                        _dBContext.AddParameters("Refundable", taxObj.get_DetailLine(j).Refundable);
                        _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.PL_TxPurchase);
                        decimal decSubTotalAmt = 0;
                        decimal decTaxAmt = 0;
                        // On the debit side the signs are opposite to the sales method. With
                        // LineTotInc 113 and LineTaxAmt 13, a class 15 debit gives +100 and +13,
                        // and any other class gives -100 and -13.
                        if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0)
                        {
                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccClass) == 15)
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                            else
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                        }
                        else
                        {
                            // Credit side, also opposite to the sales method: a class 15 credit
                            // gives -100 and -13, and any other class gives +100 and +13.
                            if (Convert.ToInt32(journalEntryHelperEntitity.EntriesList.ElementAt(i).AccClass) == 15)
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                            else
                            {
                                decSubTotalAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotInc - journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                                decTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                        }
                        // This repeats the header's foreign test, so detail rows and header agree
                        // on which fields hold the amounts.
                        if (!SystemVariables.PL_MulticurrencyEnabled ||
                            string.Compare(journalEntryHelperEntitity.SelectedCurrencyCode,
                                           SystemVariables.PL_HomeCurrencyCode, true) == 0)
                        {
                            _dBContext.AddParameters("SubTax", decSubTotalAmt);
                            _dBContext.AddParameters("TaxAmount", decTaxAmt);
                            _dBContext.AddParameters("TotalOthTax", 0);
                            _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                            _dBContext.AddParameters("IsForeign", false);
                            _dBContext.AddParameters("SubTaxF", 0);
                            _dBContext.AddParameters("TaxAmountF", 0);
                            _dBContext.AddParameters("TotalOthTaxF", 0);
                        }
                        else
                        {
                            // Conversion works as in the sales method, with each amount multiplied
                            // by ExchangeValue and rounded to two places on its own.
                            var decSubTotalHomeAmt = decSubTotalAmt * journalEntryHelperEntitity.ExchangeValue;
                            decSubTotalHomeAmt = Math.Round(decSubTotalHomeAmt, 2);
                            var decTaxHomeAmt = decTaxAmt * journalEntryHelperEntitity.ExchangeValue;
                            decTaxHomeAmt = Math.Round(decTaxHomeAmt, 2);
                            _dBContext.AddParameters("SubTax", decSubTotalHomeAmt);
                            _dBContext.AddParameters("TaxAmount", decTaxHomeAmt);
                            _dBContext.AddParameters("TotalOthTax", 0);
                            _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                            _dBContext.AddParameters("IsForeign", true);
                            _dBContext.AddParameters("SubTaxF", decSubTotalAmt);
                            _dBContext.AddParameters("TaxAmountF", decTaxAmt);
                            _dBContext.AddParameters("TotalOthTaxF", 0);
                        }
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
        }
    }
}
