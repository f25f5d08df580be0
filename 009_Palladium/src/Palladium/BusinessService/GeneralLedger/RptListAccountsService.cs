/*
 * Fetches rows for the account listing report by running one stored procedure with a single year
 * flag and mapping the results to typed list entries.
 */
using Palladium.BusinessService;
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.GeneralLedger
{
    public class RptListAccountsService : BaseService
    {
        /// <summary>
        /// A true Current is sent as rbCurrentYear_IsChecked and selects the current-year account
        /// list.
        /// </summary>
        public IEnumerable<RptListAccountsReportDataList> GetRptListAccountsReportDataList(bool Current)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListAccountsLoadQuery_1";
                // The parameters are set up after the procedure name is set and before the flag is
                // added, in the same order the other report services use on the shared _dBContext.
                _dBContext.CreateParameters();

                _dBContext.AddParameters("rbCurrentYear_IsChecked", Current);

                return _dBContext.ExecWithStoreProcedure<RptListAccountsReportDataList>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
