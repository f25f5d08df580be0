/*
 * Loads the account sets report into a DataTable by running one parameterless stored procedure
 * through the context inherited from BaseService.
 */
namespace Palladium.BusinessService.GeneralLedger.Reports
{
    using Common.Shared;
    using System;
    using System.Data;
    using System.Windows.Forms;

    #region Account Sets 

    public class AccountSetsService : BaseService
    {
        public System.Data.DataTable GetAccountSetsReportData()
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountSetsReportData";
                // Parameters are prepared even though none are added, because the executor is
                // handed the context's parameter collection.
                _dBContext.CreateParameters();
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
