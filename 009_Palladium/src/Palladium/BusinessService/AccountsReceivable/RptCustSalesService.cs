/*
 * Backs the customer sales report. Two lookups fill the customer and item pickers,
 * GetCustSalesReportData turns the picker selections into comma-joined strings and flags for the
 * main report, and GetCustSalesDrillDownReportData does the same for a single customer's detail.
 * Every query goes through the _dBContext inherited from BaseService: set the procedure name,
 * create parameters, add them, execute, and ToList the rows. A connection string given to the
 * constructor replaces that context, so all methods on the instance then use that database.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Entities = Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustSalesService : BaseService
    {
        /// <summary>
        /// Company settings loaded once in the constructor through _commonService.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;
        
     
        /// <summary>
        /// Uses the inherited _dBContext and builds CommonService with an empty connection string.
        /// </summary>
        public RptCustSalesService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            // The field is still null when it is passed in; the loaded settings come back as the
            // return value.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// Settings are read through a CommonService built on the same connection string, so they
        /// come from the database this instance reports on.
        /// </summary>
        public RptCustSalesService(string connectionString)
          : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // Only a non-empty connection string replaces the inherited context; a null or empty
            // one keeps the one BaseService created.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }


        #region "Public Methods"
        /// <summary>
        /// Returns customers for the picker; a null search text is sent as SQL NULL and the user
        /// name is sent as given.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerData(bool isOptRCSearch, string searchTextCustomer, bool isShowCustInactiveChecked, bool blnBPToolsMode, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARCustSalesGetCustomerData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsOptRCSearch", isOptRCSearch);
                _dBContext.AddParameters("SearchText", searchTextCustomer ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsCheckedInActive", (object)isShowCustInactiveChecked ?? DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)blnBPToolsMode ?? DBNull.Value);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns items for the picker; the six option flags say which kind of item list is wanted
        /// and are all passed through, together with the inactive flag and the sort-by-description
        /// flag.
        /// </summary>
        public IEnumerable<InventoryEntity> GetItemData(bool isOptAcctSets, bool isOptAllItems, bool isOptAssets, bool isOptItem, bool isOptService, bool isOptBuyout, string searchText, string userName, bool isCheckedInActive, bool blnBPToolsMode, bool plInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptARCustSalesGetItemData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptItem", isOptItem);
                _dBContext.AddParameters("IsOptService", isOptService);
                _dBContext.AddParameters("IsOptBuyout", isOptBuyout);
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("IsCheckedInActive", isCheckedInActive);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PLInvSortDescription", plInvSortDescription);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds the main report: the selected items and customers are reduced to comma-joined
        /// strings, and the option flags and date range are sent alongside them.
        /// SelectedInventoryEntities and SelectedCustomerEntities must not be null, because their
        /// Count is read first.
        /// </summary>
        public IEnumerable<RptCustSalesEntity> GetCustSalesReportData(
          ObservableCollection<InventoryEntity> SelectedInventoryEntities,
          ObservableCollection<InventoryEntity> InventoryEntities,
          ObservableCollection<CustomerEntity> SelectedCustomerEntities,
          ObservableCollection<CustomerEntity> CustomerEntities,
          bool IsOptSummaryChecked,
          DateTime StartDate,
          DateTime FinishDate,
          bool IsOptAcctSetsChecked,
          bool IsOptAssetsChecked,
          bool IsOptAllItemsChecked,
          bool IsOptAllChecked)
        {
            try
            {
                bool selectedItems;
                // SelectedItems tells the procedure whether the item choice is a real subset. For
                // example, 3 of 10 items selected gives true, 10 of 10 gives false, and a one-item
                // list gives true even when that item is selected.
                if (SelectedInventoryEntities.Count != InventoryEntities.Count || InventoryEntities.Count == 1)
                {
                    selectedItems = true;
                }
                else
                {
                    selectedItems = false;
                }

                // Collects the part numbers of the selected items in selection order, for example
                // "A1" and "B2" become "A1,B2" after the join; no selection gives an empty string.
                var SelectedInventoryPartNumber = new List<string>();
                for (var i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    SelectedInventoryPartNumber.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                // Customer names are joined the same way into SQCustomer.
                var SelectedCustomerCustomerName = new List<string>();
                for (var i = 0; i < SelectedCustomerEntities.Count; i++)
                {
                    SelectedCustomerCustomerName.Add(SelectedCustomerEntities.ElementAt(i).CustomerName);
                }

                _dBContext.ProcedureName = "RptARGetCustomerSalesReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("IsOptSummaryChecked", (object)IsOptSummaryChecked ?? DBNull.Value);
                // Dates are sent as text in year-month-day hour:minute:second form rather than as
                // DateTime values.
                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQEnd", FinishDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptAcctSets", (object)IsOptAcctSetsChecked ?? DBNull.Value);
                // The same joined part-number string is sent three times, as SQAcctSet, SQGLNumber
                // and SQPartNumber; the option flags tell the procedure which one to use.
                _dBContext.AddParameters("SQAcctSet", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptAssets", (object)IsOptAssetsChecked ?? DBNull.Value);
                _dBContext.AddParameters("SQGLNumber", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptAllItems", (object)IsOptAllItemsChecked ?? DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptAll", (object)IsOptAllChecked ?? DBNull.Value);
                _dBContext.AddParameters("SelectedItems", (object)selectedItems ?? DBNull.Value);
                _dBContext.AddParameters("SQCustomer", string.Join(",", SelectedCustomerCustomerName) ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<RptCustSalesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Drill-down for one customer: the same joined part-number string and text dates as the
        /// main report, but the customer is a single name, not a joined list.
        /// </summary>
        public IEnumerable<RptCustSalesEntity> GetCustSalesDrillDownReportData(
            ObservableCollection<InventoryEntity> SelectedInventoryEntities,
            DateTime StartDate,
            DateTime FinishDate,
            bool blnAcctSets,
            bool blnAssets,
            bool blnAllItems,
            string strCustomer)
        {
            try
            {
                // Builds the part-number list the same way as GetCustSalesReportData; a null
                // SelectedInventoryEntities throws on Count.
                var SelectedInventoryPartNumber = new List<string>();
                for (var i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    SelectedInventoryPartNumber.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                _dBContext.ProcedureName = "RptARGetCustomerSalesDrillDownReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStart", StartDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQEnd", FinishDate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnAcctSets", (object)blnAcctSets ?? DBNull.Value);
                _dBContext.AddParameters("SQAcctSet", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnAssets", (object)blnAssets ?? DBNull.Value);
                _dBContext.AddParameters("SQGLNumber", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnAllItems", (object)blnAllItems ?? DBNull.Value);
                _dBContext.AddParameters("SQPartNumber", string.Join(",", SelectedInventoryPartNumber) ?? (object)DBNull.Value);
                // A null customer name is sent as SQL NULL.
                _dBContext.AddParameters("SQCustomer", strCustomer ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<RptCustSalesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
