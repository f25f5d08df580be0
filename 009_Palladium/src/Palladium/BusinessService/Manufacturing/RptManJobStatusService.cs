/*
 * Fetches two lists for the manufacturing job status report over a date range: one of job rows and
 * one of job serial number rows. Both methods send the same start date, finish date, entry-date
 * option and item list. Each also adds fixed type codes from mEntEnums as extra parameters, so
 * those codes come from the program and not from the caller. Both results are returned as the
 * sequences that the data context gives back, without ToList.
 */
using Palladium.BusinessService;
using Palladium.Entities.Manufacturing;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptManJobStatusService : BaseService
    {
        #region Methods
        /// <summary>
        /// This    method    is   used   to    get    RptManJobStatus  Report Data.
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="FinishDate"></param>
        /// <param name="itemList"></param>
        /// <param name="IsReportEntryDate"></param>
        /// <returns></returns>
        public IEnumerable<RptManJobStatusListReportEntity> GetRptManJobStatusReportData(DateTime StartDate, DateTime FinishDate, string itemList, bool IsReportEntryDate)    //460
        {
            try
            {
                _dBContext.ProcedureName = "rptManGetJobStatusReportDataList";
                _dBContext.CreateParameters();
                // The dates are boxed to object before they are added. No range check is made
                // here, so a start date after the finish date is passed on unchanged.
                _dBContext.AddParameters("SQStart", (object)StartDate);
                _dBContext.AddParameters("SQEnd", (object)FinishDate);
                // The entry-date option goes out as optEntDate, and the item list is sent under
                // the name SQType.
                _dBContext.AddParameters("optEntDate", IsReportEntryDate);
                _dBContext.AddParameters("SQType", itemList);
                // RV, CL and PC are fixed values from mEntEnums, not caller input, and each is
                // sent as its own parameter.
                _dBContext.AddParameters("SQTypeRV", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JobCloseType.RV);
                _dBContext.AddParameters("SQTypeCL", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JobCloseType.CL);
                _dBContext.AddParameters("SQTypePC", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JobCloseType.PC);

                return _dBContext.ExecWithStoreProcedure<RptManJobStatusListReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This    method    is   used   to    get    RptManJobStatusSerialNumbers  Report Data.
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="FinishDate"></param>
        /// <param name="itemList"></param>
        /// <param name="IsReportEntryDate"></param>
        /// <returns></returns>
        public IEnumerable<RptManJobStatustblManJobSerialNumbersListReportEntity> GetRptManJobStatustblManJobSerialNumbersReportData(DateTime StartDate, DateTime FinishDate, string itemList, bool IsReportEntryDate)    //460
        {
            try
            {
                _dBContext.ProcedureName = "rptManGetJobStatustblManJobSerialNumbersReportDataList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", (object)StartDate);
                _dBContext.AddParameters("SQEnd", (object)FinishDate);
                _dBContext.AddParameters("optEntDate", IsReportEntryDate);
                _dBContext.AddParameters("SQType", itemList);
                // This list sends the serial lot type SN along with only the CL and PC close
                // types. RV, which the job list above sends, is not passed here.
                _dBContext.AddParameters("SQTypeSN", NorreLio.Obberen.Common.Settings.mEntEnums.PL_SerialLotType.SN);
                _dBContext.AddParameters("SQTypeCL", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JobCloseType.CL);
                _dBContext.AddParameters("SQTypePC", NorreLio.Obberen.Common.Settings.mEntEnums.PL_JobCloseType.PC);
                return _dBContext.ExecWithStoreProcedure<RptManJobStatustblManJobSerialNumbersListReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
