/*
 * Reads the bill of materials for a part through one stored procedure on the shared _dBContext
 * from BaseService.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvProductionJobViewComponentService : BaseService
    {
        /// <summary>
        /// Passes the part number and the required quantity, sent as ReqQty, and returns the rows
        /// mapped to InvBOMEntity.
        /// </summary>
        public IEnumerable<InvBOMEntity> GetInvBOMDetails(string partNumber, decimal reqQty)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvBOMDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("ReqQty", reqQty);
                return _dBContext.ExecWithStoreProcedure<InvBOMEntity>(_dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
