/*
 * Loads data for a profit center allocations report through two stored procedures that share one
 * signature and return RptProfitCenterAllocationsLoadQueryEntity rows. Each method names its
 * procedure on the inherited _dBContext, calls CreateParameters, adds eleven named values and runs
 * the command built from that state. The caller splits its own input into strSplit_0 through
 * strSplit_3 and supplies the lengths; this class only forwards them. Because the context is
 * reconfigured on every call, one call's setup must finish before the next starts.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports {
    public class RptProfitCenterAllocationsService : BaseService {
        /// <summary>
        /// Sends the level string, two flags, two length values, a date range and four split
        /// strings to SPRptCenterAllocSetupLoadQuery_1_WPF.
        /// </summary>
        public IEnumerable<RptProfitCenterAllocationsLoadQueryEntity> SPRptCenterAllocSetupLoadQuery_1(string strLevels, bool optCurrentYear_IsChecked, bool chkIncLower_IsChecked, int txtLoc_Length, int strSplit_Length, DateTime SQStartDate, DateTime SQFinishDate, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3) {
            try {
                _dBContext.ProcedureName = "SPRptCenterAllocSetupLoadQuery_1_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("strLevels",strLevels);
                _dBContext.AddParameters("optCurrentYear_IsChecked",optCurrentYear_IsChecked);
                _dBContext.AddParameters("chkIncLower_IsChecked",chkIncLower_IsChecked);
                _dBContext.AddParameters("txtLoc_Length",txtLoc_Length);
                // strSplit_Length travels as a separate value. No check here ties it to how many
                // of the four split strings are filled in.
                _dBContext.AddParameters("strSplit_Length",strSplit_Length);
                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);
                // All four split strings are always added, so callers with fewer pieces must still
                // pass an argument for each one.
                _dBContext.AddParameters("strSplit_0",strSplit_0);
                _dBContext.AddParameters("strSplit_1",strSplit_1);
                _dBContext.AddParameters("strSplit_2",strSplit_2);
                _dBContext.AddParameters("strSplit_3",strSplit_3);

                return _dBContext.ExecWithStoreProcedure<RptProfitCenterAllocationsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) {

                throw ex;
            }
        } //SPRptCenterAllocSetupLoadQuery_1

        /// <summary>
        /// Has the same eleven inputs in the same order as the first query, but calls
        /// SPRptCenterAllocSetupLoadQuery_2_WPF.
        /// </summary>
        public IEnumerable<RptProfitCenterAllocationsLoadQueryEntity> SPRptCenterAllocSetupLoadQuery_2(string strLevels, bool optCurrentYear_IsChecked, bool chkIncLower_IsChecked, int txtLoc_Length, int strSplit_Length, DateTime SQStartDate, DateTime SQFinishDate, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3) {
            try {
                _dBContext.ProcedureName = "SPRptCenterAllocSetupLoadQuery_2_WPF";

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

                // The rows map to the same entity type as the first allocation query.
                return _dBContext.ExecWithStoreProcedure<RptProfitCenterAllocationsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) {

                throw ex;
            }
        } //SPRptCenterAllocSetupLoadQuery_2
    }
}
