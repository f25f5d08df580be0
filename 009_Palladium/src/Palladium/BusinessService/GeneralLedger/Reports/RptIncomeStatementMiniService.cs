/*
 * Fetches data for a condensed income statement report through four stored procedures. Two of them
 * return RptIncomeStatementMiniRefreshEntity rows and two return
 * RptIncomeStatementMiniLoadQueryEntity rows. Each method sets a procedure name on the inherited
 * _dBContext, calls CreateParameters, adds named values, and then executes the command built from
 * that state. The year flags, year Guid and the inactive flag are passed through unchanged; no
 * filtering is done in C#. Since every call rewrites the same context, calls on one instance must
 * not overlap. Failures are rethrown to the caller.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptIncomeStatementMiniService : BaseService
    {
        /// <summary>
        /// Sends the three year flags, the year Guid and chkInactive_IsChecked to
        /// SPRptIncomeMiniRefreshForm_1, and maps the resulting rows to
        /// RptIncomeStatementMiniRefreshEntity.
        /// </summary>
        public IEnumerable<RptIncomeStatementMiniRefreshEntity> SPRptIncomeMiniRefreshForm_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID,bool chkInactive_IsChecked)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeMiniRefreshForm_1";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);
                // This method and the second refresh method add chkInactive_IsChecked; the two
                // load queries do not send it.
                _dBContext.AddParameters("chkInactive_IsChecked",chkInactive_IsChecked);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementMiniRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptIncomeMiniRefreshForm_1

        /// <summary>
        /// Takes the same five inputs in the same order as the first refresh method, but sends them
        /// to SPRptIncomeMiniRefreshForm_2.
        /// </summary>
        public IEnumerable<RptIncomeStatementMiniRefreshEntity> SPRptIncomeMiniRefreshForm_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID,bool chkInactive_IsChecked)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeMiniRefreshForm_2";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);
                _dBContext.AddParameters("chkInactive_IsChecked",chkInactive_IsChecked);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementMiniRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptIncomeMiniRefreshForm_2

        /// <summary>
        /// Sends only the three year flags and the year Guid to SPRptIncomeMiniLoadQuery_1 and
        /// returns RptIncomeStatementMiniLoadQueryEntity rows.
        /// </summary>
        public IEnumerable<RptIncomeStatementMiniLoadQueryEntity> SPRptIncomeMiniLoadQuery_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID)
        {
            try
            {
                // This procedure name has no _WPF suffix, while the second load query's name does.
                // Each name is used exactly as written.
                _dBContext.ProcedureName = "SPRptIncomeMiniLoadQuery_1";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementMiniLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptIncomeMiniLoadQuery_1

        /// <summary>
        /// Adds a start and finish date to the load-query inputs and calls
        /// SPRptIncomeMiniLoadQuery_2_WPF. The rows map to the same entity type as the first load
        /// query.
        /// </summary>
        public IEnumerable<RptIncomeStatementMiniLoadQueryEntity> SPRptIncomeMiniLoadQuery_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID, DateTime SQStart, DateTime SQFinish)
        {
            try
            {
                // The suffix here differs from the first load query's procedure name, so renaming
                // either one affects only its own method.
                _dBContext.ProcedureName = "SPRptIncomeMiniLoadQuery_2_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked",optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked",optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID",SQuidYearID);
                _dBContext.AddParameters("SQStart",SQStart);
                _dBContext.AddParameters("SQFinish",SQFinish);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementMiniLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptIncomeMiniLoadQuery_2
    }
}
