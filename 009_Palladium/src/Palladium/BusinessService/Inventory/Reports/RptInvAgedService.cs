using System;
using System.Data;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.Inventory.Reports
{
    /// <summary>
    /// Aged stock report data; the constructors load company settings before any query runs.
    /// </summary>
    public class RptInvAgedService : BaseService
    {
        CommonService _commonService;
        string _connectionString = string.Empty;
        MSysVariablesEntity _mSysVariablesEntity;

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvAgedService"/> class.
        /// </summary>
        public RptInvAgedService() : base(false)
        {
            _commonService = new CommonService(string.Empty);
            // The settings are read while _mSysVariablesEntity is still null; the field gets
            // whatever GetCompanySetttings returns.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvAgedService"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public RptInvAgedService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // With a null or empty connection string, _dBContext is not replaced and stays as
            // BaseService left it.
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new Model.DBContext.DbContext(_connectionString);
        }

        /// <summary>
        /// Gets the rpt inv aged location data.
        /// </summary>
        /// <param name="isOptSearch">if set to <c>true</c> [is opt search].</param>
        /// <param name="username">The username.</param>
        /// <param name="searchtext">The searchtext.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetRptInvAgedLocationData(bool isOptSearch, string username, string searchtext)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvAgedGetLocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("SQUserName", username);
                _dBContext.AddParameters("SQSearchBy", searchtext);
                // Unlike the entity queries, this passes the name and parameter list and returns a
                // DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// RPTs the inventory aged.
        /// </summary>
        /// <param name="SQUserName">Name of the sq user.</param>
        /// <param name="SQstrLocNameList">The s qstr loc name list.</param>
        /// <param name="bitOptInactive">if set to <c>true</c> [bit opt inactive].</param>
        /// <param name="SQAsAt">The s qas at.</param>
        /// <param name="bitblnBPToolsMode">if set to <c>true</c> [bit BP tools mode].</param>
        /// <param name="bitAll">if set to <c>true</c> [bit all].</param>
        /// <param name="bitChkUseCalAge">if set to <c>true</c> [bit CHK use cal age].</param>
        /// <param name="bitOptCurrent">if set to <c>true</c> [bit opt current].</param>
        /// <param name="intPeriod1">The int period1.</param>
        /// <param name="intPeriod2">The int period2.</param>
        /// <param name="intPeriod3">The int period3.</param>
        /// <param name="intPeriod4">The int period4.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable RptInventoryAged(string SQUserName, string SQstrLocNameList, bool bitOptInactive, DateTime SQAsAt, bool bitblnBPToolsMode,
           bool bitAll, bool bitChkUseCalAge, bool bitOptCurrent, int intPeriod1, int intPeriod2, int intPeriod3, int intPeriod4
            )
        {
            try
            {
                _dBContext.ProcedureName = "prGetRptInvAged";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUserName", SQUserName);
                // The location list is passed as one string; its format is decided by the caller
                // and the procedure.
                _dBContext.AddParameters("SQstrLocNameList", SQstrLocNameList);
                _dBContext.AddParameters("bitOptInactive", bitOptInactive);
                _dBContext.AddParameters("SQAsAt", SQAsAt);
                _dBContext.AddParameters("bitblnBPToolsMode", bitblnBPToolsMode);
                _dBContext.AddParameters("bitAll", bitAll);
                _dBContext.AddParameters("bitChkUseCalAge", bitChkUseCalAge);
                _dBContext.AddParameters("bitOptCurrent", bitOptCurrent);
                // The four aging period bounds are passed unchecked; order and units are decided
                // by the procedure.
                _dBContext.AddParameters("intPeriod1", intPeriod1);
                _dBContext.AddParameters("intPeriod2", intPeriod2);
                _dBContext.AddParameters("intPeriod3", intPeriod3);
                _dBContext.AddParameters("intPeriod4", intPeriod4);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
