/*
 * Supplies data for the pending PQ report: a selection list and two report result sets, one a list
 * and one a summary. Each comes from one stored procedure on the context inherited from
 * BaseService. The selection list reads the BPTools mode from SystemVariables at call time, while
 * the two report methods send only the item list string chosen by the caller.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptPendingPQService : BaseService
    {
        /// <summary>
        /// LoadVendors load
        /// </summary>
        /// <returns>IEnumerable of LoadVendors to return</returns>
        public IEnumerable<VendorEntity> LoadVendors(string userName)
        {
            try
            {
                // Despite the method name, this runs GetRptPendingPQData and maps its rows onto
                // VendorEntity.
                this._dBContext.ProcedureName = "GetRptPendingPQData";
                _dBContext.CreateParameters();
                // The mode flag is read from SystemVariables.IsBPToolsModes when the call runs, so
                // a change to that value takes effect on the next call.
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("SQUserName", userName);

                return this._dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptPendingPQReportData load
        /// </summary>
        /// <returns>IEnumerable of GetRptPendingPQReportData to return</returns>
        public IEnumerable<RptPendingPQSummeryReportEntity> GetRptPendingPQSummeryListReportData(String ItemList)
        {
            try
            {
                this._dBContext.ProcedureName = "GetRptPendingPQSummeryListReportData";
                _dBContext.CreateParameters();
                // ItemList is a single string, and splitting it into items is left to the
                // procedure.
                _dBContext.AddParameters("ItemList", ItemList);

                return this._dBContext.ExecWithStoreProcedure<RptPendingPQSummeryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptPendingPQReportData load
        /// </summary>
        /// <returns>IEnumerable of GetRptPendingPQReportData to return</returns>
        public IEnumerable<RptPendingPQReportEntity> GetRptPendingPQListReportData(String ItemList)
        {
            try
            {
                // Takes the same ItemList as the summary call but returns detail rows as
                // RptPendingPQReportEntity.
                this._dBContext.ProcedureName = "GetRptPendingPQListReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", ItemList);

                return this._dBContext.ExecWithStoreProcedure<RptPendingPQReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
