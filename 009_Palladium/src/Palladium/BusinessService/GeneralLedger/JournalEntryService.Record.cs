// RecordJournalEntry, called by the controller and GLSoapAPIService: it records a journal from the postings, header, detail and tax rows of the other pieces.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Common.Shared;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.Inventory;
using Palladium.Model;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService
    {
        /// <summary>
        /// The GLEntry that JournalEntryHelperEntitys last built, posted by RecordJournalEntry.
        /// </summary>
        private HelperService.GLEntry _builtEntry;

        /// <summary>
        /// The department JournalEntryHelperEntitys last settled on for AP/AR lines (0 for none).
        /// </summary>
        private int _builtDepartment;

        /// <summary>
        /// Records the journal in one transaction: an adjusting entry first reverses and removes
        /// the document's old journal, then the lines are posted through GLEntry, the header,
        /// detail (with vendor/customer transactions) and tax rows are written and the JE counter
        /// is moved on. A failure comes back in ExceptionData, with nothing written.
        /// </summary>
        public JournalEntryHelperEntity RecordJournalEntry(JournalEntryHelperEntity journalEntryHelperEntitity)
        {
            var entry = journalEntryHelperEntitity;
            try
            {
                using (var scope = new TransactionScope())
                {
                    if (string.IsNullOrEmpty(entry.DocumentNumber))
                    {
                        entry.NextJENumber = GetMaxJENumber();
                        entry.DocumentNumber = GetNextDocNumber(entry.NextJENumber);
                    }

                    if (entry.IsAdjustingEntry)
                    {
                        entry.JournalIDOld = GetJourIDByDocNumber(entry.DocumentNumber);
                        DateTime oldDate = GetJournalDateByDocNumber(entry.DocumentNumber);
                        var reversal = new HelperService.GLEntry(oldDate, entry.SelectedCurrencyCode, entry.ExchangeValue, true, entry.UserName);
                        reversal.CallingModule = HelperService.GLEntry.JournalModule.aecjm_GeneralJournal;
                        reversal.CustVendGenInvID = "0";
                        reversal.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_General;
                        reversal.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                        reversal.Comment = "Correcting J" + entry.JournalIDOld;
                        reversal.Source = entry.DocumentNumber;
                        reversal.LoadReversalEntryIntoObject(entry.JournalIDOld, false, false, null, false, true);
                        reversal.uCommit(entry.GLHelper);

                        DeleteCustomerVendorPay(entry.JournalIDOld, oldDate);
                        DeleteTaxForJournalID(entry.JournalIDOld, oldDate);
                        if (!entry.IsMaintainCenters && oldDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                        {
                            DeleteCenterEntForJournalID(entry.JournalIDOld);
                        }
                        else if (!entry.IsMaintainCenters)
                        {
                            DeleteCenterEntLYForJournalID(entry.JournalIDOld);
                        }
                        DeleteJornalEntryDoc(entry.DocumentNumber);
                    }

                    // Lines without an account are dropped, as SaveRecord and SaveRecordApproval do.
                    foreach (var blank in entry.EntriesList.Where(l => string.IsNullOrEmpty(l.Account)).ToList())
                    {
                        entry.EntriesList.Remove(blank);
                    }

                    JournalEntryHelperEntitys(entry);
                    _builtEntry.uCommit(entry.GLHelper);
                    entry.JournalID = _builtEntry.RETURNTransJournalNumber;

                    bool isHome = !SystemVariables.PL_MulticurrencyEnabled || string.Compare(entry.SelectedCurrencyCode, SystemVariables.PL_HomeCurrencyCode, true) == 0;
                    _dBContext.Repository<tblJournalEntryDoc>().Insert(new tblJournalEntryDoc
                    {
                        strJEDocID = entry.DocumentNumber,
                        lngJourID = entry.JournalID,
                        dteSystemDate = DateTime.Now,
                        dteJournalDate = entry.Date,
                        strUserName = entry.UserName,
                        strComment = entry.CommentText,
                        strCurrency = isHome ? SystemVariables.PL_HomeCurrencyCode : entry.SelectedCurrencyCode,
                        decExchange = isHome ? 1 : entry.ExchangeValue
                    });
                    _dBContext.Save();

                    InsertDetailsRecord(entry, _builtDepartment);

                    var lines = entry.EntriesList.Where(l => l.TaxObj != null).ToList();
                    var ap = TaxTotals(lines.Where(l => l.SelectedModule == "AP"), -1, false);
                    if (ap != null) SaveTaxForAP(entry, ap[0], ap[1], ap[2], _builtDepartment);
                    var ar = TaxTotals(lines.Where(l => l.SelectedModule == "AR"), 1, false);
                    if (ar != null) SaveTaxForAR(entry, ar[0], ar[1], ar[2], _builtDepartment);
                    var glAP = TaxTotals(lines.Where(l => l.SelectedModule == "GL" && l.TaxType == 1), -1, true);
                    if (glAP != null) SaveTaxForGL_AP(entry, glAP[0], glAP[1], glAP[2]);
                    var glAR = TaxTotals(lines.Where(l => l.SelectedModule == "GL" && l.TaxType == 2), 1, true);
                    if (glAR != null) SaveTaxForGL_AR(entry, glAR[0], glAR[1], glAR[2]);

                    if (!entry.IsAdjustingEntry)
                    {
                        _dBContext.ProcedureName = "UpdateJELastIDs";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Num", entry.NextJENumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    if (!string.IsNullOrEmpty(entry.TempGuid))
                    {
                        _dBContext.ProcedureName = "SaveDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocumentNumberOld", entry.TempGuid);
                        _dBContext.AddParameters("DocumentNumberNew", entry.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        entry.TempGuid = entry.DocumentNumber;
                    }

                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                entry.ExceptionData = ex;
            }
            return entry;
        }

        /// <summary>
        /// The tax header totals (excluding, tax, including) of the taxed lines, each signed as
        /// SaveTaxFor* signs its detail rows: debitSign for a debit line, the other sign for a
        /// credit line. AP/AR lines count a local-only line as a debit and take LineTotExc; GL
        /// lines take LineTotInc less tax and reverse the sign on account class 15 (tax).
        /// Null when no line is taxed.
        /// </summary>
        private static decimal[] TaxTotals(IEnumerable<JournalEntryEntity> lines, int debitSign, bool isGL)
        {
            decimal[] totals = null;
            foreach (var line in lines)
            {
                bool isDebit = Convert.ToDecimal(line.DebitValue) != 0
                    || (!isGL && Convert.ToDecimal(line.CreditValue) == 0 && Convert.ToDecimal(line.LocalAmount) != 0);
                int sign = (isDebit ? debitSign : -debitSign) * (isGL && line.AccClass == 15 ? -1 : 1);
                decimal sub = isGL ? line.LineTotInc - line.LineTaxAmt : line.LineTotExc;
                totals = totals ?? new decimal[3];
                totals[0] += sub * sign;
                totals[1] += line.LineTaxAmt * sign;
                totals[2] += (sub + line.LineTaxAmt) * sign;
            }
            return totals;
        }
    }
}
