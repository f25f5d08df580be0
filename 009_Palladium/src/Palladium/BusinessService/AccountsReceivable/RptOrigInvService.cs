/*
 * Supplies the original invoice report through four stored procedures, each returning a DataTable.
 * Two select by date range and module list, with a choice of document date through optDocDate; the
 * other two select by invoice document ID. The BP tools mode and user name go only to the
 * header-level procedures, not to the DT ones. Constructors work as in the other report services,
 * swapping in their own context when given a non-empty connection string.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Data;
using Entities = Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptOrigInvService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;
        
     
        /// <summary>
        /// Keeps the inherited _dBContext and loads company settings through a CommonService on an
        /// empty connection string.
        /// </summary>
        public RptOrigInvService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// A null or empty connectionString leaves the BaseService context in place; otherwise
        /// every method here uses the new one.
        /// </summary>
        public RptOrigInvService(string connectionString)
          : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }
        /// <summary>
        /// Invoices in the StartDate to EndDate range for the given modules, limited by BP tools
        /// mode and user name.
        /// </summary>
        public DataTable ucRptOrigInv(DateTime StartDate, DateTime EndDate, string Modules, bool optDocDate, bool BPToolsMode, string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "SP_RptOrigInv";
                _dBContext.CreateParameters();
                // Both dates are sent as text in year-month-day hour:minute:second form.
                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", EndDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQModules", Modules);
                _dBContext.AddParameters("blnoptDocDate", optDocDate);
                _dBContext.AddParameters("blnBPToolsMode", BPToolsMode);
                _dBContext.AddParameters("SQUserName", UserName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Takes the same range, modules and date option as ucRptOrigInv but calls SP_RptOrigInvDT
        /// with no BP tools or user parameters.
        /// </summary>
        public DataTable ucRptOrigInvDT(DateTime StartDate, DateTime EndDate, string Modules, bool optDocDate)
        {
            try
            {
                _dBContext.ProcedureName = "SP_RptOrigInvDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", EndDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQModules", Modules);
                _dBContext.AddParameters("blnoptDocDate", optDocDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Selects one invoice by strInvDocID rather than by date, still passing modules, BP tools
        /// mode and user name.
        /// </summary>
        public DataTable ucRptOrigInvNew(string Modules, bool BPToolsMode, string UserName, string strInvDocID)
        {
            try
            {
                _dBContext.ProcedureName = "SP_RptOrigInvNew";
                _dBContext.CreateParameters();
                // The document ID is passed as a string, exactly as given.
                _dBContext.AddParameters("SQstrInvDocID", strInvDocID);
                _dBContext.AddParameters("SQModules", Modules);
                _dBContext.AddParameters("blnBPToolsMode", BPToolsMode);
                _dBContext.AddParameters("SQUserName", UserName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Detail for one invoice: modules, document ID and the document subtype, with no user
        /// filter.
        /// </summary>
        public DataTable ucRptOrigInvNewDT(string Modules, string strInvDocID, string docSubtype)
        {
            try
            {
                _dBContext.ProcedureName = "SP_RptOrigInvNewDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQModules", Modules);
                _dBContext.AddParameters("SQstrInvDocID", strInvDocID);
                _dBContext.AddParameters("SQdocSubType", docSubtype);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

    }
}
