/*
 * Loads the selectable items for an inventory transaction report, then fetches summary or detail
 * report tables. Each of these runs one stored procedure on the shared _dBContext. The
 * InventoryEntity objects from GetRptInvTransItemData supply the PartNumber values that the two
 * report methods join into one comma-separated filter. Each call sets ProcedureName, recreates the
 * parameter list, adds named parameters and executes, so calls on one instance must not overlap.
 * The summary and detail methods take the same arguments and differ only in the procedure they
 * run.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvTransService : BaseService
    {
        #region Initial Processing

        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;

        private string _connectionString = string.Empty;

        /// <summary>
        /// Leaves _dBContext to the base class; the constructor below creates one only for a
        /// non-empty connection string.
        /// </summary>
        public RptInvTransService()
            : base(false)
        {
            _commonService = new BusinessService.CommonService(string.Empty);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvTransService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }


        #endregion

        #region Processing Data

        /// <summary>
        /// Sends the six type options, the inactive filter, the search text, the tools-mode flag,
        /// the user name and the sort-by-description flag. ToList then materializes the rows as
        /// InventoryEntity objects.
        /// </summary>
        public IEnumerable<InventoryEntity> GetRptInvTransItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems, bool isOptServices, bool isOptAll, bool isChkInactiveItems, string searchText, bool blnBPflag, string userName, bool PLInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = @"RptInvTransGetItemData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptServices", isOptServices);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactiveItems", isChkInactiveItems);
                // A null search text becomes DBNull, and empty text is sent unchanged.
                _dBContext.AddParameters(@"SearchText", searchText == null ? (object)DBNull.Value : (object)searchText);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds the summary table for the selected items over the date range.
        /// SelectedInventoryEntities must not be null because its Count is read directly.
        /// </summary>
        public DataTable GetRptInvTransSummaryReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities,
            bool isOptAcctSets,
            bool isOptAssets,
            bool isOptCategory,
            bool isOptItems,
            bool isOptServices,
            bool isOptAll,
            bool isOptActiveItems,
            bool isOptInactiveItems,
            bool isOptAllItems,
            bool PLInvSortDescription,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                // Collects PartNumber values in selection order, so parts P1 and P2 become "P1,P2"
                // in SQAcctSet.
                List<string> strAcctSet = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    strAcctSet.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                _dBContext.ProcedureName = @"RptInvTransSummaryGetReportData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptServices", isOptServices);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters(@"SQAcctSet", (object)string.Join(",", strAcctSet) ?? (object)DBNull.Value);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                // Start and end are sent as text in year-month-day order with 24-hour time,
                // keeping the time of day as given.
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        
        /// <summary>
        /// Takes the same inputs and builds the same parameter list as the summary method; only the
        /// procedure name differs.
        /// </summary>
        public DataTable GetRptInvTransDetailsReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities,
            bool isOptAcctSets,
            bool isOptAssets,
            bool isOptCategory,
            bool isOptItems,
            bool isOptServices,
            bool isOptAll,
            bool isOptActiveItems,
            bool isOptInactiveItems,
            bool isOptAllItems,
            bool PLInvSortDescription,
            DateTime startDate,
            DateTime finishDate)
        {
            try
            {
                // Collects PartNumber values exactly as the summary method does, so the same
                // selection yields the same SQAcctSet string.
                List<string> strAcctSet = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    strAcctSet.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                _dBContext.ProcedureName = @"RptInvTransDetailsGetReportData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptServices", isOptServices);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters(@"SQAcctSet", (object)string.Join(",", strAcctSet) ?? (object)DBNull.Value);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

    }
}
