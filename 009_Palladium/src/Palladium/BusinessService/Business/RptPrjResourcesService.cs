/*
 * Supplies the project resources report. LoadProjects gives the projects to choose from, and
 * GetRptPrjResourcesReportData returns resource rows for the chosen projects. Both calls go
 * through the shared _dBContext by setting a procedure name, then its parameters, then executing.
 */
using System;
using System.Collections.Generic;
using Palladium.Model;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.Business
{
    public class RptPrjResourcesService : BaseService
    {
        public IEnumerable<ProjectEntity> LoadProjects(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadProjects";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // Null, empty or blank text is sent as an empty string, so the procedure never
                // receives NULL here; for example, "   " becomes "".
                _dBContext.AddParameters("SearchText", string.IsNullOrWhiteSpace(searchText) ? string.Empty : searchText);
                _dBContext.AddParameters("IsInactive", isInactive);

                return _dBContext.ExecWithStoreProcedure<ProjectEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<RptPrjResourcesReportEntity> GetRptPrjResourcesReportData(string ProjectList)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjResourcesReportData";
                _dBContext.CreateParameters();
                // The whole project list is passed as one string.
                _dBContext.AddParameters("SQProjNum", ProjectList);
                return _dBContext.ExecWithStoreProcedure<RptPrjResourcesReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       
    }
}
