/*
 * Reads journal data for item allocation and runs the allocation procedures. Three methods return
 * the latest journal date from the current, last-year and history journal tables, one lists fiscal
 * years from account history, and two stored-procedure calls list allocation items and record an
 * allocated amount. The procedure calls share the inherited _dBContext: each sets ProcedureName,
 * calls CreateParameters, adds named parameters and then executes. Because the name and parameters
 * are held on that shared context, these steps must stay in that order within a call. Errors are
 * caught and rethrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.Model;
using Palladium.BusinessService.GeneralLedger;
using System.Transactions;

using Palladium.Entities.GeneralLedger;

namespace Palladium.BusinessService.GeneralLedger
{
    public class AccountItemAllocService : BaseService
    {
        public DateTime GetJournalDate()
        {
            // Max on an empty table has no value to return for a non-nullable DateTime, so the
            // count check falls back to the current local time when tblJournal holds no rows.
            if (_dBContext.Repository<tblJournal>().Table().Select(x => x.dteJournalDate).Count() > 0)
            {
                return _dBContext.Repository<tblJournal>().Table().Max(x => x.dteJournalDate);
            }
            else
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Same rule as GetJournalDate, applied to last year's journal table, tblJournalLY: the
        /// latest date if any row exists, otherwise the current time.
        /// </summary>
        public DateTime GetJournalLYDate()
        {
            if (_dBContext.Repository<tblJournalLY>().Table().Select(x => x.dteJournalDate).Count() > 0)
            {
                return _dBContext.Repository<tblJournalLY>().Table().Max(x => x.dteJournalDate);
            }
            else
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Same rule as GetJournalDate, applied to the history journal table, tblJournalHist.
        /// </summary>
        public DateTime GetJournalHistDate()
        {
            if (_dBContext.Repository<tblJournalHist>().Table().Select(x => x.dteJournalDate).Count() > 0)
            {
                return _dBContext.Repository<tblJournalHist>().Table().Max(x => x.dteJournalDate);
            }
            else
            {
                return DateTime.Now;
            }
        }
        /// <summary>
        /// Returns one fiscal year per tblAcctHist row, newest first. No Distinct is applied, so
        /// rows that share a year give repeated values, and an empty table gives an empty list.
        /// </summary>
        public List<int> HistoryYearListValues()
        {
            try
            {
                return _dBContext.Repository<tblAcctHist>().Table().Select(x => x.intFiscalYr).OrderByDescending(x => x).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs GetAccountItemAlloc with the three year flags, the show option, the date range and
        /// AccReceipt, which is sent as SQintGLNumber. The rows come back as
        /// AccountItemAllocListEntity items, and nothing is saved.
        /// </summary>
        public IEnumerable<AccountItemAllocListEntity> GetAccountItemAllocList(bool IsCurrent, bool IsPrevious, bool IsHistorical, int SelectedShowItems, DateTime StartDate, DateTime EndDate, string AccReceipt)
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountItemAlloc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("isCurrent", IsCurrent);
                _dBContext.AddParameters("isPrevious", IsPrevious);
                _dBContext.AddParameters("isHistory", IsHistorical);
                _dBContext.AddParameters("ShowTrans", SelectedShowItems);
                _dBContext.AddParameters("SQStartDate", StartDate);
                _dBContext.AddParameters("SQEndDate", EndDate);
                _dBContext.AddParameters("SQintGLNumber", AccReceipt);

                var result = _dBContext.ExecWithStoreProcedure<AccountItemAllocListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the year flags, the allocated amount, the journal ID, the line number and
        /// UnAllocateDebit (as UnAllocatedAmt) to UpdateAccountItemAlloc. It then calls Save and
        /// returns "Done" if neither step throws.
        /// </summary>
        public string UpdateAccountItemAllocList(bool IsCurrent, bool IsPrevious, bool IsHistorical, decimal decAllocatedAmt, decimal UnAllocateDebit,int UnAllocateCredit,Int64 UnAllocateToDebit,Int64 JourID,int LineNum)
        {

            try
            {
                _dBContext.ProcedureName = "UpdateAccountItemAlloc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCurrent", IsCurrent);
                _dBContext.AddParameters("IsPrevious", IsPrevious);
                _dBContext.AddParameters("IsHistory", IsHistorical);
                _dBContext.AddParameters("AllocatedAmt", decAllocatedAmt);
                _dBContext.AddParameters("JourID", JourID);                
                _dBContext.AddParameters("UnAllocatedAmt", UnAllocateDebit);
                _dBContext.AddParameters("LineNum", LineNum);
                                
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
