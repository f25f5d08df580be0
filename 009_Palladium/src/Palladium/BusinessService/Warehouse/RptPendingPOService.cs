/*
 * Fetches pending purchase order report rows through two stored procedures. Each call sets the
 * procedure name and its parameters on the shared _dBContext before executing.
 */
using Palladium.Entities.Warehouse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Warehouse
{
    public class RptPendingPOService:BaseService
    {
        public IEnumerable<RptPendingPOEntity> LoadRptPendingPO(bool bpTool, string userName)
        {
                try
                {
                    _dBContext.ProcedureName = "LoadRptPendingPO";
                    _dBContext.CreateParameters();
                    // The flag and the user name go through unchanged as BPToolsMode and
                    // SQUserName, with no mapping of null to DBNull.
                    _dBContext.AddParameters("BPToolsMode", bpTool);
                    _dBContext.AddParameters("SQUserName", userName);
                    return _dBContext.ExecWithStoreProcedure<RptPendingPOEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                catch (Exception ex)
                { throw ex; }
            }

        public IEnumerable<RptPendingPOEntity> GetRptPendingPOReportData(bool IsSummaryChecked, string itemList)
        {
                try
                {
                    _dBContext.ProcedureName = "GetRptPendingPOReportData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("IsSummaryChecked", IsSummaryChecked);
                    // The itemList string is sent under the parameter name SQVendor. The executed
                    // result is returned as is, without the ToList used in other services.
                    _dBContext.AddParameters("SQVendor", itemList);
                    return _dBContext.ExecWithStoreProcedure<RptPendingPOEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                catch (Exception ex)
                { throw ex; }
            }

        public RptPendingPOService() : base(false) { }
    }
}
