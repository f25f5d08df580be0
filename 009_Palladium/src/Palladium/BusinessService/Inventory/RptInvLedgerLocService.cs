/*
 * Serves the inventory ledger-by-location report: it lists the items that can be chosen, returns
 * the report body as a DataTable and returns the detail rows for one part. Each query names a
 * stored procedure on _dBContext, adds parameters and executes it. The report body goes through
 * ExecWithStoreProcedureDataTable with the parameter collection, while the list queries use
 * GetExecuteSqlCommand and ToList. The constructor that takes a non-empty connection string points
 * both CommonService and _dBContext at that database for every later call on the instance. Company
 * settings are loaded once, while the service is constructed.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Report Inv Ledger Loc Service
    /// </summary>
    public class RptInvLedgerLocService : BaseService
    {
        /// <summary>
        /// Starts as null and is passed into GetCompanySetttings. Both constructors store the
        /// returned settings here.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        /// <summary>
        /// Stays empty unless the second constructor is used. An empty value keeps the inherited
        /// _dBContext.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// Default constructor
        /// </summary>
        public RptInvLedgerLocService():base(false)
        {
            _commonService = new CommonService("", false);
            // Company settings are queried during construction, so creating the service already
            // hits the database.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvLedgerLocService(string connectionString):base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty string leaves the context from base(false) in place, while
            // CommonService still receives that same value.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        /// <summary>
        /// LoadItems
        /// </summary>
        /// <param name="searchText">searchText</param>
        /// <param name="isInactive">isInactive</param>
        /// <param name="filter">Filter</param>
        /// <param name="userName">login userName</param>
        /// <returns>LoadItems</returns>
        public IEnumerable<RptInvLedgerLocEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                // Besides the caller's filters, the procedure receives two flags from
                // SystemVariables: the tools mode and the sort-by-description option. The results
                // therefore follow those settings as they stand at call time. ToList reads all
                // rows before returning.
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                var objtblInv = _dBContext.ExecWithStoreProcedure<RptInvLedgerLocEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList();
                return objtblInv;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Report Data
        /// </summary>
        /// <param name="itemList">Items</param>
        /// <param name="filter">Filter </param>
        /// <param name="IsActive">IsActive</param>
        /// <param name="IsInActive">IsInActive</param>
        /// <param name="StartDate">From Date</param>
        /// <param name="FinishDate">To Date</param>
        /// <param name="SelectedLocation">Location</param>
        /// <param name="IsSummary">Summary</param>
        /// <param name="PL_InvSortDescription">Sort by description</param>
        /// <returns>DataTable</returns>
        public DataTable GetRptInvLedgerLocReportData(
                                                            String itemList,
                                                            FilterItemsEnum filter, 
                                                            bool IsActive, 
                                                            bool IsInActive, 
                                                            DateTime StartDate, 
                                                            DateTime FinishDate, 
                                                            string SelectedLocation, 
                                                            bool IsSummary, 
                                                            bool PL_InvSortDescription
                                                            )
        {
            try
            {
                // The procedure name is passed again as an argument to
                // ExecWithStoreProcedureDataTable, together with the parameter collection, instead
                // of going through GetExecuteSqlCommand.
                _dBContext.ProcedureName = "GeRptInvLedgerLocReportData"; //dbo.GeRptInvLedgerLocReportData
                _dBContext.CreateParameters();

                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                // Start and finish go in as DateTime values here, unlike the detail query below,
                // which sends formatted text.
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                _dBContext.AddParameters("SQLocation", SelectedLocation);
                _dBContext.AddParameters("IsSummary", IsSummary);
                _dBContext.AddParameters("PL_InvSortDescription", SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CreateSqlDataRecordsForItemList
        /// </summary>
        /// <param name="itemListTableEntities">ObservableCollection of RptInvLedgerLocEntity</param>
        /// <returns>SqlDataRecord</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForItemList(ObservableCollection<RptInvLedgerLocEntity> itemListTableEntities)
        {
            SqlDataRecord fileRow = new SqlDataRecord(new Microsoft.SqlServer.Server.SqlMetaData("Item", System.Data.SqlDbType.NVarChar, 50));
            foreach (RptInvLedgerLocEntity rptInvLedgerLocEntity in itemListTableEntities.ToList())
            {
                fileRow.SetSqlString(0, rptInvLedgerLocEntity.Code);
                yield return fileRow;
            }
        }

        #region GeRptInvLedgerLocDetailsSortReportData

        /// <summary>
        ///  Report Ledger Details Report Data
        /// </summary>
        /// <param name="strPartNumber">PartNo</param>
        /// <param name="IsChronological">IsChronological</param>
        /// <param name="IsJournalDate">IsJournalDate</param>
        /// <param name="StartDate">From Date</param>
        /// <param name="FinishDate">To Date</param>
        /// <param name="SelectedLocation">Location</param>
        /// <returns>RptInvLedgerLocEntity</returns>
        public IEnumerable<RptInvLedgerLocEntity> GeRptInvLedgerLocDetailsSortReportData(
            string strPartNumber, 
            bool IsChronological, 
            bool IsJournalDate,
            DateTime StartDate,
            DateTime FinishDate,
            string SelectedLocation
            )
        {

            try
            {
                // strPartNumber is sent as ItemList, so this call covers the one part passed in.
                // The chronological and journal-date flags are passed through for the procedure's
                // ordering.
                _dBContext.ProcedureName = "GeRptInvLedgerLocDetailsSortReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", strPartNumber);
                _dBContext.AddParameters("SortChrono", IsChronological);
                _dBContext.AddParameters("SortJDate", IsJournalDate);
                // Dates are sent as text with a space on each side and no time. For example, a
                // StartDate at 15:45 becomes only its year-month-day, so the time of day is
                // dropped for both bounds.
                _dBContext.AddParameters("SQStart", StartDate.ToString(" yyyy-MM-dd "));
                _dBContext.AddParameters("SQFinish", FinishDate.ToString(" yyyy-MM-dd "));
                _dBContext.AddParameters("SQLocation", SelectedLocation);
                // ToList reads all rows before the method returns.
                var objtbl = _dBContext.ExecWithStoreProcedure<RptInvLedgerLocEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).ToList();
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
