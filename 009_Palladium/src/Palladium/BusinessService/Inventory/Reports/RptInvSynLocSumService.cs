/*
 * Fetches a location summary report as a DataTable from one stored procedure, passing the
 * current-option flag and an as-at date. The constructors load company settings and, given a
 * non-empty connection string, create the DbContext the query runs on.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Data;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvSynLocSumService : BaseService
    {
        #region Initial Processing

        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates no DbContext itself; only the connection-string constructor does.
        /// </summary>
        public RptInvSynLocSumService() : base(false)
        {
            _commonService = new BusinessService.CommonService(string.Empty);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvSynLocSumService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }


        #endregion

        #region Processing Data

        public DataTable GetRptSysLocSumReportData(bool isOptCurrent, DateTime asAtDate)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvSynLocSumGetReportData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptCurrent", isOptCurrent);
                // The date is sent as text in year-month-day order with 24-hour time, so the time
                // of day passed in is included.
                _dBContext.AddParameters("SQAsAtDate", asAtDate.ToString("yyyy-MM-dd HH:mm:ss"));

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion
   }
}
