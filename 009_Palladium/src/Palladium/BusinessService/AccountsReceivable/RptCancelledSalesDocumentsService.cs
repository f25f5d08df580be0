/*
 * Runs the stored procedures behind the cancelled sales documents report: one lists users for a
 * picker, one lists customers, and one returns the report rows. Each method works on the
 * _dBContext inherited from BaseService in a fixed order: set ProcedureName, call
 * CreateParameters, add the named parameters, then execute through GetExecuteSqlCommand with the
 * parameter array. The procedure name and parameters are held on that one context between these
 * steps, so two calls running at once on the same instance would share them. Any exception is
 * caught and thrown again.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCancelledSalesDocumentsService : BaseService
    {
        public RptCancelledSalesDocumentsService()
            : base(false)
        {
        }

        #region Public Methods
        /// <summary>
        /// Returns users for the picker; isCheckedSearch is always sent, while the search text is
        /// sent only when present.
        /// </summary>
        public IEnumerable<UserEntity> LoadUsers(bool isCheckedSearch, string SearchTextUser)
        {
            try
            {
                _dBContext.ProcedureName = "LoadUsers";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);

                // A null or empty search text leaves the SearchTextUser parameter out of the call
                // altogether, rather than sending NULL or an empty string.
                if (!string.IsNullOrEmpty(SearchTextUser))
                {
                    _dBContext.AddParameters("SearchTextUser", SearchTextUser);
                }

                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns customers for the cancelled sales report; the BP tools mode, inactive-customer
        /// flag and user name are passed through unchanged.
        /// </summary>
        public IEnumerable<CustomerEntity> LoadSalesCustomers(bool isCheckedSearch, string searchTextCustomer, bool isInActiveCustomers, 
                                                              string userName, bool bpToolsMode)
        {
            try
            {
                _dBContext.ProcedureName = "LoadCustCustomersFOrCancelledSales";
                _dBContext.CreateParameters();

                // A null search text becomes DBNull so the procedure receives SQL NULL; an empty
                // string is sent as an empty string.
                _dBContext.AddParameters("SearchText", searchTextCustomer ?? (object)DBNull.Value);
                _dBContext.AddParameters("BPToolsMode", bpToolsMode);
                _dBContext.AddParameters("IsInActiveCustomers", isInActiveCustomers);
                _dBContext.AddParameters("UserName", userName);

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns report rows for the StartDate to FinishDate range, passing the customer,
        /// inactive and summary flags together with the user and customer names as given.
        /// </summary>
        public IEnumerable<CancelledSalesDocumentsEntity> GetCancelledSalesDocumentsReportData(bool isCustomerChecked, bool isInActiveCustomers, 
                                                                                    bool isSummaryChecked, string userName, string customerName, DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetCancelledSalesDocumentsReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsCustomerChecked", isCustomerChecked);
                _dBContext.AddParameters("IsInActiveCustomers", isInActiveCustomers);
                _dBContext.AddParameters("IsSummaryChecked", isSummaryChecked);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);

                // ToList reads every row into a list before the method returns.
                return _dBContext.ExecWithStoreProcedure<CancelledSalesDocumentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
