/*
 * Runs the GetInvWCCodeForPartNumber stored procedure for one part number through the inherited
 * _dBContext, using the same name, parameters and execute sequence as the other inventory
 * services, and returns the rows as InvEntity.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvAssemblyBOMService : BaseService
    {
        public IEnumerable<InvEntity> GetInvWCCodeForPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvWCCodeForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
