/*
 * Runs the ArchiveData stored procedure for one cut-off date, with three flags choosing whether
 * customer, vendor and inventory data take part, and returns the first integer the procedure
 * yields. The call, Save and Complete all happen inside one TransactionScope.
 */
using System;
using System.Transactions;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public class DataArchiveService : BaseService
    {
        //calls and archives the data based on the given criteria
        public int ArchiveData(DateTime archiveDate, bool isCustomer, bool isVendor,bool isInv)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ArchiveData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ArchiveDate", archiveDate);
                    _dBContext.AddParameters("IsCustomer", isCustomer);
                    _dBContext.AddParameters("IsVendor", isVendor);
                    _dBContext.AddParameters("IsInventory", isInv);
                    // FirstOrDefault gives 0 when the procedure returns no rows, so a 0 here
                    // cannot tell an empty result from a zero count.
                    int count = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault<int>();
                    _dBContext.Save();
                    trans.Complete();
                    return count;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataArchiveService()
            : base(false)
        {
        }
    }
}
