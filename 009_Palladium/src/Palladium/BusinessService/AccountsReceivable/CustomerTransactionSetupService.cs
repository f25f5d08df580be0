/*
 * Builds customer transaction report data for accounts receivable. GetCustomerInfo lists the
 * customers to report on. GetCustomerTransactionCurrencyListReportData loops over a chosen set,
 * running one report procedure per customer and collecting one entry for each.
 * SPRptCustomerTransactions instead fetches a report in a single procedure call driven by a
 * customer string and flags. All calls go through the shared _dBContext in the order
 * ProcedureName, CreateParameters, AddParameters, then execute, and exceptions are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class CustomerTransactionSetupService : BaseService
    {
        /// <summary>
        /// Holds the currencies read for the current customer when multicurrency is enabled. It is
        /// reassigned for each such customer in the loop.
        /// </summary>
        List<string> currancy;
        /// <summary>
        /// Result list of the looping method. A new list is assigned at the start of each call, so
        /// a list returned earlier is not changed by a later call.
        /// </summary>
        List<CustomerTransactionListEntity> customerTransactionListEntities;

        public CustomerTransactionSetupService()
            : base(false)
        {
        }

        /// <summary>
        /// Passes the search text and the flags as given, with no DBNull conversion, plus the user
        /// name.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerInfo(bool isCheckedSearch, string searchText, bool isInactive, bool blnBPToolsMode, string UserName)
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
                var data = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<CustomerTransactionListEntity> GetCustomerTransactionCurrencyListReportData(int type, System.Collections.ObjectModel.ObservableCollection<CustomerEntity> customerEntities, DateTime StartDate, DateTime FinishDate, bool IsZeroValueReceiptChecked)
        {
            try
            {
                // Both fields are reset before the loop, so an empty customer collection yields an
                // empty list.
                currancy = new List<string>();
                customerTransactionListEntities = new List<CustomerTransactionListEntity>();
                string homeCurrency = string.Empty; 
                foreach (CustomerEntity customerEntity in customerEntities)
                {
                    // With multicurrency enabled, the customer's currencies are read into the
                    // field. Otherwise the home currency code is taken from SystemVariables.
                    if (SystemVariables.PL_MulticurrencyEnabled)
                    {
                        _dBContext.ProcedureName = "rptARGetCustomerCurrency";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("strCustName", customerEntity.CustomerName ?? (object)System.DBNull.Value);
                        currancy = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    }
                    else
                    {
                        homeCurrency = SystemVariables.PL_HomeCurrencyCode;
                    }
                    int num = string.Compare(homeCurrency, SystemVariables.PL_HomeCurrencyCode);
                    // The report procedure runs once per customer with the same transaction type,
                    // date range and zero-receipt flag.
                    _dBContext.ProcedureName = "rptARGetCustomerReportData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQintTransType", (object)type ?? System.DBNull.Value);
                    _dBContext.AddParameters("SQCustNumber", customerEntity.CustomerName ?? (object)System.DBNull.Value);
                    _dBContext.AddParameters("StartDate", StartDate);
                    _dBContext.AddParameters("FinishDate", FinishDate);
                    _dBContext.AddParameters("chkZeroReceipt", (object)IsZeroValueReceiptChecked ?? System.DBNull.Value);
                    // Only the first row is kept. When a customer has no row, null is added, so
                    // the output has exactly one entry per input customer, in input order.
                    CustomerTransactionListEntity data = _dBContext.ExecWithStoreProcedure<CustomerTransactionListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    customerTransactionListEntities.Add(data);
                }
                return customerTransactionListEntities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends all nine arguments as parameters in one call. It returns whatever rows the
        /// procedure yields, mapped to CustomerTransactionListEntity.
        /// </summary>
        public IEnumerable<CustomerTransactionListEntity> SPRptCustomerTransactions(string SQCustomers, DateTime SQDateFrom, DateTime SQDateTo, int SQTransType, bool SQZeroReceipt, bool SQForeignAmounts, bool SQReceiptToSO, bool SQMultiCurrencyEnabled, bool SQAllCustomers)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCustomerTransactions";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCustomers", SQCustomers);
                _dBContext.AddParameters("SQDateFrom", SQDateFrom);
                _dBContext.AddParameters("SQDateTo", SQDateTo);
                _dBContext.AddParameters("SQTransType", SQTransType);
                _dBContext.AddParameters("SQZeroReceipt", SQZeroReceipt);
                _dBContext.AddParameters("SQForeignAmounts", SQForeignAmounts);
                _dBContext.AddParameters("SQReceiptToSO", SQReceiptToSO);
                _dBContext.AddParameters("SQMultiCurrencyEnabled", SQMultiCurrencyEnabled);
                _dBContext.AddParameters("SQAllCustomers", SQAllCustomers);
                var data = _dBContext.ExecWithStoreProcedure<CustomerTransactionListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
