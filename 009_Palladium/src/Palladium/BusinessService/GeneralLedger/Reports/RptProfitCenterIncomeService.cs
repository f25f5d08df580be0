/*
 * Loads data for a profit center income report through three stored procedures. Two setup queries
 * mirror the allocation report's eleven-value signature and return
 * RptProfitCenterIncomeLoadQueryEntity rows. A third query takes a smaller set of inputs and
 * returns RptProfitCenterIncomeGridControlClassCenterIncomeEntity rows. Every method sets a
 * procedure name on the inherited _dBContext, calls CreateParameters, adds named values and then
 * executes the built command, so calls on one instance must not interleave. Inputs are forwarded
 * unchanged, and any exception is rethrown to the caller.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports {
    public class RptProfitCenterIncomeService : BaseService {
        /// <summary>
        /// Sends the level string, current-year and include-lower flags, two lengths, a date range
        /// and four split strings to SPRptCenterIncomeSetupLoadQuery_1_WPF.
        /// </summary>
        public IEnumerable<RptProfitCenterIncomeLoadQueryEntity> SPRptCenterIncomeSetupLoadQuery_1(string strLevels, bool optCurrentYear_IsChecked, bool chkIncLower_IsChecked, int txtLoc_Length, int strSplit_Length, DateTime SQStartDate, DateTime SQFinishDate, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3) {
            try {
                _dBContext.ProcedureName = "SPRptCenterIncomeSetupLoadQuery_1_WPF";

                _dBContext.CreateParameters();

                // The quoted names must match what the procedure receives. Changing a string here
                // changes which value the procedure gets.
                _dBContext.AddParameters("strLevels",strLevels);
                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("chkIncLower_IsChecked",chkIncLower_IsChecked);
                _dBContext.AddParameters("txtLoc_Length",txtLoc_Length);
                _dBContext.AddParameters("strSplit_Length",strSplit_Length);
                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);
                _dBContext.AddParameters("strSplit_0",strSplit_0);
                _dBContext.AddParameters("strSplit_1",strSplit_1);
                _dBContext.AddParameters("strSplit_2",strSplit_2);
                _dBContext.AddParameters("strSplit_3",strSplit_3);

                return _dBContext.ExecWithStoreProcedure<RptProfitCenterIncomeLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) {

                throw ex;
            }
        } //SPRptCenterIncomeSetupLoadQuery_1

        /// <summary>
        /// Has the same inputs and entity type as the first setup query; only the procedure name
        /// SPRptCenterIncomeSetupLoadQuery_2_WPF differs.
        /// </summary>
        public IEnumerable<RptProfitCenterIncomeLoadQueryEntity> SPRptCenterIncomeSetupLoadQuery_2(string strLevels, bool optCurrentYear_IsChecked, bool chkIncLower_IsChecked, int txtLoc_Length, int strSplit_Length, DateTime SQStartDate, DateTime SQFinishDate, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3) {
            try {
                _dBContext.ProcedureName = "SPRptCenterIncomeSetupLoadQuery_2_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("strLevels",strLevels);
                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("chkIncLower_IsChecked",chkIncLower_IsChecked);
                _dBContext.AddParameters("txtLoc_Length",txtLoc_Length);
                _dBContext.AddParameters("strSplit_Length",strSplit_Length);
                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);
                _dBContext.AddParameters("strSplit_0",strSplit_0);
                _dBContext.AddParameters("strSplit_1",strSplit_1);
                _dBContext.AddParameters("strSplit_2",strSplit_2);
                _dBContext.AddParameters("strSplit_3",strSplit_3);

                return _dBContext.ExecWithStoreProcedure<RptProfitCenterIncomeLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) {

                throw ex;
            }
        } //SPRptCenterIncomeSetupLoadQuery_2

        /// <summary>
        /// Unlike the setup queries, this sends chkInactive_IsChecked and the text txtLoc_Text
        /// instead of a location length, and sends no level string or dates.
        /// </summary>
        public IEnumerable<RptProfitCenterIncomeGridControlClassCenterIncomeEntity> SPRptCenterBusinessLogicOnLoaded(bool optCurrentYear_IsChecked, bool chkInactive_IsChecked, int strSplit_Length, string txtLoc_Text, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3) {
            try {
                // The C# method name lacks the _1_WPF suffix that this procedure name carries.
                _dBContext.ProcedureName = "SPRptCenterBusinessLogicOnLoaded_1_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("chkInactive_IsChecked",chkInactive_IsChecked);
                // strSplit_Length is forwarded beside the four split strings, as in the setup
                // queries. Callers must keep the two consistent.
                _dBContext.AddParameters("strSplit_Length",strSplit_Length);
                _dBContext.AddParameters("txtLoc_Text",txtLoc_Text);
                _dBContext.AddParameters("strSplit_0",strSplit_0);
                _dBContext.AddParameters("strSplit_1",strSplit_1);
                _dBContext.AddParameters("strSplit_2",strSplit_2);
                _dBContext.AddParameters("strSplit_3",strSplit_3);

                // The result is read into the grid entity type, not the load-query entity type
                // returned by the two setup methods.
                return _dBContext.ExecWithStoreProcedure<RptProfitCenterIncomeGridControlClassCenterIncomeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) {

                throw ex;
            }
        } //SPRptCenterBusinessLogicOnLoaded
    }
}
