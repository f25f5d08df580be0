/*
 * Fetches a department list for a report by running a parameterless stored procedure and mapping
 * each row to DepartmentEntityList.
 */
namespace Palladium.BusinessService.GeneralLedger.Reports
{
    using Palladium.Entities.GeneralLedger;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.SqlServer;
    using System.Linq;

    public class RptBudgetIncomeDeptService : BaseService
    {
        public IEnumerable<DepartmentEntityList> RptListDeptOnLoadedBusinessLogic()
        {
            try
            {
                _dBContext.ProcedureName = "RptListDeptOnLoadedBusinessLogic";
                _dBContext.CreateParameters();
                // ToList enumerates the results here, so the rows are read before Save is called,
                // and a finished list is returned rather than a live sequence.
                List<DepartmentEntityList> entity = _dBContext.ExecWithStoreProcedure<DepartmentEntityList>(
                _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return entity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
