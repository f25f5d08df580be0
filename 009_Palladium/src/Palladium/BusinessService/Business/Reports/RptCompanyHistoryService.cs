/*
 * Runs the two company history report procedures through the shared _dBContext. One fills the
 * selection grid and takes no inputs. The other returns history lines for one reference between a
 * start date and an end date. Each call sets the procedure name, then the parameter list, then
 * executes.
 */
using Palladium.Entities.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptCompanyHistoryService : BaseService
    {
        /// <summary>
        /// RptBusinessCompHistoryGrid
        /// </summary>
        public IEnumerable<RptCompanyHistoryEntity> RptBusinessCompHistoryGrid()
        {
            try
            {
                _dBContext.ProcedureName = "RptBusinessCompHistoryGrid";
                // No AddParameters call follows, so the grid procedure runs with an empty
                // parameter list.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptCompanyHistoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// RptBusinessCompHistoryReport
        /// </summary>
        public IEnumerable<RptComapnyHistoryReportEntity> RptBusinessCompHistoryReport(string SQRef,DateTime SQStart,DateTime SQEnd)
        {
            try
            {
                _dBContext.ProcedureName = "RptBusinessCompHistoryReport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQRef", SQRef);
                // Both dates are passed as given; nothing here checks that SQStart falls before
                // SQEnd.
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                return _dBContext.ExecWithStoreProcedure<RptComapnyHistoryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
     }
}
