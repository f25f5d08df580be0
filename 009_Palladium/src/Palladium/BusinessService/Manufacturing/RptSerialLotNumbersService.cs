/*
 * Searches manufacturing jobs for a serial and lot number report, then loads the report rows for
 * one job number. Each method sets the procedure name and parameters on the shared _dBContext and
 * returns the mapped rows as provided, without ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptSerialLotNumbersService : BaseService
    {
        //search
        public IEnumerable<Palladium.Entities.Manufacturing.RptSerialLotNumbersGridEntity> SearchGrid(string searchBy,bool optSearch,DateTime SQStart,DateTime SQEnd)
        {
            try
            {
               // The search text, optSearch and both dates are always sent; the procedure decides
               // which of them filter the rows.
               _dBContext.ProcedureName = "rptManuSearchContactGrid";
               _dBContext.CreateParameters();
               _dBContext.AddParameters("SQSearchBy", searchBy);
               _dBContext.AddParameters("optSearch", optSearch);
               _dBContext.AddParameters("SQStart", SQStart);
               _dBContext.AddParameters("SQEnd", SQEnd);
               return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.RptSerialLotNumbersGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception)
            {
                throw;
            }
        }

        //report
        public IEnumerable<Palladium.Entities.Manufacturing.RptSerialLotNumbersReportEntity> ReportGrid(string SQJobNumber)
        {
            try
            {
                _dBContext.ProcedureName = "rptManuReport";
                _dBContext.CreateParameters();
                // One job number per call, so reporting on several jobs takes several calls.
                _dBContext.AddParameters("SQJobNumber", SQJobNumber);
                return _dBContext.ExecWithStoreProcedure<Entities.Manufacturing.RptSerialLotNumbersReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception)
            {
                throw;
            }
        }
        public RptSerialLotNumbersService()
            : base(false)
        {
        }
    }
}
