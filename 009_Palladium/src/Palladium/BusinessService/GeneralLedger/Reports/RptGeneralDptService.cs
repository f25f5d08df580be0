/*
 * Supports the general ledger department report with stored procedure calls that each return a
 * DataTable. Two load queries fetch ledger rows for an account and department, one call refreshes
 * the form for a department and year, and four calls with no parameters fetch lookup tables. Every
 * method sets _dBContext.ProcedureName, calls CreateParameters, adds its values, and executes
 * using that stored name.
 */
using System;
using System.Data;


namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptGeneralDptService : BaseService
    {
        public RptGeneralDptService() : base(false)
        {
        }
  
        /// <summary>
        /// Account and department arrive as a string and an int and go as SQAcct and SQDept, and
        /// the exchange rate NudExchange is sent as SQdcnudExchange. StartDate and EndDate are sent
        /// as given, so DateTime.MinValue reaches the procedure as a date, unlike in
        /// ucRptGLGeneralDptLoadQuery_2.
        /// </summary>
        public DataTable ucRptGLGeneralDptLoadQuery_1(string strAcct, int intDept, Guid uidYearID,
                                                        DateTime StartDate, DateTime EndDate, decimal NudExchange,
                                                        bool IsOptCurrentYear, bool IsOptPreviousYear, bool IsOptHistoryYear,
                                                        bool IsOptSortDate)
        {
            try
            {
                // The four year and sort flags below are all forwarded as given, with no check
                // that only one year option is set.
                _dBContext.ProcedureName = "SPRptGLGeneralDptLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", strAcct);
                _dBContext.AddParameters("SQDept", intDept);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", EndDate);
                _dBContext.AddParameters("SQdcnudExchange", NudExchange);
                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", IsOptPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", IsOptHistoryYear);
                _dBContext.AddParameters("optSortDate_IsChecked", IsOptSortDate);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the account and department as strings and the year both as text (SQYear) and as a
        /// Guid (SQuidYearID). It also sends a description and a group number, and the exchange
        /// rate as SQExchange.
        /// </summary>
        public DataTable ucRptGLGeneralDptLoadQuery_2(string _intGLNumber, string _intDept, string _strYear,
                                                       DateTime _dteJournalDate, string _strDescription, Guid _uidYearID,
                                                       DateTime _dteJournalDate2, decimal _decExchange, int intGroupNumber)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptGLGeneralDptLoadQuery_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", _intGLNumber);
                _dBContext.AddParameters("SQDept", _intDept);
                _dBContext.AddParameters("SQYear", _strYear);
                // Example: if _dteJournalDate is left at default(DateTime), SQStart is sent as
                // NULL, and the (object) cast lets the DBNull and DateTime branches share one
                // type. SQEnd is handled the same way from _dteJournalDate2.
                _dBContext.AddParameters("SQStart", _dteJournalDate == DateTime.MinValue ? DBNull.Value : (object)_dteJournalDate);
                _dBContext.AddParameters("SQDescription", _strDescription);
                _dBContext.AddParameters("SQuidYearID", _uidYearID);
                _dBContext.AddParameters("SQEnd", _dteJournalDate2 == DateTime.MinValue ? DBNull.Value : (object)_dteJournalDate2);
                _dBContext.AddParameters("SQExchange", _decExchange);
                _dBContext.AddParameters("SQGroupNumber", intGroupNumber);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the three year flags, the inactive flag under the name optChkInactive, the year id
        /// as SQuidYearID and the department number as SQDeptNumber.
        /// </summary>
        public DataTable ucRptGLGeneralDptRefreshForm_1(bool IsOptCurrentYear, bool IsOptPreviousYear, bool IsOptHistoryYear, bool IsChkInactive, int intDeptNumber, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptGLGeneralDptRefreshForm_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", IsOptCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", IsOptPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", IsOptHistoryYear);
                _dBContext.AddParameters("optChkInactive", IsChkInactive);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                _dBContext.AddParameters("SQDeptNumber", intDeptNumber);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// No AddParameters call follows CreateParameters, so this call passes no values to the
        /// procedure. CreateParameters still runs before executing, in the same order as the
        /// methods that do pass values.
        /// </summary>
        public DataTable ucRptListDeptOnLoadedBusinessLogic_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListDeptOnLoadedBusinessLogic_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same no-parameter pattern as ucRptListDeptOnLoadedBusinessLogic_1, against
        /// SPRptBusinessLogicOnLoaded_1.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same no-parameter pattern, against SPRptBusinessLogicOnLoaded_2.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_2()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same no-parameter pattern, against SPRptBusinessLogicOnLoaded_3.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_3()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_3";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
