/*
 * Provides the project purchase matrix report. LoadProjects returns projects for selection, and
 * the report method returns typed matrix rows for a project list as at a date. Both set the
 * procedure name and parameters on the shared _dBContext and then execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.Business
{
    public class RptPrjPurchMatrixService : BaseService
    {
        /// <summary>
        /// LoadProjects
        /// </summary>
        public IEnumerable<ProjectEntity> LoadProjects(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadProjects";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // searchText is passed as given, null included, whereas the resources service
                // sends an empty string for null or blank text.
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<ProjectEntity>(_dBContext.GetExecuteSqlCommand(),_dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
     
        
       
        /// <summary>
        /// GetRptPrjPurchMatrixReportData
        /// </summary>
        public IEnumerable<RptPrjPurchMatrixReportEntity> GetRptPrjPurchMatrixReportData(DateTime AsAtDate, string ProjectList)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjPurchMatrixReportData";
                _dBContext.CreateParameters();
                // ProjectList goes in as a single string under SQProjNum.
                _dBContext.AddParameters("SQProjNum", ProjectList);
                _dBContext.AddParameters("SQAsAt", AsAtDate);
                // These are fixed values, not taken from the caller, and they differ from the 0, 1
                // and 2 that the actual versus budget report sends to its own procedure.
                _dBContext.AddParameters("SQPayType", 1);
                _dBContext.AddParameters("SQRecType", 0);
                _dBContext.AddParameters("SQintModule", 0);
                return _dBContext.ExecWithStoreProcedure<RptPrjPurchMatrixReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
