/*
 * Feeds the customer list report. One method returns customers filtered by active state, filter
 * type, salesperson and user, and the other returns the salesperson list. Each runs a stored
 * procedure on the inherited _dBContext by naming it, building parameters and executing in that
 * order, and rethrows any exception.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
   public class RptListCustomersService : BaseService
    {
        /// <summary>
        /// Get Rpt List Customers ReportData
        /// </summary>
        /// <param name="isInactive"></param>
        /// <param name="isActive"></param>
        /// <param name="isAll"></param>
        /// <param name="bpToolsMode"></param>
        /// <param name="sqSalesName"></param>
        /// <param name="sqUserName"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public IEnumerable<CustomerListReportDataEntity> GetRptListCustomersReportData(bool isInactive, bool isActive, bool isAll, bool bpToolsMode, string sqSalesName, string sqUserName, Common.Enums.RptListFilterItemsEnum filter)
        {
            try
            {
                this._dBContext.ProcedureName = "GetCustomersListByCriteria";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("IsActive", isActive);
                this._dBContext.AddParameters("IsInactive", isInactive);
                this._dBContext.AddParameters("IsAll", isAll);
                // The enum is cast to int so the procedure receives its numeric value. Renumbering
                // RptListFilterItemsEnum therefore changes what is sent.
                this._dBContext.AddParameters("FilterType", (int)filter);
                this._dBContext.AddParameters("BPToolsMode", bpToolsMode);
                // When sqSalesName is null or empty, SQSalesName is left out of the parameter list
                // entirely rather than sent as an empty or null value.
                if (!string.IsNullOrEmpty(sqSalesName))
                {
                    this._dBContext.AddParameters("SQSalesName", sqSalesName);
                }
                this._dBContext.AddParameters("SQUserName", sqUserName);

                return _dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.CustomerListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Load Report Data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SalesPersonEntity> LoadReportData()
        {
            try
            {
                // No parameters are added, so an empty array is passed to the execute call.
                this._dBContext.ProcedureName = "GetSalesPersonList";
                this._dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<SalesPersonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
