/*
 * Fetches the cash-drawer list print data by running the RptPOSPrint procedure on the inherited
 * _dBContext and returns its rows mapped to RptCashDrawersListPrintEntity.
 */
#region

using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;

#endregion

namespace Palladium.BusinessService.PointOfSale
{
    public class RptCashDrawersListService : BaseService
    {
        public RptCashDrawersListService() : base(false)
        {
        }

        public IEnumerable<RptCashDrawersListPrintEntity> RptPOSPrint()
        {
            try
            {
                _dBContext.ProcedureName = "RptPOSPrint";
                // The procedure takes no arguments; CreateParameters is still called before
                // Parameters is read, and no values are added.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptCashDrawersListPrintEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
