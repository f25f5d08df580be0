/*
 * Builds padded journal-entry document numbers, reads form numbers and department ids, inserts
 * approval-pending rows, and writes tax records for AP and AR journal entries. SaveTaxForAP and
 * SaveTaxForAR share one pattern: they take the next tax id as the table maximum plus one, insert
 * a header row through the TaxInsert procedure, then walk the entry lines and insert one
 * TaxDTInsertData row per tax detail line under that same id. All database work goes through the
 * shared _dBContext, where each call is set up in order: ProcedureName, CreateParameters,
 * AddParameters, then ExecuteWithStoreProcedure with the collected Parameters array and Save. The
 * AP and AR methods differ in module filter, module and type codes, and the sign given to debit
 * and credit lines.
 */
using System;
using System.Linq;
using System.Transactions;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// Adds addIncrement, then left-pads the number with zeros to nine characters and prefixes
        /// "JE-". For example, jeNumber 42 with addIncrement 1 gives 43, which has length 2, so
        /// seven zeros are added, giving "JE-000000043".
        /// </summary>
        private string GetNextDocNumber(long jeNumber, long addIncrement = 0)
        {
            // The increment is applied before the length is measured, so 999999999 plus 1 has ten
            // digits and gets no zeros.
            jeNumber = jeNumber + addIncrement;

            // When the number already has nine or more characters, zerosToAdd is zero or negative,
            // the loop body never runs, and the number is used unpadded and untruncated.
            var zerosToAdd = (9 - jeNumber.ToString().Length); var numWithZeros = "";

            for (var i = 0; i < zerosToAdd; i++)
            {
                numWithZeros = numWithZeros + "0";
            }

            return "JE-" + numWithZeros + jeNumber;
        }

        #region GetNextDocNumbersJournals


        /// <summary>
        /// GetNextDocNumbersJournals
        /// </summary>
        public LastIDEntity GetNextDocNumbersJournals()
        {
            // Runs the GetAllFormNumbers procedure and returns its first row mapped to
            // LastIDEntity, or null when it returns no rows.
            try
            {
                using (var scope = new TransactionScope())
                {
                    var data =
                        _dBContext.ExecWithStoreProcedure<LastIDEntity>("GetAllFormNumbers").FirstOrDefault();
                    _dBContext.Save();
                    // Complete is reached only after the read and Save succeed. If an exception is
                    // thrown earlier, disposing the scope without Complete rolls the transaction
                    // back before the catch rethrows.
                    scope.Complete();
                    return data;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion


        #region GetPurchaseInvoiceDepartment


        /// <summary>
        /// GetPurchaseInvoiceDepartment
        /// </summary>
        public int? GetPurchaseInvoiceDepartment(string docNumber)
        {
            // Matches the purchase invoice on strInvPDocID and returns its intDept. When no
            // invoice matches, FirstOrDefault yields the default value instead of throwing.
            return _dBContext.Repository<tblInvoiceDocP>().Table()
                .Where(x => x.strInvPDocID == docNumber).Select(x => x.intDept).FirstOrDefault();
        }
        #endregion


        #region GetVendorDepartment


        /// <summary>
        /// GetVendorDepartment
        /// </summary>
        public int? GetVendorDepartment(string vendorNumber)
        {
            // The vendorNumber argument is compared against the strVendName column. The first
            // matching vendor's intDept is returned, or the default value when none match.
            return _dBContext.Repository<tblVendor>().Table()
                .Where(x => x.strVendName == vendorNumber).Select(x => x.intDept).FirstOrDefault();
        }
        #endregion


        #region SaveTaxForAP


        /// <summary>
        /// SaveTaxForAP
        /// </summary>
        private void SaveTaxForAP(JournalEntryHelperEntity journalEntryHelperEntitity, decimal totalGLAPSubTaxAmt,
            decimal totalGLAPTaxAmt, decimal totalGLAPTotTaxAmt, int selectedDept)
        {
            // Writes one tax header row and then its detail rows. The header amounts are the
            // totals passed in by the caller and are not recomputed from the lines. This method
            // opens no TransactionScope of its own, so whether header and details commit together
            // depends on any ambient transaction at the caller.
            long tID;

            // Save tax  ....................
            if (_dBContext.Repository<tblTax>().Table().Count() == 0)
            {
                // An empty tblTax starts numbering at 1.
                tID = 1;
            }
            else
            {
                // Otherwise the new id is the highest existing lngTaxID plus one; a maximum of 57
                // gives 58. The same tID is later passed to every detail row so they link to this
                // header.
                tID = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                tID = tID + 1;
            }

            // CreateParameters is called after the procedure name and before any AddParameters.
            // The detail loop below repeats this setup for each row it inserts.
            _dBContext.ProcedureName = "TaxInsert";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("TaxID", tID);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            // DocumentNumber is sent both as InvOrPayID and as DocNumber, and CommentText fills
            // VendCustName.
            _dBContext.AddParameters("InvOrPayID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("JournalID", journalEntryHelperEntitity.JournalID);
            _dBContext.AddParameters("VendCustName", journalEntryHelperEntitity.CommentText);
            _dBContext.AddParameters("DocNumber", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("Amount", totalGLAPSubTaxAmt);
            _dBContext.AddParameters("VAT", totalGLAPTaxAmt);
            _dBContext.AddParameters("Total", totalGLAPTotTaxAmt);
            // These codes mark the row as AP purchase tax. SaveTaxForAR sends TaxModuleEnum.Sales
            // and TxTypeSales in their place.
            _dBContext.AddParameters("Module", modTxFunctions.PL_TaxModule.TxModuleAP);
            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.TxTypePurchase);

            // The comparison ignores case, so a selected code "usd" with home code "USD" takes
            // this branch. In this branch the foreign columns are zero and the exchange rate is 1.
            if (!SystemVariables.PL_MulticurrencyEnabled || String.Compare(
                    journalEntryHelperEntitity.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0)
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
                // In the foreign branch the caller's totals are sent both as the Amount, VAT and
                // Total values above and as AmountF, VATF and TotalF. The header's ExchangeValue
                // is passed as the rate.
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("AmountF", totalGLAPSubTaxAmt);
                _dBContext.AddParameters("VATF", totalGLAPTaxAmt);
                _dBContext.AddParameters("TotalF", totalGLAPTotTaxAmt);
                _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.ExchangeValue);
            }

            // A department of 0 is treated as none and stored as a database NULL rather than 0.
            if (selectedDept == 0)
            {
                _dBContext.AddParameters("Dept", DBNull.Value);
            }
            else
            {
                _dBContext.AddParameters("Dept", selectedDept);
            }

            // The header must be inserted before the loop, because every detail row references
            // tID.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            _dBContext.Save();



            // The loop index i becomes LineNo, so line numbers are zero-based positions in
            // EntriesList, and skipped lines still use up a number. For entries [GL, AP, AP], the
            // tax rows get LineNo 1 and 2.
            for (var i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
            {
                // This is a case-sensitive substring test, so any module text containing "AP"
                // qualifies. A null SelectedModule would throw NullReferenceException.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("AP"))
                {
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null)
                    {
                        // A line counts as local when its debit and credit both convert to 0 and
                        // LocalAmount does not. Convert.ToDecimal turns a null value into 0.
                        var isLocal = false;
                        if (
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0) &&
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0) &&
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0))
                        {
                            isLocal = true;
                        }

                        // The cast throws InvalidCastException if TaxObj is not a clTaxLine. One
                        // detail row is written for each of its Count detail lines.
                        var tempTax = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                        for (var j = 0; j <= tempTax.Count - 1; j++)
                        {
                            _dBContext.ProcedureName = "TaxDTInsertData";
                            _dBContext.CreateParameters();

                            _dBContext.AddParameters("TaxID", tID);
                            // Every detail row of the same entry repeats this LineNo and TaxCode.
                            // The rows differ only in their detail-line fields.
                            _dBContext.AddParameters("LineNo", i);
                            _dBContext.AddParameters("TaxCode", journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode);
                            _dBContext.AddParameters("DefinitionName", tempTax.get_DetailLine(j).DefinitionName);
                            _dBContext.AddParameters("Status", tempTax.get_DetailLine(j).Status);
                            _dBContext.AddParameters("Rate", tempTax.get_DetailLine(j).Rate);
                            _dBContext.AddParameters("Refundable", tempTax.get_DetailLine(j).Refundable);
                            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.TxTypePurchase);

                            // Each detail row of a line receives the whole line's LineTotExc and
                            // LineTaxAmt, not a share split per detail.
                            var tmpSubTaxAmt = default(decimal);
                            var tmpTaxAmt = default(decimal);

                            if (isLocal)
                            {
                                // For AP, local lines and debit lines are negated, and credit
                                // lines keep their sign. A debit line with LineTotExc 100 and
                                // LineTaxAmt 15 stores -100 and -15, while the same credit line
                                // stores 100 and 15.
                                tmpSubTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                tmpTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                            else if (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) != 0)
                            {
                                tmpSubTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) * -1;
                                tmpTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) * -1;
                            }
                            else
                            {
                                tmpSubTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc);
                                tmpTaxAmt = Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }

                            // The row is written as home currency when multicurrency is off, when
                            // the line has no currency, or when the line currency equals the
                            // header's SelectedCurrencyCode, ignoring case. These rows carry the
                            // home currency code and zero foreign amounts.
                            if (!SystemVariables.PL_MulticurrencyEnabled ||
                                journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency == null ||
                                String.Compare(journalEntryHelperEntitity.SelectedCurrencyCode,
                                    journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, true) == 0)
                            {
                                _dBContext.AddParameters("SubTax", tmpSubTaxAmt);
                                _dBContext.AddParameters("TaxAmount", tmpTaxAmt);
                                _dBContext.AddParameters("TotalOthTax", 0);

                                _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                _dBContext.AddParameters("IsForeign", false);
                                _dBContext.AddParameters("SubTaxF", 0);
                                _dBContext.AddParameters("TaxAmountF", 0);
                                _dBContext.AddParameters("TotalOthTaxF", 0);
                            }
                            else
                            {
                                if (isLocal) // Local amount, does not have a foreign amount
                                {
                                    // The signed amounts go to the home columns unchanged. The
                                    // Currency and IsForeign values set below still label the row
                                    // with the line's currency.
                                    _dBContext.AddParameters("SubTax", tmpSubTaxAmt);
                                    _dBContext.AddParameters("TaxAmount", tmpTaxAmt);

                                    _dBContext.AddParameters("SubTaxF", 0);
                                    _dBContext.AddParameters("TaxAmountF", 0);
                                }
                                else
                                {
                                    // Home values are the signed foreign amounts times the line's
                                    // ExchangeValue, rounded to two places with Math.Round's
                                    // default to-even rule. For example, -100 × 1.23456 = -123.456
                                    // becomes -123.46, and 0.125 becomes 0.12. The foreign columns
                                    // keep the unconverted signed amounts.
                                    var tempAmountHome = tmpSubTaxAmt * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                                    tempAmountHome = Math.Round(tempAmountHome, 2);
                                    var tempTaxAmountHome = tmpTaxAmt * Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                                    tempTaxAmountHome = Math.Round(tempTaxAmountHome, 2);
                                    _dBContext.AddParameters("SubTax", tempAmountHome);
                                    _dBContext.AddParameters("TaxAmount", tempTaxAmountHome);
                                    _dBContext.AddParameters("SubTaxF", tmpSubTaxAmt);
                                    _dBContext.AddParameters("TaxAmountF", tmpTaxAmt);
                                }

                                // TotalOthTax and TotalOthTaxF are sent as 0 in every branch of
                                // this method.
                                _dBContext.AddParameters("TotalOthTax", 0);
                                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency);
                                _dBContext.AddParameters("IsForeign", true);
                                _dBContext.AddParameters("TotalOthTaxF", 0);
                            }

                            // Each detail row is executed and saved on its own before the next
                            // row's parameters are built.
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                }
            }
        }
        #endregion



        #region InserttblJournalEntryDocApprovalPending


        /// <summary>
        /// InserttblJournalEntryDocApprovalPending
        /// </summary>
        public string InserttblJournalEntryDocApprovalPending
            (string SQstrReqQuoteDocID, string SQstrNewPODocID,
            decimal SQdecDocTotalIncl, string SQstrDocCreatorUsername,
            string SQstrApproverUsername, DateTime SQdteDocCreationDate,
            DateTime SQdteDateofApproval, string SQstrDeclineReasonCodeText, bool SQblnShowStatus)
        {
            // Passes the nine arguments unchanged to the procedure of the same name. Complete is
            // called only after Save, so a failure leaves the scope uncommitted and the exception
            // propagates.
            using (var scope = new TransactionScope())
            {
                _dBContext.ProcedureName = "InserttblJournalEntryDocApprovalPending";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrReqQuoteDocID", SQstrReqQuoteDocID);
                _dBContext.AddParameters("SQstrNewPODocID", SQstrNewPODocID);
                _dBContext.AddParameters("SQdecDocTotalIncl", SQdecDocTotalIncl);
                _dBContext.AddParameters("SQstrDocCreatorUsername", SQstrDocCreatorUsername);
                _dBContext.AddParameters("SQstrApproverUsername", SQstrApproverUsername);
                _dBContext.AddParameters("SQdteDocCreationDate", SQdteDocCreationDate);
                _dBContext.AddParameters("SQdteDateofApproval", SQdteDateofApproval);
                _dBContext.AddParameters("SQstrDeclineReasonCodeText", SQstrDeclineReasonCodeText);
                _dBContext.AddParameters("SQblnShowStatus", SQblnShowStatus);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                _dBContext.Save();
                scope.Complete();
            }
            // The constant "Done" is returned only when the insert and commit finished without an
            // exception.
            return "Done";
        }
        #endregion



        #region SaveTaxForAR


        /// <summary>
        /// SaveTaxForAR
        /// </summary>
        private void SaveTaxForAR(JournalEntryHelperEntity journalEntryHelperEntitity, decimal totalGLAPSubTaxAmt,
            decimal totalGLAPTaxAmt, decimal totalGLAPTotTaxAmt, int selectedDept)
        {
            // Follows the same header-then-details sequence and the same tax id rule as
            // SaveTaxForAP. It filters on "AR", sends sales module and type codes, and reverses
            // the sign rule for debit and credit lines.
            long tID;

            // Save tax  ....................
            if (_dBContext.Repository<tblTax>().Table().Count() == 0)
            {
                tID = 1;
            }
            else
            {
                tID = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                tID = tID + 1;
            }

            _dBContext.ProcedureName = "TaxInsert";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("TaxID", tID);
            _dBContext.AddParameters("SystemDate", DateTime.Today);
            _dBContext.AddParameters("JournalDate", journalEntryHelperEntitity.Date);
            _dBContext.AddParameters("UserName", journalEntryHelperEntitity.UserName);
            _dBContext.AddParameters("InvOrPayID", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("JournalID", journalEntryHelperEntitity.JournalID);
            _dBContext.AddParameters("VendCustName", journalEntryHelperEntitity.CommentText);
            _dBContext.AddParameters("DocNumber", journalEntryHelperEntitity.DocumentNumber);
            _dBContext.AddParameters("Amount", totalGLAPSubTaxAmt);
            _dBContext.AddParameters("VAT", totalGLAPTaxAmt);
            _dBContext.AddParameters("Total", totalGLAPTotTaxAmt);
            // The module is TaxModuleEnum.Sales, not a modTxFunctions module value as in the AP
            // version.
            _dBContext.AddParameters("Module", TaxModuleEnum.Sales);
            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.TxTypeSales);

            if (!SystemVariables.PL_MulticurrencyEnabled || String.Compare(
                    journalEntryHelperEntitity.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0)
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
                _dBContext.AddParameters("Currency", journalEntryHelperEntitity.SelectedCurrencyCode);
                _dBContext.AddParameters("IsForeign", true);
                _dBContext.AddParameters("AmountF", totalGLAPSubTaxAmt);
                _dBContext.AddParameters("VATF", totalGLAPTaxAmt);
                _dBContext.AddParameters("TotalF", totalGLAPTotTaxAmt);
                // As in the AP header, foreign totals equal the caller's totals, and the header
                // ExchangeValue supplies the rate.
                _dBContext.AddParameters("Exchange", journalEntryHelperEntitity.ExchangeValue);
            }

            // A department of 0 becomes a database NULL here as well.
            if (selectedDept == 0)
            {
                _dBContext.AddParameters("Dept", DBNull.Value);
            }
            else
            {
                _dBContext.AddParameters("Dept", selectedDept);
            }

            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
            _dBContext.Save();

            // LineNo is again the zero-based index into EntriesList, counting lines that are
            // skipped.
            for (var i = 0; i <= journalEntryHelperEntitity.EntriesList.Count - 1; i++)
            {
                // Only lines whose SelectedModule contains "AR" (case-sensitive) and that carry a
                // tax object produce detail rows.
                if (journalEntryHelperEntitity.EntriesList.ElementAt(i).SelectedModule.Contains("AR"))
                {
                    if (journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj != null)
                    {
                        var isLocal = false;
                        if (
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) == 0) &&
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).CreditValue) == 0) &&
                            (Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LocalAmount) != 0))
                        {
                            isLocal = true;
                        }

                        // The TaxObj cast and the per-detail loop behave as in the AP method; each
                        // detail line yields one TaxDTInsertData row under tID.
                        var tempTax = (clTaxLine)journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxObj;
                        for (var j = 0; j <= tempTax.Count - 1; j++)
                        {
                            _dBContext.ProcedureName = "TaxDTInsertData";
                            _dBContext.CreateParameters();

                            _dBContext.AddParameters("TaxID", tID);
                            _dBContext.AddParameters("LineNo", i);
                            _dBContext.AddParameters("TaxCode",
                                journalEntryHelperEntitity.EntriesList.ElementAt(i).TaxCode);
                            _dBContext.AddParameters("DefinitionName", tempTax.get_DetailLine(j).DefinitionName);
                            _dBContext.AddParameters("Status", tempTax.get_DetailLine(j).Status);
                            _dBContext.AddParameters("Rate", tempTax.get_DetailLine(j).Rate);
                            _dBContext.AddParameters("Refundable", tempTax.get_DetailLine(j).Refundable);
                            _dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.TxTypeSales);

                            var tmpSubTaxAmt = default(decimal);
                            var tmpTaxAmt = default(decimal);

                            if (isLocal)
                            {
                                // For AR, local lines and debit lines keep their sign, and credit
                                // lines are negated. This is the reverse of the AP rule.
                                tmpSubTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i)
                                        .LineTotExc);
                                tmpTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                            else if (
                                Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).DebitValue) !=
                                0)
                            {
                                tmpSubTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i)
                                        .LineTotExc);
                                tmpTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt);
                            }
                            else
                            {
                                // For example, a credit line with LineTotExc 200 and LineTaxAmt 30
                                // stores SubTax -200 and TaxAmount -30.
                                tmpSubTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTotExc) *
                                    -1;
                                tmpTaxAmt =
                                    Convert.ToDecimal(journalEntryHelperEntitity.EntriesList.ElementAt(i).LineTaxAmt) *
                                    -1;
                            }

                            // The same three conditions as in the AP method select home-currency
                            // storage with zero foreign amounts.
                            if (!SystemVariables.PL_MulticurrencyEnabled ||
                                journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency == null ||
                                String.Compare(journalEntryHelperEntitity.SelectedCurrencyCode,
                                    journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency, true) == 0)
                            {
                                _dBContext.AddParameters("SubTax", tmpSubTaxAmt);
                                _dBContext.AddParameters("TaxAmount", tmpTaxAmt);
                                _dBContext.AddParameters("TotalOthTax", 0);

                                _dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                _dBContext.AddParameters("IsForeign", false);
                                _dBContext.AddParameters("SubTaxF", 0);
                                _dBContext.AddParameters("TaxAmountF", 0);
                                _dBContext.AddParameters("TotalOthTaxF", 0);
                            }
                            else
                            {
                                if (isLocal) // Local amount, does not have a foreign amount
                                {
                                    _dBContext.AddParameters("SubTax", tmpSubTaxAmt);
                                    _dBContext.AddParameters("TaxAmount", tmpTaxAmt);

                                    _dBContext.AddParameters("SubTaxF", 0);
                                    _dBContext.AddParameters("TaxAmountF", 0);
                                }
                                else
                                {
                                    // The conversion multiplies by the line's ExchangeValue and
                                    // rounds to two places. A sub amount of 50 at rate 0.8125
                                    // gives 40.625, which rounds to-even to 40.62.
                                    var tempAmountHome = tmpSubTaxAmt *
                                                         Convert.ToDecimal(journalEntryHelperEntitity.EntriesList
                                                             .ElementAt(i).ExchangeValue);
                                    tempAmountHome = Math.Round(tempAmountHome, 2);
                                    var tempTaxAmountHome =
                                        tmpTaxAmt * Convert.ToDecimal(
                                            journalEntryHelperEntitity.EntriesList.ElementAt(i).ExchangeValue);
                                    tempTaxAmountHome = Math.Round(tempTaxAmountHome, 2);
                                    _dBContext.AddParameters("SubTax", tempAmountHome);
                                    _dBContext.AddParameters("TaxAmount", tempTaxAmountHome);
                                    _dBContext.AddParameters("SubTaxF", tmpSubTaxAmt);
                                    _dBContext.AddParameters("TaxAmountF", tmpTaxAmt);
                                }

                                _dBContext.AddParameters("TotalOthTax", 0);
                                _dBContext.AddParameters("Currency",
                                    journalEntryHelperEntitity.EntriesList.ElementAt(i).Currency);
                                _dBContext.AddParameters("IsForeign", true);
                                _dBContext.AddParameters("TotalOthTaxF", 0);
                            }

                            // Each AR detail row is executed and saved before the next one is
                            // prepared, matching the AP method.
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                }
            }
        }
        #endregion
    }
}
