/*
 * Fetches the data for two center reports through stored procedures on the inherited _dBContext
 * and returns the rows as typed entities. Each method sets ProcedureName, calls CreateParameters,
 * adds named parameters and then executes. Neither method calls Save.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public class RptCenterMisAllocSetupCenterService : BaseService
    {
        /// <summary>
        /// Sends the date range, two GL number ranges and the current and previous year flags to
        /// SPRptCenterMisAllocSetupLoadQuery_1. GLNumberFrom and GLNumberTo go out as the Rev
        /// bounds, and GLNumberFromExp and GLNumberToExp as the Exp bounds; for example, 4000 and
        /// 4999 arrive as SQintGLNumberFromRev and SQintGLNumberToRev.
        /// </summary>
        public IEnumerable<RptCenterMisAllocSetupCenterReportData> GetRptCenterMisAllocSetupCenterReportData(DateTime startDate, DateTime finishDate, int GLNumberFrom, int GLNumberTo, int GLNumberFromExp, int GLNumberToExp, bool Current, bool Previous)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCenterMisAllocSetupLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", finishDate);
                _dBContext.AddParameters("SQintGLNumberFromRev", GLNumberFrom);
                _dBContext.AddParameters("SQintGLNumberToRev", GLNumberTo);
                _dBContext.AddParameters("SQintGLNumberFromExp", GLNumberFromExp);
                _dBContext.AddParameters("SQintGLNumberToExp", GLNumberToExp);
                _dBContext.AddParameters("SQCurrentYear_IsChecked", Current);
                _dBContext.AddParameters("SQPreviousYear_IsChecked", Previous);
                var result = _dBContext.ExecWithStoreProcedure<RptCenterMisAllocSetupCenterReportData>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes only the current-year flag and sends it as SQCurrentYear_IsChecked to
        /// SPRptListCentersLoadQuery_1.
        /// </summary>
        public IEnumerable<RptListCentersReportDataList> GetRptListCentersReportDataList(bool Current)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListCentersLoadQuery_1";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQCurrentYear_IsChecked", Current);

                var result = _dBContext.ExecWithStoreProcedure<RptListCentersReportDataList>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
