/*
 * Reads finance lookup lists through stored procedures on the inherited context. The
 * connection-string constructor can swap in a context bound to another database.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using Account = Palladium.Entities.Account;

namespace Palladium.BusinessService
{
    public class FinanceService:BaseService
    {
        public FinanceService() : base(false) { }
        /// <summary>
        /// Calling with no arguments binds to the parameterless constructor instead. An empty or
        /// null string here leaves the context set by the base constructor in place.
        /// </summary>
        public FinanceService(string connectionString = "") : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
                _dBContext = new DbContext(connectionString);
        }
        public IEnumerable<AccountClassEntity> GetAccountTypeList()
        {
            try
            {
                // Below version 1401 the procedure is not called and an empty list comes back, so
                // callers get no rows rather than an error.
                if (MobileDatabaseVersion < 1401)
                    return new List<AccountClassEntity>();
                else
                {
                    _dBContext.ProcedureName = "GetAccountTypeList";
                    _dBContext.CreateParameters();
                    return _dBContext.ExecWithStoreProcedure<AccountClassEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
        public IEnumerable<Account> GetBankAccountList(int accountTypeId,int accountClassId)
        {
            try
            {
                _dBContext.ProcedureName = "GetBankAccountList";
                _dBContext.CreateParameters();
                // Both filter ids go to the procedure unchanged, and no check for zero or negative
                // values is made here.
                _dBContext.AddParameters("AccountTypeId", accountTypeId);
                _dBContext.AddParameters("AccountClassId", accountClassId);
                return _dBContext.ExecWithStoreProcedure<Account>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
