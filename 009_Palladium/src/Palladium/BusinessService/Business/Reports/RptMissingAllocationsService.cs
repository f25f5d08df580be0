/*
 * Runs the missing-allocations procedure for a start and finish date plus caller-chosen pay and
 * receipt type codes, returning typed rows. It follows the same order on the inherited _dBContext
 * as the other report services: set ProcedureName, reset parameters, add each value, then execute.
 */
using Palladium.Entities.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Business.Reports
{
    public class RptMissingAllocationsService : BaseService
    {
        /// <summary>
        /// The caller picks the pay and receipt types here, whereas other reports fix them.
        /// </summary>
        public IEnumerable<RptMissingAllocationsEntity> rptBusinessMissingAllocations(DateTime SQStart, DateTime SQFinish, int SQPayType, int SQRecType)
        {
            try
            {
                _dBContext.ProcedureName = "rptBusinessMissingAllocations";
                // Must come before the AddParameters calls, so no parameter from an earlier call
                // on this context is sent again.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQFinish", SQFinish);
                _dBContext.AddParameters("SQPayType", SQPayType);
                _dBContext.AddParameters("SQRecType", SQRecType);
                return _dBContext.ExecWithStoreProcedure<RptMissingAllocationsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       
    }
}
