/*
 * Looks up balance figures for a GL account by running stored procedures on the shared _dBContext.
 * Each call sets the procedure name, resets parameters, adds SQGLNumber and any date or flag, then
 * executes and keeps only the first result. The two foreign balance methods differ only in calling
 * GetForeignBalanceCY or GetForeignBalanceLY. Unlike the other two methods, they have no
 * try/catch, so exceptions reach the caller directly. None of these methods call Save after
 * executing.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection.Emit;
using System.Transactions;
using System.Web.UI.WebControls;

namespace Palladium.BusinessService.HelperService
{
    public class AccountBalanceService : BaseService
    {
        public AccountBalanceService()
            : base(false)
        {
        }

        public AccountEntity GetBalanceByAccountNumber(string GLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetBalanceByAccountNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", GLNumber);
                // FirstOrDefault gives null when no row matches the GL number, so callers need a
                // null check before reading the entity.
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public decimal GetAmountByAccountNumber(string GLNumber, DateTime AsAtDate, bool IsCurrent)
        {
            try
            {
                _dBContext.ProcedureName = "GetAmountByAccountNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", GLNumber);
                _dBContext.AddParameters("SQAsAtDate", AsAtDate);
                // IsCurrent goes to the procedure unchanged alongside the as-at date, which
                // selects what amount the procedure computes.
                _dBContext.AddParameters("IsCurrent", IsCurrent);
                // With no rows, FirstOrDefault returns 0m, which cannot be told apart from a real
                // zero amount.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetForeignBalanceByAccountCY(string gLNumber, DateTime asAtDate)
        {

            _dBContext.ProcedureName = "GetForeignBalanceCY";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQGLNumber", gLNumber);
            _dBContext.AddParameters("SQAsAtDate", asAtDate);
            // An empty result here also comes back as 0m.
            return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

        }
        public decimal GetForeignBalanceByAccountLY(string account, DateTime asAtDate)
        {

            // This is the same call shape as GetForeignBalanceByAccountCY with only the procedure
            // name changed, so both must keep matching parameter names.
            _dBContext.ProcedureName = "GetForeignBalanceLY";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQGLNumber", account);
            _dBContext.AddParameters("SQAsAtDate", asAtDate);
            return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

        }
    }
}
