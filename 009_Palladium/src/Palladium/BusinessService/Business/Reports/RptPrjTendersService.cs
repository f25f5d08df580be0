/*
 * Backs the project tenders report. LoadRptPrject lists the projects to choose from, and
 * GetRptPrjTendersReportData returns typed tender rows for the given project number and IsAll
 * flag. Each method sets the procedure name, builds the parameters and executes on the shared
 * _dBContext.
 */
using Palladium.Entities.Business;
using Palladium.Entities.ControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptPrjTendersService : BaseService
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
                _dBContext.AddParameters("IsSearchText", isCheckedSearch);
                // The cast to object lets the ?? operator pick between a string and DBNull.Value,
                // so a null search reaches SQL as NULL.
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
        /// GetRptPrjTendersReportData
        /// </summary>
        public IEnumerable<RptPrjTendersEntity> GetRptPrjTendersReportData(bool isAll, string SQPrjNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjTendersReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAll", isAll);
                // This procedure names the project parameter SQPrjNumber, not SQProjNum as the
                // other project reports do.
                _dBContext.AddParameters("SQPrjNumber", SQPrjNumber);
                return _dBContext.ExecWithStoreProcedure<RptPrjTendersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
    }
}
