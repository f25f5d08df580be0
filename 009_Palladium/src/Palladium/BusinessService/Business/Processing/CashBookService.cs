/*
 * Reads cash-book data for one general-ledger number: the account's details, its journal entries
 * from a start date onward, and its reconciliation flag. Stored-procedure calls set ProcedureName
 * and parameters on the inherited _dBContext before executing; the reconciliation flag comes from
 * a repository query instead.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.Processing
{
    public class CashBookService : BaseService
    {
        /// <summary>
        /// Returns only the first row of GetCashBookAcctData for glNumber, or the default value
        /// when there is none.
        /// </summary>
        public Entities.AccountEntity GetAccountDetailsList(string glNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCashBookAcctData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GLNumber", glNumber);
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Sends the same Start and GLNumber parameters as GetCashBookJournalEntryData but keeps
        /// only the first row; unlike that method it does not call Save.
        /// </summary>
        public JournalEntEntity GetFirstJournalEntry(DateTime startDate, string glNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetFirstJournalEntry";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Start", startDate);
                _dBContext.AddParameters("GLNumber", glNumber);

                return _dBContext.ExecWithStoreProcedure<Entities.JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the sequence from the execute call without ToList, after Save has run; there is
        /// no try/catch here.
        /// </summary>
        public IEnumerable<Entities.JournalEntEntity> GetCashBookJournalEntryData(DateTime startDate, string glNumber)
        {

            _dBContext.ProcedureName = "GetCashBookJournalEntryData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Start", startDate);
            _dBContext.AddParameters("GLNumber", glNumber);

            var GetData = _dBContext.ExecWithStoreProcedure<Entities.JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return GetData;
        }

        public bool GetAccountReconStatus(string glNumber)
        {
            try
            {
                // Returns bitRecon of the first tblAccount whose intGLNumber equals glNumber; if
                // there is no such account, FirstOrDefault yields false.
                var _accountReconStatus = (from _account in _dBContext.Repository<tblAccount>().Table()
                                           where _account.intGLNumber == glNumber
                                           select _account.bitRecon).FirstOrDefault();
                return _accountReconStatus;

            }
            catch (Exception e)
            {
                throw e;
            }
        }


    }
}
