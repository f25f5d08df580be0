/*
 * Fetches profit-center data for the center income multi-set report from two stored procedures,
 * each returned as a DataTable. Both methods store the procedure name in _dBContext.ProcedureName,
 * build parameters with CreateParameters and AddParameters, then read that same property back when
 * executing. So the name set at the top of a method is the one that runs.
 */
using System;
using Palladium.BusinessService.GeneralLedger.Reports;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptCenterIncomeMultiSetService : BaseService
    {
        public RptCenterIncomeMultiSetService() : base(false)
        {
        }

        /// <summary>
        /// Loads the center list. strSplit_Length is sent together with the four fixed strSplit
        /// slots, so the caller supplies the count and the pieces separately and the procedure
        /// receives both.
        /// </summary>
        public DataTable ucRptCenterBusinessLogicOnLoaded_1(bool IsOptCurrentYear, bool IsChkInactive, int strSplit_Length, string TxtLoc, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCenterBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("chkInactive_IsChecked", IsChkInactive);
                _dBContext.AddParameters("strSplit_Length", strSplit_Length);   
                _dBContext.AddParameters("txtLoc_Text", TxtLoc);
                _dBContext.AddParameters("strSplit_0", strSplit_0);
                _dBContext.AddParameters("strSplit_1", strSplit_1);
                _dBContext.AddParameters("strSplit_2", strSplit_2);
                _dBContext.AddParameters("strSplit_3", strSplit_3);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the multi-set income query as at AsAtDate. Several parameters are renamed: strLevel
        /// goes as strLevels, the int TxtLoc as txtLoc_Length and the int strSplit as
        /// strSplit_Length. So TxtLoc here goes under a length name, not as the txtLoc_Text value
        /// the first method sends.
        /// </summary>
        public DataTable ucRptCenterIncomeMultiSetLoadQuery_1(string strLevel, bool IsOptCurrentYear, bool IsChkIncLower, int TxtLoc, int strSplit,
                                                  DateTime AsAtDate, string strSplit_0, string strSplit_1, string strSplit_2, string strSplit_3)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCenterIncomeMultiSetLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strLevels", strLevel);
                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("chkIncLower_IsChecked", IsChkIncLower);
                _dBContext.AddParameters("txtLoc_Length", TxtLoc);
                _dBContext.AddParameters("strSplit_Length", strSplit);
                _dBContext.AddParameters("SQAsAt", AsAtDate);
                _dBContext.AddParameters("strSplit_0", strSplit_0);
                _dBContext.AddParameters("strSplit_1", strSplit_1);
                _dBContext.AddParameters("strSplit_2", strSplit_2);
                _dBContext.AddParameters("strSplit_3", strSplit_3);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
