/*
 * Fetches the main home transaction rows for one transaction type from a start date by running a
 * stored procedure through the shared database context.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Palladium.BusinessService
{
    public class MainHomeTransactionsService : BaseService
    {
        public MainHomeTransactionsService() : base(false) { }
        public IEnumerable<DisplayDocsTransEntity> GetMainHomeTransactionData(int transactionType, DateTime startDate)
        {
            try
            {
                // The procedure name and parameters are set on _dBContext before
                // GetExecuteSqlCommand builds the command, so they must be in place before that
                // call.
                _dBContext.ProcedureName = "GetMainHomeTransactionData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TransactionType", transactionType);
                _dBContext.AddParameters("StartDate", startDate);
                return _dBContext.ExecWithStoreProcedure<DisplayDocsTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
