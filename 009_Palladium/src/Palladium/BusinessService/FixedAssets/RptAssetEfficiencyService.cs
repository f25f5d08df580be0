/*
 * Fetches asset efficiency data through stored procedures on the shared _dBContext.
 * LoadAssetEfficiency returns mapped FixAssetEntity rows for selection.
 * GetRptAssetEfficiencyReportData returns a raw DataSet for the report itself, using a different
 * execute call that takes the procedure name and parameter collection directly. Both methods set
 * the procedure name and build the parameter list on the context before executing.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Palladium.Entities.FixedAssets;

namespace Palladium.BusinessService.FixedAssets
{
    public class RptAssetEfficiencyService : BaseService
    {
        public RptAssetEfficiencyService() : base(false)
        {
        }

        public IEnumerable<FixAssetEntity> LoadAssetEfficiency(
            bool isAssetsChecked, bool isAssetTypeChecked,
            bool isCostTypeChecked, bool isSearchText,
            string SQSearchBy, bool isSortNumberChecked,
            bool isInactive)
        {
            try
            {
                // When the search is skipped, the method returns an empty collection instead of
                // null, so callers can enumerate the result without a null check.
                var dataresult = new ObservableCollection<FixAssetEntity>();
                // A text search with two or fewer characters skips the database call. For example,
                // "AB" (length 2) returns empty, while "ABC" (length 3) runs the procedure. When
                // isSearchText is false, && short-circuits and Length is never read, so a null
                // SQSearchBy is accepted. When isSearchText is true, a null SQSearchBy throws.
                if (isSearchText && SQSearchBy.Length <= 2)
                {
                    return dataresult;
                }
                _dBContext.ProcedureName = "LoadAssetEfficiency";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAssetsChecked", isAssetsChecked);
                _dBContext.AddParameters("IsAssetTypeChecked", isAssetTypeChecked);
                _dBContext.AddParameters("IsCostTypeChecked", isCostTypeChecked);
                _dBContext.AddParameters("IsSearchText", isSearchText);
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("IsSortNumberChecked", isSortNumberChecked);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<FixAssetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public System.Data.DataSet GetRptAssetEfficiencyReportData(
            string itemList, object SQCode, bool isAll, bool isInactive,
            bool isSortNumberChecked, bool isCostTypeChecked, bool isAssetTypeChecked,
            bool isAssetChecked, DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptAssetEfficiencyReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", finishDate);
                _dBContext.AddParameters("IsAssetChecked", isAssetChecked);
                _dBContext.AddParameters("IsAssetTypeChecked", isAssetTypeChecked);
                _dBContext.AddParameters("IsCostTypeChecked", isCostTypeChecked);
                _dBContext.AddParameters("IsSortNumberChecked", isSortNumberChecked);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("IsAll", isAll);
                // SQCode is typed object and is passed through unchanged, alongside the itemList
                // string and the date range.
                _dBContext.AddParameters("SQCode", SQCode);
                _dBContext.AddParameters("ItemList", itemList);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
