/*
 * Loads general ledger report data into DataTables through stored procedures on the inherited
 * _dBContext. Both methods set ProcedureName, call CreateParameters and add named parameters. They
 * then pass the procedure name and the parameter list to ExecWithStoreProcedureDataTable rather
 * than building a command string. The result columns therefore come from the procedure's output
 * and not from an entity type.
 */
using System;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger
{
    public class RptGeneralService : BaseService
    {
        /// <summary>
        /// Filters by the account access flag, the inactive flag, the year option flags, the user
        /// name and the search text; yearID identifies the year.
        /// </summary>
        public DataTable GetGeneralRefreshData(bool GLAccountAccess, bool isChkInactive, bool isOptCurrentYear
            , bool isOptPreviousYear, bool isOptHistoryYear, string userName,string SearchText,Guid yearID)
        {
            try
            {
                _dBContext.ProcedureName = "GetGeneralRefreshData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("oAcctSec_GLAccountAccess", GLAccountAccess);
                _dBContext.AddParameters("chkInactive_IsChecked", isChkInactive);
                _dBContext.AddParameters("optCurrentYear_IsChecked", isOptCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", isOptPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", isOptHistoryYear);
                _dBContext.AddParameters("SQstrUserName", userName);
                // Wraps the search text in %, the SQL LIKE wildcard, so "cash" becomes "%cash%". A
                // null SearchText becomes "%%", because C# concatenation treats null as an empty
                // string.
                _dBContext.AddParameters("SQSearchBy", "%" + SearchText + "%");
                _dBContext.AddParameters("SQuidYearID", yearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the account and description filters, the year ID, the date and journal ranges, the
        /// module, the option flags and the two entry type values to GeneralLoadQueryFinal. Unlike
        /// the search text above, acc_inquery and desc_inquery are passed as given, with no
        /// wildcards added.
        /// </summary>
        public DataTable ucRptGeneralLoadQuery_Final(string acc_inquery, string desc_inquery, Guid idYearID,
            DateTime start, DateTime end, int jourStart, int jourEnd, int module,
            bool currentYear_IsChecked, bool previousYear_IsChecked, bool historyYear_IsChecked, bool showUnallocOnly_IsChecked, bool journalRange_IsChecked,
            bool sortDate_IsChecked, bool omitClosingBal, int entryTypeRec, int entryTypePay)
        {
            try
            {
                _dBContext.ProcedureName = "GeneralLoadQueryFinal";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQintAcc_inquery", acc_inquery);
                _dBContext.AddParameters("SQstrDesc_inquery", desc_inquery);
                _dBContext.AddParameters("SQuidYearID", idYearID);
                _dBContext.AddParameters("SQStart", start);
                _dBContext.AddParameters("SQEnd", end);
                _dBContext.AddParameters("SQJourStart", jourStart);
                _dBContext.AddParameters("SQJourEnd", jourEnd);
                _dBContext.AddParameters("SQModule", module);
                _dBContext.AddParameters("optCurrentYear_IsChecked", currentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", previousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", historyYear_IsChecked);
                _dBContext.AddParameters("chkShowUnallocOnly_IsChecked", showUnallocOnly_IsChecked);
                _dBContext.AddParameters("optJournalRange_IsChecked", journalRange_IsChecked);
                _dBContext.AddParameters("optSortDate_IsChecked", sortDate_IsChecked);
                _dBContext.AddParameters("SQOmitClosingBal", omitClosingBal);
                _dBContext.AddParameters("SQEntryTypeRec", entryTypeRec);
                _dBContext.AddParameters("SQEntryTypePay", entryTypePay);
                
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
