/*
 * Supplies the project sales matrix report. It gives a project picker list from LoadRptPrject and
 * the matrix figures as a DataTable for a project as at a date. Both calls set the procedure name
 * and parameters on the shared _dBContext before executing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.Entities.ControlPanel;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptPrjSalesMatrixService : BaseService
    {
        /// <summary>
        /// Uses the same procedure and parameters as LoadRptPrject in the actual versus budget and
        /// tenders services. A null searchText becomes DBNull, so SQL receives NULL rather than an
        /// unset parameter.
        /// </summary>
        public IEnumerable<UtilityProjectsEntity> LoadRptPrject(bool isCheckedSearch, string searchText, bool isInActive)
        {
            try
            {

                _dBContext.ProcedureName = "LoadRptPrject";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSearchText", isCheckedSearch);
                _dBContext.AddParameters("SQSearchBy", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsInactive", isInActive);
                return _dBContext.ExecWithStoreProcedure<UtilityProjectsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// GetRptPrjSalesMatrixReportData
        /// </summary>
        public DataTable GetRptPrjSalesMatrixReportData(DateTime startDate, string SQPrjNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjSalesMatrixReportData";
                _dBContext.CreateParameters();
                // Only the date and the project go in here, whereas the actual versus budget call
                // also sends three fixed values.
                _dBContext.AddParameters("SQAsAt", startDate);
                _dBContext.AddParameters("SQProjNum", SQPrjNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
