using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.Inventory.Reports
{
    /// <summary>
    /// Cost analysis report data; the constructors follow the same setup as RptInvAgedService.
    /// </summary>
    public class RptInvCAService : BaseService
    {
        CommonService _commonService;
        string _connectionString = string.Empty;
        MSysVariablesEntity _mSysVariablesEntity;

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvCAService"/> class.
        /// </summary>
        public RptInvCAService() : base(false)
        {
            _commonService = new CommonService(string.Empty);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvCAService"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public RptInvCAService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // Only a non-empty connection string replaces the context given by BaseService.
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new Model.DBContext.DbContext(_connectionString);
        }

        /// <summary>
        /// Gets the rpt inv CA location data.
        /// </summary>
        /// <param name="isOptSearch">if set to <c>true</c> [is opt search].</param>
        /// <param name="searchText">The search text.</param>
        /// <param name="username">The username.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetRptInvCALocationData(bool isOptSearch, string searchText, string username)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvCAGetLocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                // A null search text is sent as DBNull here, while GetRptInvCAItemData sends an
                // empty string instead.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQUserName", username);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the rpt inv CA item data.
        /// </summary>
        /// <param name="isOptAcctSets">if set to <c>true</c> [is opt acct sets].</param>
        /// <param name="isOptAssets">if set to <c>true</c> [is opt assets].</param>
        /// <param name="isOptCategory">if set to <c>true</c> [is opt category].</param>
        /// <param name="isOptItems">if set to <c>true</c> [is opt items].</param>
        /// <param name="isChkInactiveItems">if set to <c>true</c> [is CHK inactive items].</param>
        /// <param name="searchText">The search text.</param>
        /// <param name="blnBPflag">if set to <c>true</c> [BLN BPflag].</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="PLInvSortDescription">if set to <c>true</c> [PL inv sort description].</param>
        /// <returns>IEnumerable&lt;InventoryEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InventoryEntity> GetRptInvCAItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isChkInactiveItems, string searchText, bool blnBPflag, string userName, bool PLInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvCAGetItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                // The procedure parameter is IsChkInactive, not IsChkInactiveItems as in
                // RptInvCountService.
                _dBContext.AddParameters("IsChkInactive", isChkInactiveItems);
                // A null search text becomes an empty string, not DBNull, so the procedure gets ''
                // rather than NULL.
                _dBContext.AddParameters("SearchText", searchText ?? "");
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                // ToList runs the query inside the try, so failures are thrown from this method.
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Gets the rpt inv CA current report data.
        /// </summary>
        /// <param name="SelectedLocationEntities">The selected location entities.</param>
        /// <param name="SelectedInventoryEntities">The selected inventory entities.</param>
        /// <param name="isOptAcctSets">if set to <c>true</c> [is opt acct sets].</param>
        /// <param name="isOptAssets">if set to <c>true</c> [is opt assets].</param>
        /// <param name="isOptCategory">if set to <c>true</c> [is opt category].</param>
        /// <param name="isOptItems">if set to <c>true</c> [is opt items].</param>
        /// <param name="isOptAll">if set to <c>true</c> [is opt all].</param>
        /// <param name="isOptActiveItems">if set to <c>true</c> [is opt active items].</param>
        /// <param name="isOptInactiveItems">if set to <c>true</c> [is opt inactive items].</param>
        /// <param name="isOptAllItems">if set to <c>true</c> [is opt all items].</param>
        /// <param name="PLInvSortDescription">if set to <c>true</c> [PL inv sort description].</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetRptInvCACurrentReportData(ObservableCollection<InventoryEntity> SelectedLocationEntities,
            ObservableCollection<InventoryEntity> SelectedInventoryEntities, bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isOptAll, bool isOptActiveItems, bool isOptInactiveItems, bool isOptAllItems, bool PLInvSortDescription)
        {
            try
            {
                // A null SelectedLocationEntities throws here; an empty collection gives an empty
                // list.
                var SQstrLocNameList = new List<string>();
                for (int i = 0; i < SelectedLocationEntities.Count; i++)
                {
                    // ElementAt on ObservableCollection indexes through IList, so the loop is
                    // linear overall.
                    SQstrLocNameList.Add(SelectedLocationEntities.ElementAt(i).Location);
                }
                var SQstrAcctSetList = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    // The account set list holds part numbers, whichever of the four option modes
                    // is selected.
                    SQstrAcctSetList.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }
                _dBContext.ProcedureName = "RptInvCAGetCurrentReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                // string.Join never returns null, so the DBNull fallback never applies; no
                // locations gives "". For "A" and "B" it gives "A,B", and a name containing a
                // comma cannot be told apart from two names.
                _dBContext.AddParameters("SQstrLocName", string.Join(",", SQstrLocNameList) ?? (object)DBNull.Value);
                // The same holds for part numbers: none selected sends "" rather than NULL.
                _dBContext.AddParameters("SQAcctSet", string.Join(",", SQstrAcctSetList) ?? (object)DBNull.Value);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the rpt inv CA as at report data.
        /// </summary>
        /// <param name="SelectedLocationEntities">The selected location entities.</param>
        /// <param name="SelectedInventoryEntities">The selected inventory entities.</param>
        /// <param name="isOptAcctSets">if set to <c>true</c> [is opt acct sets].</param>
        /// <param name="isOptAssets">if set to <c>true</c> [is opt assets].</param>
        /// <param name="isOptCategory">if set to <c>true</c> [is opt category].</param>
        /// <param name="isOptItems">if set to <c>true</c> [is opt items].</param>
        /// <param name="isOptAll">if set to <c>true</c> [is opt all].</param>
        /// <param name="isOptActiveItems">if set to <c>true</c> [is opt active items].</param>
        /// <param name="isOptInactiveItems">if set to <c>true</c> [is opt inactive items].</param>
        /// <param name="isOptAllItems">if set to <c>true</c> [is opt all items].</param>
        /// <param name="PLInvSortDescription">if set to <c>true</c> [PL inv sort description].</param>
        /// <param name="asAtDate">As at date.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetRptInvCAAsAtReportData(ObservableCollection<InventoryEntity> SelectedLocationEntities,
            ObservableCollection<InventoryEntity> SelectedInventoryEntities, bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isOptAll, bool isOptActiveItems, bool isOptInactiveItems, bool isOptAllItems, bool PLInvSortDescription, DateTime asAtDate)
        {
            try
            {
                // The list building matches GetRptInvCACurrentReportData; only the procedure and
                // the as-at date differ.
                var SQstrLocNameList = new List<string>();
                for (int i = 0; i < SelectedLocationEntities.Count; i++)
                {
                    SQstrLocNameList.Add(SelectedLocationEntities.ElementAt(i).Location);
                }
                var SQstrAcctSetList = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    SQstrAcctSetList.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }
                _dBContext.ProcedureName = "RptInvCAGetAsAtReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("SQstrLocName", string.Join(",", SQstrLocNameList) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQAcctSet", string.Join(",", SQstrAcctSetList) ?? (object)DBNull.Value);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                // The date is sent as text with a 24-hour clock and no fractional seconds, e.g. 5
                // Mar 2024 14:07:09.4 becomes "2024-03-05 14:07:09". The format string has no
                // culture set, so the current culture supplies the separators and calendar.
                _dBContext.AddParameters("SQAsAtDate", asAtDate.ToString("yyyy-MM-dd HH:mm:ss"));
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
