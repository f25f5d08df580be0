/*
 * Runs one stored procedure with a single caller-supplied string, partLocQty, and returns its rows
 * as work order entities. Nothing is parsed or checked here, so the string must already be in the
 * form the procedure expects, and exceptions are rethrown.
 */
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class InvWorkOrdersExplodeService : BaseService
    {
        public InvWorkOrdersExplodeService() : base(false)
        {
        }

        public IEnumerable<WorkOrderEntity>GetInvWOExplode(string partLocQty)
		{
			try
			{
				_dBContext.ProcedureName = "GetInvWOExplode";
				_dBContext.CreateParameters();
				_dBContext.AddParameters("PartLocQty", partLocQty);
				return _dBContext.ExecWithStoreProcedure<WorkOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
    }
}
