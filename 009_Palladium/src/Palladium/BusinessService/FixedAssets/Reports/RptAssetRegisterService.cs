/*
 * Fetches asset register report rows as a DataTable for a method number and a date range.
 * Construction loads company settings through CommonService and, given a non-empty connection
 * string, replaces the inherited _dBContext with one built on it.
 */
using Palladium.Entities;
using System;
using System.Data;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets.Reports
{
    public class RptAssetRegisterService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private readonly CommonService _commonService;
        private readonly string _connectionString = string.Empty;
        public RptAssetRegisterService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptAssetRegisterService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty string keeps the base constructor's context.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        /// <summary>
        /// Parameters go by name, so finishDate is sent as EndDate. The DataTable call takes the
        /// procedure name and parameter collection directly rather than a built command.
        /// </summary>
        public DataTable GetRptAssetRegisterReportData(bool isChkInactive, int intMethodNo, DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "RptAssetRegisterGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                _dBContext.AddParameters("intMethodNo", intMethodNo);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", finishDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
