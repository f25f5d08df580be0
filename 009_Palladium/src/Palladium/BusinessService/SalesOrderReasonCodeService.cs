/*
 * Reads the list of sales order reason codes from a stored procedure that takes no parameters.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Palladium.BusinessService

{
    public class SalesOrderReasonCodeService : BaseService
    {
        public IEnumerable<SalesOrderReasonEntity> GetSalesOrderReasonsData()
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesOrderReasonsData";
                _dBContext.CreateParameters();
                // The result is held in a local so Save and ClearParameters can run on the shared
                // context before it is returned, leaving no parameters behind for the next call.
                IEnumerable<SalesOrderReasonEntity> transSalesData = _dBContext.ExecWithStoreProcedure<SalesOrderReasonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                _dBContext.ClearParameters();
                return transSalesData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public SalesOrderReasonCodeService() : base(false) { }
    }
}
