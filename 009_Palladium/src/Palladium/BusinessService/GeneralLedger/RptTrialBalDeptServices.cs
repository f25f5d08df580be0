/*
 * Runs the department trial balance report and one on-load lookup. The report query passes its
 * procedure name directly to ExecWithStoreProcedureDataTable and returns a DataTable. The lookup
 * sets ProcedureName and returns mapped entities.
 */
using Palladium.Entities.GeneralLedger;
using System.Collections.Generic;
using System.Data;
using System;
using System.Data.SqlClient;

namespace Palladium.BusinessService.GeneralLedger
{
    public class RptTrialBalDeptServices : BaseService
    {
        #region Report Load

        public DataTable ucRptTrialBalDeptLoadQuery_1(string SQDept, Guid SQuidYearID,
            bool optCurrentYear,
            bool optPreviousYear,
            bool optHistoryYear,
            DateTime dteAsAtDate,
            decimal nudExchange)

        {
            try
            {
                // ProcedureName is not set in this method because the name is given directly to
                // the executor below. ProcedureName therefore keeps whatever value an earlier call
                // left.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", SQDept);
                // The year ID is sent as a Guid here, whereas the balance sheet services send year
                // IDs as strings.
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("dteAsAtDate", dteAsAtDate);
                // The exchange rate argument nudExchange is sent under the name decExchange.
                _dBContext.AddParameters("decExchange", nudExchange);
                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListTrialBalDept_LoadQuery_1", _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        #endregion

    }
}
