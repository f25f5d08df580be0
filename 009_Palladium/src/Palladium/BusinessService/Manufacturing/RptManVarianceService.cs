/*
 * Fetches manufacturing variance report rows by running two stored procedures through the
 * inherited _dBContext and returning them mapped to RptManVarianceEntity. Each method assigns the
 * procedure name on that shared context, starts its parameter set, adds values, and only then
 * builds and runs the command from that state, so these steps must stay in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptManVarianceService : BaseService
    {
        public RptManVarianceService() : base(false)
        {
        }

        /// <summary>
        /// Returns job rows that match the optional search text, the date range and the close type.
        /// </summary>
        public IEnumerable<RptManVarianceEntity> LoadJobItems(string searchTextForJob, DateTime StartDate, DateTime FinishDate, mEntEnums.PL_JobCloseType pL_JobCloseType)
        {
            try
            {
                _dBContext.ProcedureName = "LoadJobItems";
                _dBContext.CreateParameters();
                // A null or empty search text adds no SQSearchBy parameter at all, rather than
                // sending an empty value.
                if (!string.IsNullOrEmpty(searchTextForJob))
                    _dBContext.AddParameters("SQSearchBy", searchTextForJob ?? (object)DBNull.Value);
                // Dates are sent as yyyy-MM-dd text, so any time of day is dropped: a finish at
                // 17:45 goes in as that day alone.
                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQEnd", FinishDate.ToString("yyyy-MM-dd") ?? (object)DBNull.Value);
                // The close type is sent as the enum's integer value, as
                // GetRptManVarianceReportData does.
                _dBContext.AddParameters("SQTypeCL", (int)pL_JobCloseType);
                return _dBContext.ExecWithStoreProcedure<RptManVarianceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns report rows for the date range and close type. The four Is...Checked flags and
        /// IsAll are passed through unchanged as booleans, and jobNumber is sent as given, with no
        /// null or empty check.
        /// </summary>
        public IEnumerable<RptManVarianceEntity> GetRptManVarianceReportData(DateTime StartDate, DateTime FinishDate, mEntEnums.PL_JobCloseType pL_JobCloseType, bool IsInventoryChecked, bool IsLabourChecked, bool IsMachineryChecked, bool IsRecoveryCostChecked, string jobNumber, bool IsAll)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManVarianceReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", StartDate.ToString("yyyy-MM-dd") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQFinishDate", FinishDate.ToString("yyyy-MM-dd") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQTypeCL", (int)pL_JobCloseType);
                _dBContext.AddParameters("IsInventoryChecked", IsInventoryChecked);
                _dBContext.AddParameters("IsLabourChecked", IsLabourChecked);
                _dBContext.AddParameters("IsMachineryChecked", IsMachineryChecked);
                _dBContext.AddParameters("IsRecoveryCostChecked", IsRecoveryCostChecked);
                _dBContext.AddParameters("SQJobNumbers", jobNumber);
                _dBContext.AddParameters("IsAll", IsAll);

                return _dBContext.ExecWithStoreProcedure<RptManVarianceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
