/*
 * Supplies the pending payment approvals report through two stored procedure calls. The first
 * returns a typed list of rows and the second returns the report data as a DataTable. Both send
 * the current user name from SystemVariables, so their results depend on the signed-in user. The
 * list call also sends the BPTools mode flag. Each call follows the same order on the shared
 * context: set the name, create the parameters, add the values, then execute.
 */
using Palladium.BusinessService;
using Palladium.Entities.AccountsPayable;
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
namespace Palladium.BusinessService.AccountPayable.Reports
{

    public class RptPendingPayApprovalService:BaseService
    {
        public RptPendingPayApprovalService() : base(false)
        {
        }

        #region LoadRptPendingPayApprovalData
        /// <summary>
        /// Takes no arguments. The mode flag and the user name are read from SystemVariables at the
        /// moment of the call.
        /// </summary>
        public IEnumerable<RptPendingPayApprovalEntity> LoadRptPendingPayApprovalData()
        {
            try
            {
                _dBContext.ProcedureName = "LoadRptPendingPayApprovalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("SQUserName", SystemVariables.UserName);
                return _dBContext.ExecWithStoreProcedure<RptPendingPayApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptPendingPayApprovalReportData
        /// <summary>
        /// isDrillDown and SQVendor are passed through unchanged. SQVendor is added even when it is
        /// null or empty, unlike the optional search text in the other report services.
        /// </summary>
        public DataTable GetRptPendingPayApprovalReportData(bool isDrillDown, string SQVendor)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPendingPayApprovalReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsDrillDown", isDrillDown);
                _dBContext.AddParameters("SQVendor", SQVendor);
                // The user name goes in as UserName here but as SQUserName in the list call, so
                // the two procedures expect different parameter names for the same value.
                _dBContext.AddParameters("UserName", SystemVariables.UserName);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
