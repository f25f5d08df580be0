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
    /// Stock count report data; the constructors follow the same setup as the other report
    /// services.
    /// </summary>
    public class RptInvCountService : BaseService
    {
        CommonService _commonService;
        string _connectionString = string.Empty;
        MSysVariablesEntity _mSysVariablesEntity;

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvCountService"/> class.
        /// </summary>
        public RptInvCountService() : base(false)
        {
            _commonService = new CommonService(string.Empty);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RptInvCountService"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public RptInvCountService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // Only a non-empty connection string replaces the context given by BaseService.
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new Model.DBContext.DbContext(_connectionString);
        }

        /// <summary>
        /// Gets the inv location.
        /// </summary>
        /// <param name="username">The username.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetInvLocation(string username)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGetLocationData";
                _dBContext.CreateParameters();                
                _dBContext.AddParameters("SQUserName", username);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the item data.
        /// </summary>
        /// <param name="isOptAcctSets">if set to <c>true</c> [is opt acct sets].</param>
        /// <param name="isOptAssets">if set to <c>true</c> [is opt assets].</param>
        /// <param name="isOptCategory">if set to <c>true</c> [is opt category].</param>
        /// <param name="isOptItems">if set to <c>true</c> [is opt items].</param>
        /// <param name="isChkInactiveItems">if set to <c>true</c> [is CHK inactive items].</param>
        /// <param name="searchText">The search text.</param>
        /// <param name="blnBPflag">if set to <c>true</c> [BLN BPflag].</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="location">The location.</param>
        /// <param name="PLInvSortDescription">if set to <c>true</c> [PL inv sort description].</param>
        /// <returns>IEnumerable&lt;InventoryEntity&gt;.</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<InventoryEntity> GetItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isChkInactiveItems, string searchText, bool blnBPflag, string userName, string location, bool PLInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGetItemData";
                _dBContext.CreateParameters();               
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsChkInactiveItems", isChkInactiveItems);
                // A null search text is sent as DBNull.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);                
                // The location is sent as given; a null here is not converted to DBNull as it is
                // in GetCustSalesReportData.
                _dBContext.AddParameters("SQstrLocName", location);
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
        /// Gets the customer sales report data.
        /// </summary>
        /// <param name="SelectedInventoryEntities">The selected inventory entities.</param>
        /// <param name="isOptAcctSets">if set to <c>true</c> [is opt acct sets].</param>
        /// <param name="isOptAssets">if set to <c>true</c> [is opt assets].</param>
        /// <param name="isOptCategory">if set to <c>true</c> [is opt category].</param>
        /// <param name="isOptItems">if set to <c>true</c> [is opt items].</param>
        /// <param name="status">The status.</param>
        /// <param name="location">The location.</param>
        /// <param name="isChkIncludeZeroQty">if set to <c>true</c> [is CHK include zero qty].</param>
        /// <param name="isOptActiveItems">if set to <c>true</c> [is opt active items].</param>
        /// <param name="isOptInactiveItems">if set to <c>true</c> [is opt inactive items].</param>
        /// <param name="PLInvSortDescription">if set to <c>true</c> [PL inv sort description].</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetCustSalesReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities,
            bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems, int status, string location,
            bool isChkIncludeZeroQty, bool isOptActiveItems, bool isOptInactiveItems, bool PLInvSortDescription)
        {
            try
            {               
                // The part numbers of the selected items are joined below into one comma separated
                // string; a null collection throws here.
                var SQstrAcctSetList = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    SQstrAcctSetList.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }
                // The method name says customer sales, but the procedure it calls returns stock
                // count report data.
                _dBContext.ProcedureName = "RptInvGetInvCountReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                // A boxed int is never null, so the DBNull fallback never applies and status is
                // always sent as given.
                _dBContext.AddParameters("SQintStatus", (object)status ?? DBNull.Value);
                // string.Join never returns null, so no selected items sends "" rather than NULL.
                _dBContext.AddParameters("SQAcctSet", string.Join(",", SQstrAcctSetList) ?? (object)DBNull.Value);
                // Only this location fallback can take effect; a null location is sent as DBNull.
                _dBContext.AddParameters("SQstrLocName", location ?? (object)DBNull.Value);
                // The boxed bools below are never null either, so each flag is always sent as true
                // or false.
                _dBContext.AddParameters("IsChkIncludeZeroQty", (object)isChkIncludeZeroQty ?? DBNull.Value);
                _dBContext.AddParameters("IsOptActiveItems", (object)isOptActiveItems ?? DBNull.Value);
                _dBContext.AddParameters("IsOptInactiveItems", (object)isOptInactiveItems ?? DBNull.Value);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the inv count report location data.
        /// </summary>
        /// <param name="locationCriteria">The location criteria.</param>
        /// <param name="criteria">The criteria.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetInvCountReportLocationData(string locationCriteria, string criteria)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGetInvCountReportLocationData";
                _dBContext.CreateParameters();
                // The two criteria strings are passed through as given; their content is decided
                // by the caller.
                _dBContext.AddParameters("SQLocationCriteria", locationCriteria);
                _dBContext.AddParameters("SQCriteria", criteria);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the inv count report serial lot data.
        /// </summary>
        /// <param name="locationCriteria">The location criteria.</param>
        /// <param name="criteria">The criteria.</param>
        /// <param name="typelot">The typelot.</param>
        /// <param name="typeSN">The type sn.</param>
        /// <returns>DataTable.</returns>
        /// <exception cref="System.Exception"></exception>
        public DataTable GetInvCountReportSerialLotData(string locationCriteria, string criteria, int typelot, int typeSN)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGetInvCountReportSerialLotData";
                _dBContext.CreateParameters();
                // locationCriteria is sent under the name SQLocName here, but under
                // SQLocationCriteria in the method above.
                _dBContext.AddParameters("SQLocName", locationCriteria);
                _dBContext.AddParameters("SQCriteria", criteria);
                // The lot and serial type values are passed as ints without any range check.
                _dBContext.AddParameters("SQTypeLot", typelot);
                _dBContext.AddParameters("SQTypeSN", typeSN);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
