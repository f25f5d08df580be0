/*
 * Fetches asset disposal report data by calling stored procedures through the shared _dBContext.
 * Each method follows the same sequence on that context: set ProcedureName, call CreateParameters,
 * add named parameters, then execute and map the rows to an entity type. LoadItems returns the
 * selectable items. GetRptAssetDisposalsListReportData takes a date range and an ItemList string
 * and returns the report rows. Both pass the same inactive, code and description flags.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities;

namespace Palladium.BusinessService.FixedAssets
{
    public class RptAssetDisposalsService : BaseService
    {
        public RptAssetDisposalsService() : base(false)
        {
        }

        public IEnumerable<RptAssetDisposalsReportEntity> LoadItems(
            bool isCheckedSearch, string searchText,
            bool isInactive, bool AssetsCode, bool AssetsDesc)
        {
            try
            {
                _dBContext.ProcedureName = "rptGetAssetDisposals";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("IsSearch", isCheckedSearch);
                _dBContext.AddParameters("AssetCode", AssetsCode);
                _dBContext.AddParameters("AssetDesc", AssetsDesc);
                // The parameter array is read only after every AddParameters call above, so all
                // six values are part of this execution.
                return _dBContext.ExecWithStoreProcedure<RptAssetDisposalsReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptAssetDisposalsReportListDataEntity> GetRptAssetDisposalsListReportData(
            DateTime StartDate, DateTime FinishDate, string ItemList,
            bool isInactive, bool AssetsCode, bool AssetsDesc)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptAssetDisposalsListReportData";
                _dBContext.CreateParameters();
                // StartDate and FinishDate go out as SQStart and SQEnd. The C# argument names
                // differ from these parameter strings, so renaming the arguments does not change
                // what the procedure receives.
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", FinishDate);
                _dBContext.AddParameters("ItemList", ItemList);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("AssetCode", AssetsCode);
                _dBContext.AddParameters("AssetDesc", AssetsDesc);
                return _dBContext.ExecWithStoreProcedure<RptAssetDisposalsReportListDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
