/*
 * Returns the project financial information report as a DataTable from one stored procedure,
 * passing a project number and an IsAll flag through the shared _dBContext.
 */
using System;
using System.Data;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptPrjFinInfoService : BaseService
    {
        /// <summary>
        /// GetRptPrjFinInfoReportData
        /// </summary>
        public DataTable GetRptPrjFinInfoReportData(string SQPrjNumber,bool IsAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPrjFinInfoReportData";
                _dBContext.CreateParameters();
                // SQPrjNumber goes through without a null-to-DBNull change.
                _dBContext.AddParameters("SQProjNum", SQPrjNumber);
                _dBContext.AddParameters("IsAll", IsAll);
               return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
