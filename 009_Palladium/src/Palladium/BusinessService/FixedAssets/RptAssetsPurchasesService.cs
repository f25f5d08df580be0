/*
 * Backs the asset purchases report with two stored procedure calls on the shared _dBContext.
 * SearchGrid loads grid rows filtered by search text, inactive and sort flags. GetReports passes a
 * whole query string as a single parameter and maps the result to report entities.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities.FixedAssets;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.FixedAssets
{
    public class RptAssetsPurchasesService : BaseService
    {
        public RptAssetsPurchasesService() : base(false)
        {
        }

        public IEnumerable<RptAssetsPurchaseEntity> SearchGrid(string searchBy, bool optSearch, bool chkInactive, bool optSortNumber)
        {
            try
            {
                _dBContext.ProcedureName = "rptFixedAssetsGridLoad";
                _dBContext.CreateParameters();
                // The strings optSearch, chkInactive and optSortNumber are what the procedure
                // receives. Renaming the C# arguments leaves them unchanged.
                _dBContext.AddParameters("SQSearchBy", searchBy);
                _dBContext.AddParameters("optSearch", optSearch);
                _dBContext.AddParameters("chkInactive", chkInactive);
                _dBContext.AddParameters("optSortNumber", optSortNumber);
                return _dBContext.ExecWithStoreProcedure<RptAssetsPurchaseEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<RptAssetsPurchaseReportEntity> GetReports(string sqlquery)
        {
            try
            {
                // The shape of the returned RptAssetsPurchaseReportEntity rows depends on the
                // columns produced by the query text the caller supplies.
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlquery", sqlquery);
                return _dBContext.ExecWithStoreProcedure<RptAssetsPurchaseReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
