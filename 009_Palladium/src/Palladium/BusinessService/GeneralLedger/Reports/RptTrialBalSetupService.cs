/*
 * Runs the two trial balance load procedures and returns each result as a DataTable. These methods
 * never assign ProcedureName; they pass the procedure name as a literal to
 * ExecWithStoreProcedureDataTable, so whatever name the context already holds is left as it was.
 * Each call runs CreateParameters before adding the three year flags and uidYearID.
 */
using System;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptTrialBalSetupService : BaseService
    {
        public RptTrialBalSetupService() : base(false)
        {
        }

        public DataTable ucRptTrialBalLoadQuery_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid uidYearID)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptTrialBalLoadQuery_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds AsAtDate as a fifth parameter, SQAsAtDate, after the four shared with
        /// ucRptTrialBalLoadQuery_1. The year flags and uidYearID are sent the same way as there.
        /// </summary>
        public DataTable ucRptTrialBalLoadQuery_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid uidYearID, DateTime AsAtDate)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                _dBContext.AddParameters("SQAsAtDate", AsAtDate);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptTrialBalLoadQuery_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
