/*
 * Runs one stored procedure that compares profit centers over a date range and a budget-period
 * range, and returns the rows as a DataTable. The method sets ProcedureName, builds the parameter
 * set on the shared _dBContext, and then executes using the name it has just set.
 */
using System;
using Palladium.BusinessService.GeneralLedger.Reports;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptCentersCompareSetupService : BaseService
    {
        public RptCentersCompareSetupService() : base(false)
        {
        }

        /// <summary>
        /// Follows the center income multi-set query but replaces the as-at date with StartDate and
        /// EndDate, sent as SQStartDate and SQFinishDate, and adds intBudPeriodStart and
        /// intBudPeriodEnds. TxtLoc and strSplit again go as txtLoc_Length and strSplit_Length.
        /// </summary>
        public DataTable ucRptCentersCompareSetupLoadQuery(string strLevel, bool IsOptCurrentYear, int TxtLoc, int strSplit,
                                                  DateTime StartDate, DateTime EndDate, string strSplit_0, string strSplit_1, 
                                                  string strSplit_2, string strSplit_3, int intBudPeriodStart, int intBudPeriodEnds)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCentersCompareSetupLoadQuery";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strLevels", strLevel);
                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("txtLoc_Length", TxtLoc);
                _dBContext.AddParameters("strSplit_Length", strSplit);
                _dBContext.AddParameters("SQStartDate", StartDate);
                _dBContext.AddParameters("SQFinishDate", EndDate);
                _dBContext.AddParameters("strSplit_0", strSplit_0);
                _dBContext.AddParameters("strSplit_1", strSplit_1);
                _dBContext.AddParameters("strSplit_2", strSplit_2);
                _dBContext.AddParameters("strSplit_3", strSplit_3);
                _dBContext.AddParameters("intBudPeriodStart", intBudPeriodStart);
                _dBContext.AddParameters("intBudPeriodEnds", intBudPeriodEnds);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
