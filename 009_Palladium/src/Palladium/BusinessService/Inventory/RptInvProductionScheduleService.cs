/*
 * Fetches production schedule data from two stored procedures through the inherited _dBContext.
 * One returns a list for a date range, in detail or summary form, limited by a filter type. The
 * other returns the rows for one assembly document and part number. Both set the procedure name,
 * build parameters, and then build and execute the command.
 */
using Palladium.Common.Enums;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvProductionScheduleService : BaseService
    {
        public RptInvProductionScheduleService() : base(false)
        {
        }

        public IEnumerable<RptInvProductionScheduleEntity> LoadReportData(bool isDetailChecked, bool isSummaryChecked, DateTime startDate, DateTime finishDate, RptInvProductionScheduleItemEnum filter)
        {
            try
            {
                _dBContext.ProcedureName = "LoadProductionSchedule";
                _dBContext.CreateParameters();
                // The detail and summary flags are both sent as given; this method does not check
                // how many of them are set.
                _dBContext.AddParameters("IsDetailChecked", isDetailChecked);
                _dBContext.AddParameters("IsSummaryChecked", isSummaryChecked);
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQFinish", finishDate);
                // The filter enum is sent to FilterType as its integer value.
                _dBContext.AddParameters("FilterType", (int)filter);

                // ToList enumerates the results before the method returns. Every row is read while
                // still inside the try block, and the caller gets a materialized list.
                return _dBContext.ExecWithStoreProcedure<RptInvProductionScheduleEntity>(
                        _dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()
                        ).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<RptInvProductionScheduleEntity> GetRptInvProductionScheduleReportData(string asmDocID, string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvProductionScheduleReportDBReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrAsmDocID", asmDocID);
                _dBContext.AddParameters("SQstrPartNumber", partNumber);

                // The sequence is returned as ExecWithStoreProcedure produces it, with no ToList,
                // unlike LoadReportData.
                return _dBContext.ExecWithStoreProcedure<RptInvProductionScheduleEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
