/*
 * Reads sales discount matrix rows through the _dBContext inherited from BaseService. Each method
 * sets a stored procedure name on that shared context, calls CreateParameters, then executes and
 * maps the rows to SalesDiscountMatrixEntity, so these three steps must stay in order.
 */
using System.Collections.Generic;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.Inventory
{
    public class SalesDiscountMatrixService : BaseService
    {
        public IEnumerable<SalesDiscountMatrixEntity> GetSalesDiscountMatrixData()
        {
            try
            {
                // The name is stored on the shared context and read back when executing, so it
                // must be set first.
                _dBContext.ProcedureName = "GetSalesDiscountMatrixData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<SalesDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<SalesDiscountMatrixEntity> GetSalesDiscountMatrixDataByInvCategoryWebStore()
        {
            try
            {
                // Same sequence as above, with no parameters added after CreateParameters.
                _dBContext.ProcedureName = "GetSalesDiscountMatrixDataByInvCategoryWebStore";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<SalesDiscountMatrixEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
