/*
 * Runs stored procedures that supply rows for a comparative departmental income statement report
 * and returns each result set as RptDepartmentalIncomeStatementComparativeEntity objects. Every
 * method takes the same steps on the inherited _dBContext: set the procedure name, call
 * CreateParameters, add named values, then execute the command from GetExecuteSqlCommand with the
 * collected parameters. The procedure name and parameter list are held on that one context object,
 * so one call's setup must finish before another call on the same instance changes it. The year
 * flags and year Guid are only forwarded; no year choice is made in C#. Any exception is rethrown
 * to the caller.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptDepartmentalIncomeStatementsComparativeService : BaseService
    {
        /// <summary>
        /// Sends the three year flags and the year Guid to procedure
        /// SPRptListIncomeDeptCLoadQuery_1_WPF and returns whatever rows it yields.
        /// </summary>
        public IEnumerable<RptDepartmentalIncomeStatementComparativeEntity> SPRptListIncomeDeptCLoadQuery_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID)
        {
            try
            {
                // The procedure name must be set before GetExecuteSqlCommand runs, because that
                // call builds the command from the context's current state.
                _dBContext.ProcedureName = "SPRptListIncomeDeptCLoadQuery_1_WPF";

                _dBContext.CreateParameters();

                // The quoted strings are the parameter names sent to the procedure. They must stay
                // as written even if the C# argument names change.
                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);

                // Parameters.ToArray() is read only after every AddParameters call, so all four
                // values reach the procedure.
                return _dBContext.ExecWithStoreProcedure<RptDepartmentalIncomeStatementComparativeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptListIncomeDeptCLoadQuery_1

        /// <summary>
        /// Takes the same inputs as the first query plus a start and finish date, and sends all six
        /// to SPRptListIncomeDeptCLoadQuery_2_WPF.
        /// </summary>
        public IEnumerable<RptDepartmentalIncomeStatementComparativeEntity> SPRptListIncomeDeptCLoadQuery_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID, DateTime SQStart, DateTime SQFinish)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListIncomeDeptCLoadQuery_2_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);
                // The two dates are passed exactly as given. Nothing here checks that SQStart
                // comes before SQFinish.
                _dBContext.AddParameters("SQStart",SQStart);
                _dBContext.AddParameters("SQFinish",SQFinish);

                return _dBContext.ExecWithStoreProcedure<RptDepartmentalIncomeStatementComparativeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptListIncomeDeptCLoadQuery_2

        /// <summary>
        /// Has the same signature and parameter list as the first query but calls
        /// SPRptListIncomeDeptCLoadQuery_3_WPF. Only the procedure name tells the two apart.
        /// </summary>
        public IEnumerable<RptDepartmentalIncomeStatementComparativeEntity> SPRptListIncomeDeptCLoadQuery_3(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListIncomeDeptCLoadQuery_3_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);

                return _dBContext.ExecWithStoreProcedure<RptDepartmentalIncomeStatementComparativeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptListIncomeDeptCLoadQuery_3
    }
}
