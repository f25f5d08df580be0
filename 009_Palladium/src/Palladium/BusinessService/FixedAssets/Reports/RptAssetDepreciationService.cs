/*
 * Feeds the asset depreciation report. One query lists candidate assets for selection, and a
 * second pulls report data for the chosen assets and a date range as a DataSet. Construction loads
 * company settings through CommonService and, when a connection string is given, replaces the
 * inherited _dBContext with one built on that string. The report query sends the selected asset
 * codes as one comma-separated string, plus a flag telling whether the selection differs from the
 * full list.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.FixedAssets.Reports
{
    public class RptAssetDepreciationService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private readonly CommonService _commonService;
        private readonly string _connectionString = string.Empty;
        /// <summary>
        /// Builds CommonService with an empty connection string. _mSysVariablesEntity is still null
        /// when it is passed to GetCompanySetttings, and the returned value replaces it.
        /// </summary>
        public RptAssetDepreciationService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptAssetDepreciationService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty connection string keeps the _dBContext set up by the base
            // constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        #region AssetdepreciationReport

        /// <summary>
        /// The result is materialized with ToList. A null searchText is sent as DBNull, and the
        /// three flags pass straight to the procedure.
        /// </summary>
        public IEnumerable<AssetEntity> GetRptAssetDepreciationAssetData(bool isOptSearch, bool isChkInactive, bool isOptSortNumber, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptAssetDepreciationGetAssetData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                _dBContext.AddParameters("IsOptSortNumber", isOptSortNumber);
                _dBContext.AddParameters("SearchText", searchText ?? Convert.DBNull);
                var result = _dBContext.ExecWithStoreProcedure<AssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return result;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public DataSet GetRptDepreciationReportData(ObservableCollection<AssetEntity> SelectedAssetEntities, ObservableCollection<AssetEntity> AssetEntities, bool isOptAll, bool isChkInactive, bool isOptSortNumber, DateTime startDate, DateTime endDate)
        {
            try
            {
                bool IsSelectedAssets = false;
                // IsSelectedAssets becomes true when the selected count differs from the full
                // count or the full list is empty. With 10 assets and 3 selected it is true; with
                // 10 of 10 it stays false.
                if (AssetEntities.Count != SelectedAssetEntities.Count || AssetEntities.Count == 0)
                {
                    IsSelectedAssets = true;
                }
                // Asset codes are joined with commas, so codes A and B become "A,B", and an empty
                // selection gives an empty string.
                List<string> ids = new List<string>();
                for (int i = 0; i < SelectedAssetEntities.Count; i++)
                {
                    var row = SelectedAssetEntities.ElementAt(i);
                    ids.Add(row.AssetCode);
                }
                _dBContext.ProcedureName = "RptDepreciationGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                _dBContext.AddParameters("IsSelectedAssets", IsSelectedAssets);
                _dBContext.AddParameters("IsOptSortNumber", isOptSortNumber);
                _dBContext.AddParameters("SQCode", string.Join(",", ids) ?? Convert.DBNull);
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion AssetdepreciationReport
    }
}
