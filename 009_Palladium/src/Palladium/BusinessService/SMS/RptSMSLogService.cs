/*
 * Runs the SMS log report: the caller's hide option and date range become parameters of one stored
 * procedure, and its rows come back typed as report entities.
 */
using Palladium.Entities.SMS;
using System;
using System.Transactions;
using Palladium.Model.DBContext;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;

namespace Palladium.BusinessService.SMS
{
    public class RptSMSLogService : BaseService
    {
        public RptSMSLogService()
            : base(false)
        {
        }

        /// <summary>
        /// Parameters are added by name after CreateParameters, so the names must match the stored
        /// procedure's own; SQStart and SQEnd bound the report period.
        /// </summary>
        public IEnumerable<RptSMSLogEntity> RptSMSLogReport(bool OptHide, DateTime SQStart, DateTime SQEnd)
        {
            try
            {
                _dBContext.ProcedureName = "RptSMSLogReport";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OptHide", OptHide);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                return _dBContext.ExecWithStoreProcedure<RptSMSLogEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
