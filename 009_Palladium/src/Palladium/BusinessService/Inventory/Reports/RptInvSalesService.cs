/*
 * Feeds an inventory sales report in two stages. GetRptInvSalesWarehouseData and
 * GetRptInvSalesItemData return selectable warehouses or departments and items as InventoryEntity
 * lists. The caller passes both selections back to the summary or details method. Those two
 * methods share one body apart from the procedure name: they join the selected Location values and
 * the selected PartNumber values into two comma-separated strings, send them with the option
 * flags, date range and sort flag, and return a DataTable. All queries reuse _dBContext and reset
 * its procedure name and parameter list on each call, so calls on one instance should not overlap.
 */
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvSalesService : BaseService
    {
        /// <summary>
        /// Company settings returned by CommonService; the constructors pass the field in while it
        /// is still null.
        /// </summary>
        private Entities.MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        /// <summary>
        /// Builds CommonService with an empty connection string and creates no DbContext here, so
        /// _dBContext keeps the base constructor's value.
        /// </summary>
        public RptInvSalesService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public RptInvSalesService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A context is created only when a non-empty connection string is given.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }

        public IEnumerable<Entities.InventoryEntity> GetRptInvSalesWarehouseData(bool isOptWarehouse, bool isOptDepartment, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSalesGetWarehouseData";
                _dBContext.CreateParameters();
                // Chooses whether the lookup returns warehouses or departments. Both flags reach
                // the procedure unchanged.
                _dBContext.AddParameters("IsOptWarehouse", isOptWarehouse);
                _dBContext.AddParameters("IsOptDepartment", isOptDepartment);
                // A null search text is sent as DBNull so the procedure sees SQL NULL.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);

                // Rows are read into a list before returning, so a procedure failure surfaces
                // inside this call.
                return _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<Entities.InventoryEntity> GetRptInvSalesItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isOptService, bool isOptBuyout, bool isOptAll, bool isChkInactiveItems, string searchText, bool blnBPflag, string userName, bool PLInvSortDescription)
        {
            try
            {
                // Takes the same grouping flags as the efficiency item query, plus service, buyout
                // and all-item options.
                _dBContext.ProcedureName = "RptInvSalesGetItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptService", isOptService);
                _dBContext.AddParameters("IsOptBuyout", isOptBuyout);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactive", isChkInactiveItems);
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                // blnBPflag is sent under the parameter name blnBPToolsMode, and userName is added
                // without null mapping.
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);

                // The list is built before returning, so enumeration by the caller does not touch
                // the database.
                return _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetRptInvSalesSummaryReportData(ObservableCollection<Entities.InventoryEntity> SelectedWarehouseEntities,
            ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isOptWarehouse, bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isOptService, bool isOptBuyout, bool isOptAll, bool isOptActiveItems, bool isOptInactiveItems, bool isOptAllItems, DateTime startDate,
            DateTime finishDate, bool PLInvSortDescription)
        {
            try
            {
                // Locations are joined unquoted, unlike the quoted list built for goods in
                // transit. W1 and W2 become "W1,W2", and a null Location leaves an empty slot, as
                // in "W1,". A null collection throws at Count.
                List<string> locations = new List<string>();
                for (int i = 0; i < SelectedWarehouseEntities.Count; i++)
                {
                    locations.Add(SelectedWarehouseEntities.ElementAt(i).Location);
                }

                // Part numbers are collected from the item selection in the same order in which
                // they were selected.
                List<string> partNumbers = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    partNumbers.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }
                
                _dBContext.ProcedureName = "RptInvSalesGetSummaryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptWarehouse", isOptWarehouse);
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptService", isOptService);
                _dBContext.AddParameters("IsOptBuyout", isOptBuyout);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                // Both lists go in as plain text. An empty selection sends an empty string, not
                // SQL NULL.
                _dBContext.AddParameters("SQstrLocName", string.Join(",", locations) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQAcctSet", string.Join(",", partNumbers) ?? (object)DBNull.Value);
                // Start and end are sent as 24-hour text rather than DateTime values.
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));
                // The sort flag is passed through unchanged. The summary and details calls both
                // accept it, and the item lookup sends it too.
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);

                // Returns the summary rows as a DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetRptInvSalesDetailsReportData(ObservableCollection<Entities.InventoryEntity> SelectedWarehouseEntities,
            ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isOptWarehouse, bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isOptService, bool isOptBuyout, bool isOptAll, bool isOptActiveItems, bool isOptInactiveItems, bool isOptAllItems, DateTime startDate,
            DateTime finishDate, bool PLInvSortDescription)
        {
            try
            {
                // Builds the same two lists as the summary method: warehouse Locations and item
                // PartNumbers, each joined with commas and unquoted.
                List<string> locations = new List<string>();
                for (int i = 0; i < SelectedWarehouseEntities.Count; i++)
                {
                    locations.Add(SelectedWarehouseEntities.ElementAt(i).Location);
                }

                List<string> partNumbers = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    partNumbers.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                // Only this procedure name differs from the summary call. The parameter lists of
                // the two methods should be kept in step.
                _dBContext.ProcedureName = "RptInvSalesGetDetailsReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptWarehouse", isOptWarehouse);
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptService", isOptService);
                _dBContext.AddParameters("IsOptBuyout", isOptBuyout);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                // An empty selection sends an empty string here too, so the procedure must treat
                // an empty list as its own case.
                _dBContext.AddParameters("SQstrLocName", string.Join(",", locations) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQAcctSet", string.Join(",", partNumbers) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQEnd", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);

                // Returns the detailed rows as a DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
