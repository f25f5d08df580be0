/*
 * Feeds a customer accrual report. Two procedures return the customer and item pick lists,
 * filtered by search text and an inactive flag, and a third returns the report rows as at a given
 * date. All three run on the shared _dBContext in the same order: set ProcedureName, call
 * CreateParameters, add parameters, then execute. The report call flattens the chosen part numbers
 * or customer names into one comma-separated string rather than a table parameter.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustomerAccrualService : BaseService
    {
        /// <summary>
        /// Company settings fetched once at construction; the field is passed to
        /// GetCompanySetttings while still null and replaced by its result.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;

        private string _connectionString = string.Empty;

        public RptCustomerAccrualService()
            : base(false)
        {
            // Built with an empty connection string, and no DbContext is created, so _dBContext
            // keeps whatever BaseService assigned.
            _commonService = new CommonService("",false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptCustomerAccrualService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString,false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A context is built only for a non-empty connection string.
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new DbContext(_connectionString);
        }

        public IEnumerable<CustomerEntity> GetCustomersData(bool isOptSearch, string searchText,
                                                            bool isShowInactiveChecked, bool blnBPToolsMode, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustomerAccrualCustData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                // A null search text is sent as DBNull; userName and blnBPToolsMode go to the
                // procedure unchanged.
                _dBContext.AddParameters("SearchText", (object)searchText ?? System.DBNull.Value);
                _dBContext.AddParameters("IsCheckedInActive", isShowInactiveChecked);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same search and inactive filters as GetCustomersData, but sends no user name or
        /// tools-mode parameter.
        /// </summary>
        public IEnumerable<InventoryEntity> GetItemsData(bool isOptSearch, string searchText, bool isShowInactiveChecked)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustomerAccrualItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptSearch", isOptSearch);
                _dBContext.AddParameters("SearchText", (object)searchText ?? System.DBNull.Value);
                _dBContext.AddParameters("IsCheckedInActive", isShowInactiveChecked);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<RptCustomerAccrualEntity> GetCustomerAccrualReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities,
                                                                   ObservableCollection<InventoryEntity> SelectedInventoryEntities,
                                                                   bool IsOptByCustomer, bool IsOptByItem,
                                                                   bool IsOptAllChecked, DateTime AsAtDate)
        {
            try
            {
                // Starts empty, so when neither branch appends anything the procedure receives an
                // empty string, not DBNull.
                string SQCustName = string.Empty;

                _dBContext.ProcedureName = "RptARGetCustomerAccrualReportData";
                _dBContext.CreateParameters();

                if (IsOptByItem)
                {
                    if (SelectedInventoryEntities != null && SelectedInventoryEntities.Count > 0)
                    {
                        foreach (var item in SelectedInventoryEntities)
                        {
                            SQCustName = SQCustName + item.PartNumber + ",";
                        }
                        // For example, part numbers A1 and B2 give "A1,B2," and then "A1,B2" once
                        // Substring drops the trailing comma. The Count > 0 check keeps Substring
                        // from running on an empty string.
                        SQCustName = SQCustName.Substring(0, SQCustName.Length - 1);
                    }
                }
                if (IsOptByCustomer)
                {
                    if (SelectedCustomerEntities != null && SelectedCustomerEntities.Count > 0)
                    {
                        foreach (var item in SelectedCustomerEntities)
                        {
                            SQCustName = SQCustName + item.CustomerName + ",";
                        }
                        // Customer names are joined the same way into the same SQCustName value,
                        // so the procedure reads either part numbers or names according to the
                        // option flags.
                        SQCustName = SQCustName.Substring(0, SQCustName.Length - 1);
                    }
                }

                _dBContext.AddParameters("IsOptByCust", (object)IsOptByCustomer ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptByItem", (object)IsOptByItem ?? System.DBNull.Value);
                _dBContext.AddParameters("IsOptAllChecked", (object)IsOptAllChecked ?? System.DBNull.Value);
                _dBContext.AddParameters("SQCustName", (object)SQCustName ?? System.DBNull.Value);
                // The date is sent as text in yyyy-MM-dd HH:mm:ss form on a 24-hour clock with no
                // fractional seconds, so anything below one second is dropped.
                _dBContext.AddParameters("AsAtDate", (object)AsAtDate.ToString("yyyy-MM-dd HH:mm:ss") ?? System.DBNull.Value);

                // ToList materialises the report rows before returning.
                return _dBContext.ExecWithStoreProcedure<RptCustomerAccrualEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
