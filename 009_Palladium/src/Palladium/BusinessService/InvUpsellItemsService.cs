/*
 * Fetches upsell data for one part by calling the SPGetInvVendors procedure with the part number
 * as SQPart.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class InvUpsellItemsService : BaseService
    {
        public InvUpsellItemsService() : base(false)
        {

        }

        public IEnumerable<InvUpsellItemsEntity> GetInvUpsellData(string PartNumber)
        {
            try
            {
                _dBContext.ProcedureName = "SPGetInvVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", PartNumber);
                // Unlike most readers in these services, the result is returned as the context
                // gives it, without ToList, so when the procedure runs depends on
                // ExecWithStoreProcedure.
                return _dBContext.ExecWithStoreProcedure<InvUpsellItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
