/*
 * Feeds the project actual versus budget report. LoadRptPrject returns the projects to choose
 * from, and the report method returns the figures for a project as at a date. The same
 * LoadRptPrject procedure and parameter set also appear in the sales matrix and tenders services.
 */
using Palladium.Entities.ControlPanel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptPrjActualVSBudgetService : BaseService
    {
        /// <summary>
        /// LoadRptPrject
        /// </summary>
        public IEnumerable<UtilityProjectsEntity> LoadRptPrject(bool isCheckedSearch, string searchText, bool isInActive)
        {
            try
            {

                _dBContext.ProcedureName = "LoadRptPrject";
                _dBContext.CreateParameters();
                // The parameter names differ from the C# names: isCheckedSearch goes as
                // IsSearchText and isInActive as IsInactive.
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
        /// GetRptPrjActualVSBudgetReportData
        /// </summary>
        public DataTable GetRptPrjActualVSBudgetReportData(DateTime startDate, string SQPrjNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjActualVSBudgetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAt", startDate);
                _dBContext.AddParameters("SQProjNum", SQPrjNumber);
                // These three values are fixed for every call, so callers can vary only the date
                // and the project number.
                _dBContext.AddParameters("SQPayType", 0);
                _dBContext.AddParameters("SQRecType", 1);
                _dBContext.AddParameters("SQintModule", 2);
                // Returns an untyped DataTable rather than entities, built from the procedure name
                // and the Parameters collection instead of an SQL command string.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
