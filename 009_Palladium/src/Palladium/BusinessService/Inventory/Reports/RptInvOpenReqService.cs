/*
 * Serves an open-requisitions report. GetCopFlag reads one boolean company option through the
 * repository layer. The other three methods each run a stored procedure on the shared _dBContext:
 * RptGetCenterLogicOnLoaded returns lookup rows as a DataTable, GetInvOpenReqData lists selectable
 * entries as InventoryEntity objects, and GetInvOpenReqReportData takes the selected entries back
 * and returns report rows. The four split strings and their count come from the caller already
 * split and are passed through unchanged. Each procedure call sets ProcedureName, calls
 * CreateParameters to replace the previous list, then adds parameters and executes.
 */
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvOpenReqService : BaseService
    {
        /// <summary>
        /// Company settings, filled in each constructor from CommonService.
        /// </summary>
        private Entities.MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        /// <summary>
        /// Creates no DbContext of its own; queries use the _dBContext set by the base constructor.
        /// </summary>
        public RptInvOpenReqService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptInvOpenReqService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // An empty connection string leaves the context as the base class set it.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        public bool GetCopFlag()
        {
            try
            {
                // Reads blnIRApprovalsEnable from the first tblCoOpt row the query yields, with no
                // ordering applied. An empty table returns the default, false.
                return _dBContext.Repository<tblCoOpt>().Table().Select(c => c.blnIRApprovalsEnable).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The split pieces arrive already separated, with strSplit_Length as their count. Null
        /// strings here are added as given, without the DBNull mapping used in the other methods.
        /// </summary>
        public DataTable RptGetCenterLogicOnLoaded(bool optCurrentYear_IsChecked, bool chkInactive_IsChecked, int strSplit_Length, string txtLoc_Text, string strSplit_0, string strSplit_1,
            string strSplit_2, string strSplit_3, string strSearch)
        {
            try
            {
                _dBContext.ProcedureName = "RptGetCenterLogicOnLoaded";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("chkInactive_IsChecked", chkInactive_IsChecked);
                _dBContext.AddParameters("strSplit_Length", strSplit_Length);
                _dBContext.AddParameters("txtLoc_Text", txtLoc_Text);
                _dBContext.AddParameters("strSplit_0", strSplit_0);
                _dBContext.AddParameters("strSplit_1", strSplit_1);
                _dBContext.AddParameters("strSplit_2", strSplit_2);
                _dBContext.AddParameters("strSplit_3", strSplit_3);
                _dBContext.AddParameters("strSearch", strSearch);

                // Returns the procedure's rows as a DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<Entities.InventoryEntity> GetInvOpenReqData(bool isOptFilterByLocation, bool isOptFilterByDept, 
            bool isOptFilterByEmp, bool isOptFilterByApprover, bool isOptFilterByItems, bool isOptOpenReq, 
            bool isSearch, string searchText, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvOpenReqGetData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptFilterByLocation", isOptFilterByLocation);
                _dBContext.AddParameters("IsOptFilterByDept", isOptFilterByDept);
                _dBContext.AddParameters("IsOptFilterByEmp", isOptFilterByEmp);
                _dBContext.AddParameters("IsOptFilterByApprover", isOptFilterByApprover);
                _dBContext.AddParameters("IsOptFilterByItems", isOptFilterByItems);
                _dBContext.AddParameters("IsOptOpenReq", isOptOpenReq);
                _dBContext.AddParameters("IsSearch", isSearch);
                // Only SearchText maps null to DBNull; userName is added as given.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQUserName", userName);

                // ToList reads all rows before returning, so errors from the procedure are raised
                // within this method.
                return _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvOpenReqReportData(ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isOptIssueReq, bool isOptOpenReq, bool isOptFilterByLocation, bool isOptFilterByDept, bool isOptFilterByEmp,
            bool isOptFilterByApprover, bool isOptFilterByItems, bool isOptFilterByProfitCenter, bool isChkOverBudgetItems, 
            DateTime startDate, DateTime finishDate, int strSplitLength, string strSplit0, string strSplit1, string strSplit2, 
            string strSplit3)
        {
            try
            {
                // The values come from each selected entity's PartNumber and are joined with
                // commas. R1 and R2 become "R1,R2", and an empty selection sends an empty string.
                // A null collection throws at Count.
                List<string> reqNrs = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    reqNrs.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                _dBContext.ProcedureName = "RptInvOpenReqGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptIssueReq", isOptIssueReq);
                _dBContext.AddParameters("IsOptOpenReq", isOptOpenReq);
                _dBContext.AddParameters("IsOptFilterByLocation", isOptFilterByLocation);
                _dBContext.AddParameters("IsOptFilterByDept", isOptFilterByDept);
                _dBContext.AddParameters("IsOptFilterByEmp", isOptFilterByEmp);
                _dBContext.AddParameters("IsOptFilterByApprover", isOptFilterByApprover);
                _dBContext.AddParameters("IsOptFilterByItems", isOptFilterByItems);
                _dBContext.AddParameters("IsOptFilterByProfitCenter", isOptFilterByProfitCenter);
                _dBContext.AddParameters("IsChkOverBudgetItems", isChkOverBudgetItems);
                // The start and end dates are sent as 24-hour text strings.
                _dBContext.AddParameters("SQStartDate", startDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQEndDate", finishDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQReqNr", string.Join(",", reqNrs) ?? (object)DBNull.Value);
                // StrSplit carries strSplitLength as a boxed int. Each of the four split strings
                // that follow is sent as SQL NULL when it is null.
                _dBContext.AddParameters("StrSplit", (object)strSplitLength ?? DBNull.Value);
                _dBContext.AddParameters("strSplit_0", strSplit0 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSplit_1", strSplit1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSplit_2", strSplit2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("strSplit_3", strSplit3 ?? (object)DBNull.Value);

                // Runs the report procedure with every parameter above and returns its rows as a
                // DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
