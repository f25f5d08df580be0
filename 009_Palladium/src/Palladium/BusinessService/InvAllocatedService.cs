/*
 * Runs the inventory allocation sync stored procedures on the shared database context, either for
 * one order document or for a set of part numbers and locations. Each call does these steps in
 * order on the one context: set the procedure name, rebuild the parameters, execute, save, then
 * complete a TransactionScope. A call returns "Done" only when no exception escaped.
 */
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Linq;
using System.Transactions;
using Palladium.Common.Helpers;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService
{
    public class InvAllocatedService : BaseService
    {
        public InvAllocatedService() : base(false) { }

        /// <summary>
        /// A null or empty connectionString keeps the context from the base class. Any other value
        /// replaces it with a context bound to that string.
        /// </summary>
        public InvAllocatedService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(connectionString);
            }
        }

        public string SyncAllocated(int allocationSource, string docNumber, bool isFromIBT = false)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SyncInvAllocated";
                    // The parameter list is rebuilt for each call, so CreateParameters must come
                    // before the AddParameters calls.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("AllocationSource", allocationSource) ;
                    _dBContext.AddParameters("OrderDocID", docNumber) ;
                    _dBContext.AddParameters("IsFromIBT", isFromIBT);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete marks the scope to commit. If any step above throws, the scope is
                    // disposed without completing and its work is rolled back.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SyncAllocated(string partNumbers, string locatioins, int allocationSource)
        {
            try
            {
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SyncInvAllocatedDataSet";
                    _dBContext.CreateParameters();
                    // The part numbers and locations are each passed to the procedure as one
                    // string, not as a list.
                    _dBContext.AddParameters("PartNumbers", partNumbers);
                    _dBContext.AddParameters("Locations", locatioins);
                    _dBContext.AddParameters("AllocationSource", allocationSource);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
