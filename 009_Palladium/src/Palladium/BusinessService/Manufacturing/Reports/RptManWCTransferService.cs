/*
 * Finds jobs for a work-centre transfer picker by search text or date range, then fetches report
 * data for the jobs the user picks. The picked entries' codes are joined with commas into one
 * parameter. The report comes back as a DataSet, which can hold more than one result table. Each
 * call sets the procedure name and parameters on the shared _dBContext before executing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using Palladium.Entities.Manufacturing;

namespace Palladium.BusinessService.Manufacturing.Reports
{
    public class RptManWCTransferService : BaseService
    {
        private Palladium.Entities.MSysVariablesEntity _mSysVariablesEntity = null;
        private CommonService _commonService = null;
        private string _connectionString = string.Empty;
        public RptManWCTransferService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// A non-empty connection string gets its own DbContext; an empty one leaves the base-class
        /// context in place.
        /// </summary>
        public RptManWCTransferService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        public IEnumerable<ManufacturePickerEntity> GetRptManWCTransferData(bool isOptSearch, DateTime startDate, DateTime finishDate, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptManWCTransferGetData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQFinish", finishDate);
                // A null search text is sent as a database NULL.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                // ToList runs the query before the method returns.
                return _dBContext.ExecWithStoreProcedure<ManufacturePickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Runs the work-centre transfer report procedure for the given entries.
        /// </summary>
        public DataSet GetRptManResourceReportData(ObservableCollection<ManufacturePickerEntity> SelectedManufacturePickerEntities)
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

                _dBContext.ProcedureName = "RptManWCTransferGetReportData";
                _dBContext.CreateParameters();
                // Codes "J1" and "J2" become "J1,J2"; an empty selection sends an empty string.
                _dBContext.AddParameters("SQJobs", string.Join(",", codes) ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
