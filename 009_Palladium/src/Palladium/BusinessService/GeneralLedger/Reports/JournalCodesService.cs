/*
 * Loads the journal codes report into a DataTable through a stored procedure, passing it one
 * setting read from SystemVariables.
 */
namespace Palladium.BusinessService.GeneralLedger.Reports
{
    using Common.Shared;
    using System;
    using System.Data;
    using System.Windows.Forms;

    #region Journal Codes 
    public class JournalCodesService : BaseService
    {
        public System.Data.DataTable GetJournalCodesReportData()
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalCodesReportData";
                _dBContext.CreateParameters();
                // Sent under the name PL_InvSortDescription. The value is read from
                // SystemVariables each time the method runs and is not supplied by the caller.
                _dBContext.AddParameters("PL_InvSortDescription", SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion
}
