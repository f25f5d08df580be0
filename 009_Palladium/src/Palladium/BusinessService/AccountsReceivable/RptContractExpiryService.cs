/*
 * Loads contract expiry report rows for a date window by running rptARContactExpiryLoad on the
 * shared _dBContext, in the usual order: set the name, create parameters, add values, execute.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptContractExpiryService : BaseService
    {
        public IEnumerable<ContactExpiryLoadReportEntity> rptARContactExpiryLoad(DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                _dBContext.ProcedureName = "rptARContactExpiryLoad";
                _dBContext.CreateParameters();

                // SQStart and SQEnd are sent as given. Nothing here checks that the start comes
                // before the end.
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);

                return _dBContext.ExecWithStoreProcedure<ContactExpiryLoadReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptContractExpiryService() : base(false)
        {
        }
    }
}
