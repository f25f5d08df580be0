/*
 * Serves the inventory ledger setup report: a selectable item list, the report body as a
 * DataTable, the detail rows for the chosen items, and a sorted detail view for one part. Each
 * method names a stored procedure on the inherited _dBContext, adds its parameters after
 * CreateParameters and executes it. Both report-data methods raise CommandTimeout to 900 seconds
 * before running. The item list and the sorted detail view leave the timeout as the context has
 * it. The item list and both report-data methods take the sort-by-description option from
 * SystemVariables rather than from the caller.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{

    public class RptInvLedgerSetupService : BaseService
    {
        public RptInvLedgerSetupService():base(false)
        {

        }

        #region LoadItems

        /// <summary>
        /// LoadItems
        /// </summary>
        /// <param name="searchText">searchText</param>
        /// <param name="isInactive">isInactive</param>
        /// <param name="filter">Filter</param>
        /// <param name="userName">login userName</param>
        /// <returns>LoadItems</returns>
        public IEnumerable<RptInvLedgerSetupReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                // Uses the same procedure and parameters as RptInvLedgerLocService.LoadItems. Here
                // the rows map to RptInvLedgerSetupReportEntity and are returned without ToList.
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                var objtblInv = _dBContext.ExecWithStoreProcedure<RptInvLedgerSetupReportEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                return objtblInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region GetRptInvLedgerSetupReportData

        /// <summary>
        /// Get report data
        /// </summary>
        /// <param name="itemList">Items</param>
        /// <param name="filter">Filter </param>
        /// <param name="IsActive">IsActive</param>
        /// <param name="IsInActive">IsInActive</param>
        /// <param name="StartDate">From Date</param>
        /// <param name="FinishDate">To Date</param>
        /// <returns>DataTable</returns>
        public DataTable GetRptInvLedgerSetupReportData(String itemList, FilterItemsEnum filter
            , bool IsActive, bool IsInActive, DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GeRptInvLedgerSetupReportData";
                // 900 Seconds is set for API call. Actually normal timeout value is 30 seconds.
                _dBContext.CommandTimeout = 900;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("Start", StartDate);
                _dBContext.AddParameters("Finish", FinishDate);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);
                // The result is a DataTable, so its columns come from whatever the procedure
                // returns rather than from an entity class.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region GetRptInvLedgerSetupDetailsReportData

        /// <summary>
        /// Get report data
        /// </summary>
        /// <param name="itemList">Items</param>
        /// <param name="filter">Filter </param>
        /// <param name="IsActive">IsActive</param>
        /// <param name="IsInActive">IsInActive</param>
        /// <param name="StartDate">From Date</param>
        /// <param name="FinishDate">To Date</param>
        /// <returns>Report rows</returns>
        public IEnumerable<RptInvLedgerSetupListReportEntity> GetRptInvLedgerSetupDetailsReportData(String itemList,
            FilterItemsEnum filter, bool IsActive, bool IsInActive, DateTime StartDate, DateTime FinishDate, bool Omit, bool SortChrono)
        {
            try
            {
                // Takes the same filters as GetRptInvLedgerSetupReportData plus Omit and
                // SortChrono. It maps rows to RptInvLedgerSetupListReportEntity instead of filling
                // a DataTable.
                _dBContext.ProcedureName = "GeRptInvLedgerSetupDetailsReportData";
                // 900 Seconds is set for API call. Actually normal timeout value is 30 seconds.
                _dBContext.CommandTimeout = 900;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("Start", StartDate);
                _dBContext.AddParameters("Finish", FinishDate);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);
                _dBContext.AddParameters("Omit", Omit);
                _dBContext.AddParameters("SortChrono", SortChrono);

                var objtblInv = _dBContext.ExecWithStoreProcedure<RptInvLedgerSetupListReportEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
                return objtblInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion


        #region GeRptInvLedgerSetupDetailsSortReportData

        /// <summary>
        /// Bind Items
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="IsChronological"></param>
        /// <param name="IsJournalDate"></param>
        /// <param name="PartNumber"></param>
        /// <param name="StartDate"></param>
        /// <param name="FinishDate"></param>
        /// <param name="OrderbyCol"></param>
        /// <returns></returns>
        public IEnumerable<RptInvLedgerSetupDetailsListReportEntity> GeRptInvLedgerSetupDetailsSortReportData(FilterItemsEnum filter, bool IsChronological, bool IsJournalDate, string PartNumber, DateTime StartDate, DateTime FinishDate, string OrderbyCol)
        {
            try
            {
                // Only one part is sent, as ItemList. The dates go as DateTime values with their
                // time of day, unlike the text dates in RptInvLedgerLocService's detail query.
                _dBContext.ProcedureName = "GeRptInvLedgerSetupDetailsSortReportData";
                _dBContext.CreateParameters();
                // The filter goes as its int value. The two sort check boxes go as IsOptSortChrono
                // and IsOptSortJDate.
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsOptSortChrono", IsChronological);
                _dBContext.AddParameters("IsOptSortJDate", IsJournalDate);
                _dBContext.AddParameters("ItemList", PartNumber);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish ", FinishDate);
                // OrderbyCol passes the caller's column choice to the procedure as text.
                _dBContext.AddParameters("SQOrderbyCol ", OrderbyCol);
                var objtbl = _dBContext.ExecWithStoreProcedure<RptInvLedgerSetupDetailsListReportEntity>(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
                return objtbl;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
