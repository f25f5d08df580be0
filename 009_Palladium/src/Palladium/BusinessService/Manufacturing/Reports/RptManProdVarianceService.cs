/*
 * Loads jobs for a production-variance picker and then fetches report rows for the jobs the user
 * selected. The caller passes the chosen picker entries back to the report call, which sends their
 * codes as one comma-separated string. Both calls set the procedure name and parameters on the
 * shared _dBContext before executing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Palladium.Entities.Manufacturing;

namespace Palladium.BusinessService.Manufacturing.Reports
{
    public class RptManProdVarianceService : BaseService
    {
        private Palladium.Entities.MSysVariablesEntity _mSysVariablesEntity = null;
        private CommonService _commonService = null;
        private string _connectionString = string.Empty;
        /// <summary>
        /// Without a connection string, _dBContext stays as the base class set it, and company
        /// settings come from a CommonService built with an empty string.
        /// </summary>
        public RptManProdVarianceService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptManProdVarianceService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty string keeps the base context, so queries then go wherever that
            // context points.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        public IEnumerable<ManufacturePickerEntity> GetptManProdVarianceJobData(bool isOptSearch, DateTime startDate, DateTime finishDate, int typeCL, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptManProdVarianceGetJobData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", finishDate);
                _dBContext.AddParameters("SQTypeCL", typeCL);
                // A null search text is sent as a database NULL.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                // ToList runs the query here, so the list is already filled when the method
                // returns.
                return _dBContext.ExecWithStoreProcedure<ManufacturePickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }

        public DataTable GetRptManProdVarianceReportData(ObservableCollection<ManufacturePickerEntity> SelectedManufacturePickerEntities, bool isOptAllJobs ,DateTime startDate, DateTime finishDate, int typeCL)
        {
            try
            {
                List<string> codes = new List<string>();
                for (int i = 0; i < SelectedManufacturePickerEntities.Count; i++)
                {
                    // Only each entry's Code is kept, in collection order; a null collection
                    // throws at Count.
                    codes.Add(SelectedManufacturePickerEntities.ElementAt(i).Code);
                }

                _dBContext.ProcedureName = "RptManProdVarianceGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAllJobs", isOptAllJobs);
                // Report dates go as text in 24-hour form with seconds, so fractions of a second
                // are dropped, whereas the job lookup passes DateTime values directly.
                _dBContext.AddParameters("SQStartDate", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQFinishDate", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQTypeCL", typeCL);
                // Codes "J1" and "J2" become "J1,J2"; with nothing selected the join yields an
                // empty string.
                _dBContext.AddParameters("SQJobNumbers", string.Join(",", codes) ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
