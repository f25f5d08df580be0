/*
 * Runs GetRptPOSVarDetailReportData on the inherited _dBContext and returns its rows as
 * RptPOSVarReportEntity for the POS variance detail report.
 */
using Palladium.Entities.PointOfSale;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.PointOfSale
{
    public class RptPOSVarService : BaseService
    {
        public RptPOSVarService() : base(false)
        {
        }

        public IEnumerable<RptPOSVarReportEntity> GetRptPOSVarDetailReportData(DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptPOSVarDetailReportData";
                _dBContext.CreateParameters();
                // Unlike RptPOSClosingService, the start and finish dates are passed as DateTime
                // values, so any time-of-day they carry reaches the procedure.
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", finishDate);
                return _dBContext.ExecWithStoreProcedure<RptPOSVarReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
