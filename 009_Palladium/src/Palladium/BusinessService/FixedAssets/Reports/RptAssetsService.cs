/*
 * Supplies the assets report: a search list for picking assets, then a summary table and a detail
 * DataSet for the picked ones. Company settings are loaded through CommonService at construction,
 * and a non-empty connection string replaces the inherited _dBContext. The summary call sends the
 * comma-joined codes of the selected assets plus a flag saying whether the selection differs from
 * the full list. The detail call sends only the codes and the sort flag. Both report calls read
 * the same selection collection, so given the same input they use the same codes.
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
    public class RptAssetsService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private readonly CommonService _commonService;
        private readonly string _connectionString = string.Empty;
        public RptAssetsService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptAssetsService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // Otherwise the base constructor's _dBContext stays in use.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        #region Assets Report
        /// <summary>
        /// Returns a materialized list, and a null searchText becomes DBNull.
        /// </summary>
        public IEnumerable<AssetEntity> GetRptAssetsAssetData(bool isOptSearch, bool isChkInactive, bool isOptSortNumber, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptAssetsGetAssetData";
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

        public DataTable GetRptManAssetsReportSummaryData(ObservableCollection<AssetEntity> SelectedAssetEntities, ObservableCollection<AssetEntity> AssetEntities, bool isOptAll, bool isChkInactive, bool isOptSortNumber)
        {
            try
            {
                bool IsSelectedAssets = false;
                // With 12 listed and 12 selected the flag stays false, marking a full selection.
                // With 12 listed and 5 selected, or nothing listed, it is set to true.
                if (AssetEntities.Count != SelectedAssetEntities.Count || AssetEntities.Count == 0)
                {
                    IsSelectedAssets = true;
                }
                List<string> ids = new List<string>();
                for (int i = 0; i < SelectedAssetEntities.Count; i++)
                {
                    var row = SelectedAssetEntities.ElementAt(i);
                    ids.Add(row.AssetCode);
                }
                _dBContext.ProcedureName = "RptManAssetsGetReportSummaryData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactive", isChkInactive);
                _dBContext.AddParameters("IsSelectedAssets", IsSelectedAssets);
                _dBContext.AddParameters("IsOptSortNumber", isOptSortNumber);
                // Codes are joined with commas, so selected codes X1 and X2 give "X1,X2", and no
                // selection gives an empty string.
                _dBContext.AddParameters("SQCode", string.Join(",", ids) ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Unlike the summary, this sends the procedure only the joined codes and the sort flag,
        /// with no IsSelectedAssets, inactive or all-assets flags. An empty selection sends an
        /// empty code string.
        /// </summary>
        public DataSet GetRptManAssetsReportDetailsData(ObservableCollection<AssetEntity> SelectedAssetEntities, bool isOptSortNumber)
        {
            try
            {
                List<string> ids = new List<string>();
                for (int i = 0; i < SelectedAssetEntities.Count; i++)
                {
                    var row = SelectedAssetEntities.ElementAt(i);
                    ids.Add(row.AssetCode);
                }
                _dBContext.ProcedureName = "RptManAssetsGetReportDetailsData";
                _dBContext.CreateParameters();
                string id = string.Join(",", ids);
                _dBContext.AddParameters("IsOptSortNumber", isOptSortNumber);
                _dBContext.AddParameters("SQCode", id ?? Convert.DBNull);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
