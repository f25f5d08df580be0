/*
 * Loads the customer list for the GP-by-invoice report, then the report rows themselves, each
 * through one stored procedure on the inherited _dBContext. Both methods set the procedure name,
 * call CreateParameters, add named values and execute in that order. Because they share the
 * context, calls on one instance must not overlap. Exceptions are caught and rethrown to the
 * caller.
 */
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptGPbyInvService : BaseService
    {
        /// <summary>
        /// Get Gp Customers
        /// </summary>
        /// <param name="isCheckedSearch"></param>
        /// <param name="searchTextCustomer"></param>
        /// <param name="isInActiveCustomers"></param>
        /// <param name="userName"></param>
        /// <param name="bpToolsMode"></param>
        /// <returns></returns>
        public IEnumerable<Entities.CustomerEntity> LoadGPCustomers(bool isCheckedSearch, string searchTextCustomer, bool isInActiveCustomers, string userName,bool bpToolsMode)
        {
            try
            {
                this._dBContext.ProcedureName = "LoadCustCustomers";
                this._dBContext.CreateParameters();
                // A null search text is sent as DBNull.Value so the procedure receives SQL NULL.
                // The cast to object lets the conditional's two branches share a type.
                this._dBContext.AddParameters("SearchText", searchTextCustomer == null ? DBNull.Value : (object)searchTextCustomer);
                this._dBContext.AddParameters("BPToolsMode", bpToolsMode);
                this._dBContext.AddParameters("IsInActiveCustomers", isInActiveCustomers);
                this._dBContext.AddParameters("UserName", userName);
                // Rows from LoadCustCustomers are mapped onto CustomerEntity using the four
                // parameters added above.
                return _dBContext.ExecWithStoreProcedure<Entities.CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Get RptGpByInv Report DB Report Data
        /// </summary>
        /// <param name="isAll"></param>
        /// <param name="isSearched"></param>
        /// <param name="isCustomerChecked"></param>
        /// <param name="isInActiveCustomers"></param>
        /// <param name="isSummaryChecked"></param>
        /// <param name="customerName"></param>
        /// <param name="startDate"></param>
        /// <param name="finishDate"></param>
        /// <returns></returns>
        public IEnumerable<Entities.AccountsReceivable.RptGPbyInvEntity> GetRptGPbyInvReportDBReportData(bool isAll, bool isSearched, bool isCustomerChecked, bool isInActiveCustomers, bool isSummaryChecked,string customerName, DateTime startDate, DateTime finishDate)
        {
            try
            {
                this._dBContext.ProcedureName = "GetRptGPbyInvReportDBReportData";
                this._dBContext.CreateParameters();
                // Eight values are sent. customerName passes as given, null included, and the five
                // flags go through independently, leaving the procedure to decide how they
                // combine.
                this._dBContext.AddParameters("StartDate", startDate);
                this._dBContext.AddParameters("FinishDate", finishDate);
                this._dBContext.AddParameters("CustomerName", customerName);
                this._dBContext.AddParameters("IsCustomerChecked", isCustomerChecked);
                this._dBContext.AddParameters("IsAll", isAll);
                this._dBContext.AddParameters("IsSearched", isSearched);
                this._dBContext.AddParameters("IsInActiveCustomers", isInActiveCustomers);
                this._dBContext.AddParameters("IsSummaryChecked", isSummaryChecked);

                return _dBContext.ExecWithStoreProcedure<Entities.AccountsReceivable.RptGPbyInvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
