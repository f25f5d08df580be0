/*
 * Backs the sales summary report with two stored procedure calls. One lists customers matching
 * search and inactive filters for a given user. The other returns summary rows for a date range,
 * optionally grouped by customer and narrowed by an item list. Both build their parameter list on
 * the inherited context right before executing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptSalesSummaryService : BaseService
    {

        /// <summary>
        /// Every argument is sent by name even when isCheckedSearch is false, so searchText always
        /// reaches the procedure and the procedure decides whether to apply it.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerInfo(bool isCheckedSearch, string searchText, bool isInactive, bool blnBPToolsMode,string UserName)
        {
            try
            {
                _dBContext.ProcedureName = "rptARGetCustomerTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("UserName", UserName);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<SalesSummaryEntity> GetSalesSummaryListReportData(DateTime startDate, DateTime finishDate
            , bool isCheckedGroupCustomer,string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptAPGetSalesSummaryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsCheckedGroupCustomer", isCheckedGroupCustomer);
                // ItemList is a single string passed as is; nothing here splits or checks it, so
                // its format is whatever rptAPGetSalesSummaryReportData expects.
                _dBContext.AddParameters("ItemList", ItemList);

                return _dBContext.ExecWithStoreProcedure<SalesSummaryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public RptSalesSummaryService() : base(false)
        {
        }
    }
}
