/*
 * Supplies data for the bill-of-materials report. One method returns the report's result sets as a
 * DataSet, and the other lists locations filtered by a search value and a user name. Text
 * arguments that may be null are turned into DBNull.Value before they are added, so a missing
 * value reaches the procedure as SQL NULL.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptManBOMService : BaseService
    {
        #region Methods
        /// <summary>
        /// This  method  is  used  to  get  BOM   report  data.
        /// </summary>
        /// <param name="IsSummaryChecked"></param>
        /// <param name="SQCode"></param>
        /// <returns></returns>
        public DataSet GetRptManBOMReportData(bool IsSummaryChecked, string SQCode)    //460
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManBOMReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSummaryChecked", IsSummaryChecked);
                // A null SQCode is sent as DBNull.Value, and the summary flag is passed as given.
                _dBContext.AddParameters("SQCode", SQCode ?? (object)DBNull.Value);
                // This call differs from the list methods. It passes the procedure name and the
                // Parameters collection itself, not GetExecuteSqlCommand and an array, and it
                // returns a DataSet that can hold more than one table.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This  method  is  used  to  get  location  list.
        /// </summary>
        /// <param name="IsSearchChecked"></param>
        /// <param name="SQSearchBy"></param>
        /// <param name="SQUserName"></param>
        /// <returns></returns>
        public IEnumerable<InvLocSecEntity> LoadLocation(bool IsSearchChecked, string SQSearchBy, string SQUserName)      //460
        {
            try
            {
                _dBContext.ProcedureName = "LoadLocation";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsSearchChecked", IsSearchChecked);
                // Both text filters fall back to DBNull.Value when null, so a missing search value
                // or user name is sent as NULL rather than as an empty string.
                _dBContext.AddParameters("SQSearchBy", SQSearchBy ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQUserName", SQUserName ?? (object)DBNull.Value);

                // ToList reads every location row before the method returns.
                return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>
               (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
