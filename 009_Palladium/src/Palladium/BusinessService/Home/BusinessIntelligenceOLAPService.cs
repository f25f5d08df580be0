/*
 * Reads and maintains business-intelligence cubes and feeds the dashboards with stored-procedure
 * results. Cube rows and per-user assignments are edited through the repositories and saved once
 * per call. Every other call is a stored procedure whose parameters are given as name, value
 * pairs. Those pairs pass through SetParameters, which loads the procedure name and parameter list
 * into the shared _dBContext. Execute then runs the procedure for its effect, Dataset returns its
 * tables, and GetBITableData maps its rows. Because the name and parameters live on the context,
 * each setup must be followed by its own execution before another procedure is set on the same
 * instance.
 */
using Palladium.Entities;
using Palladium.Entities.BusinessIntelligenceTool;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Home
{
    /// <summary>
    /// Cube views of the business intelligence views: the cubes and their user assignments are kept
    /// in tblCube and tblUsersCubeView (a cube stands under the name of its view); user layouts,
    /// custom filters, tracking and the view data go through procedures of the methods' names.
    /// </summary>
    public class BusinessIntelligenceOLAPService : BaseService
    {
        /// <summary>
        /// Calls the base constructor with false; the _dBContext used by every method here is
        /// inherited from BaseService.
        /// </summary>
        public BusinessIntelligenceOLAPService() : base(false)
        {

        }

        /// <summary>
        /// Cubes of a view; an administrator sees all of them, any other user those assigned to him.
        /// </summary>
        public IEnumerable<BusinessIntelligenceCubeEntity> GetCubeList(string currentUserName, string viewName, bool isAdmin)
        {
            // The query is still deferred here, so the view filter and the user filter below are
            // composed into one database query that runs only at the ToList.
            var cubes = _dBContext.Repository<tblCube>().Table().Where(x => x.strViewName == viewName);
            if (!isAdmin)
            {
                // A non-admin keeps only cubes that have a tblUsersCubeView row for his exact user
                // name, so a cube with no assigned users is visible to administrators alone.
                cubes = cubes.Where(x => x.tblUsersCubeViews.Any(u => u.strUserName == currentUserName));
            }
            // SQLViewName is read through the tblCubeView navigation, so inside the query it comes
            // from the related view row.
            return cubes.Select(x => new BusinessIntelligenceCubeEntity
            {
                ViewName = x.strViewName,
                CubeName = x.strCubeName,
                ViewDefinition = x.strViewDefinition,
                IsCustomCube = x.bitCustomCube,
                SQLViewName = x.tblCubeView.strSQLViewName
            }).ToList();
        }

        /// <summary>
        /// Creates a custom cube named after its view, and that name is how UpdateCube later finds
        /// it.
        /// </summary>
        public string InsertNewCube(string viewName, string cubeViewContent, string userName, bool isActive)
        {
            _dBContext.Repository<tblCube>().Insert(new tblCube
            {
                strCubeName = viewName,
                strViewName = viewName,
                bitCustomCube = true,
                strViewDefinition = cubeViewContent
            });
            // The user assignment is staged before the single Save, so the cube and its user row
            // are written together; "Done" is returned whenever nothing throws.
            SetUserCube(viewName, userName, isActive);
            _dBContext.Save();
            return "Done";
        }

        public string UpdateCube(string viewName, string cubeViewContent, string userName, bool isActive)
        {
            // Looks the cube up by cube name using the view name, so the cube must already exist;
            // a missing one leaves cube null and the next line throws.
            tblCube cube = _dBContext.Repository<tblCube>().Get(x => x.strCubeName == viewName);
            cube.strViewDefinition = cubeViewContent;
            _dBContext.Repository<tblCube>().Update(cube);
            // Only the definition changes; the user's assignment is then added or removed to match
            // isActive, and the one Save below writes both.
            SetUserCube(viewName, userName, isActive);
            _dBContext.Save();
            return "Done";
        }

        /// <summary>
        /// An active user has the cube's row in tblUsersCubeView, an inactive one has none.
        /// </summary>
        private void SetUserCube(string cubeName, string userName, bool isActive)
        {
            var userCubes = _dBContext.Repository<tblUsersCubeView>();
            // Get yields null when the user has no row for this cube, and the two branches below
            // test for that.
            tblUsersCubeView userCube = userCubes.Get(x => x.strUserName == userName && x.strCubeName == cubeName);
            // Example: isActive true with no row inserts one, and isActive false with a row
            // deletes it; the other two combinations leave the table as it is. Nothing is saved
            // here, because the caller's Save writes the change.
            if (isActive && userCube == null)
            {
                userCubes.Insert(new tblUsersCubeView { strUserName = userName, strCubeName = cubeName });
            }
            else if (!isActive && userCube != null)
            {
                userCubes.Delete(userCube);
            }
        }

        public string UpdateUserCubeView(string viewName, string cubeViewContent, string userName, bool isActive, string gridLayoutContent)
        {
            // Unlike UpdateCube, this hands the layout and definition straight to the procedure,
            // so no Save on the context is involved.
            Execute("UpdateUserCubeView", "ViewName", viewName, "CubeViewContent", cubeViewContent, "UserName", userName, "IsActive", isActive, "GridLayoutContent", gridLayoutContent);
            return "Done";
        }

        public string CubeTracking(string viewName, string userSettingsId, DateTime usedDate, string usedTab, int customFilterId)
        {
            // Records that a tab of a view was used, for a user settings id and custom filter, on
            // the date the caller supplies.
            Execute("CubeTracking", "ViewName", viewName, "UserSettingsId", userSettingsId, "UsedDate", usedDate, "UsedTab", usedTab, "CustomFilterId", customFilterId);
            return "Done";
        }

        public string InsertUserCubeViews(string viewName, string cubeViewContent, string userSettingsId, string userName, bool isActive)
        {
            Execute("InsertUserCubeViews", "ViewName", viewName, "CubeViewContent", cubeViewContent, "UserSettingsId", userSettingsId, "UserName", userName, "IsActive", isActive);
            return "Done";
        }

        public string DeleteCubeViews(string viewName, string customFilterName)
        {
            Execute("DeleteCubeViews", "ViewName", viewName, "CustomFilterName", customFilterName);
            return "Done";
        }

        public DataSet GetBITable(string viewName, string userSettingsId, DateTime dateFrom, DateTime dateTo, string cubeView)
        {
            // Returns every table the procedure produces, whereas GetBITableData pages the rows
            // and maps them.
            return Dataset("GetBITable", "ViewName", viewName, "UserSettingsId", userSettingsId, "DateFrom", dateFrom, "DateTo", dateTo, "CubeView", cubeView);
        }

        /// <summary>
        /// One page of the view's rows; each row carries the count of all matching rows.
        /// </summary>
        public IEnumerable<BusinessIntelligenceDataEntity> GetBITableData(string viewName, string userSettingsId, DateTime dateFrom, DateTime dateTo, string cubeView, string customFilter, int skip, int take)
        {
            // Skip and Take go to the procedure, which returns that slice; for example skip 50 and
            // take 25 ask for rows 51 to 75.
            SetParameters("GetBITableData", "ViewName", viewName, "UserSettingsId", userSettingsId, "DateFrom", dateFrom, "DateTo", dateTo, "CubeView", cubeView, "CustomFilter", customFilter, "Skip", skip, "Take", take);
            // Runs the command text built from the procedure and its parameters, and ToList
            // materialises the rows before the context is reused.
            return _dBContext.ExecWithStoreProcedure<BusinessIntelligenceDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        public DataSet MobilePerformanceDashboardSummary(string cubeViewName, DateTime where_BeginningBalanceAsOfDate, DateTime where_PreviousTransactionDate, DateTime where_CurrentDate, DateTime? dateFrom, DateTime? dateTo)
        {
            // The nullable dates may be null; SetParameters then sends them as database NULL
            // instead of leaving the parameters out.
            return Dataset("MobilePerformanceDashboardSummary", "CubeViewName", cubeViewName, "Where_BeginningBalanceAsOfDate", where_BeginningBalanceAsOfDate, "Where_PreviousTransactionDate", where_PreviousTransactionDate, "Where_CurrentDate", where_CurrentDate, "DateFrom", dateFrom, "DateTo", dateTo);
        }

        public DataSet MobilePerformanceDashboardByFilter(string cubeViewName, DateTime where_BeginningBalanceAsOfDate, DateTime where_PreviousTransactionDate, DateTime where_CurrentDate, bool withSalesOrderCommitted, bool withSalesOrderUncommittedVoid, bool withInventoryUnassigned, bool withInventoryUnassignedGroup, string customerWhere, string itemMasterWhere, string customerFilter, DateTime? dateFrom, DateTime? dateTo)
        {
            // The three filter dashboards differ only in procedure name, so they share
            // DashboardByFilter and its parameter list.
            return DashboardByFilter("MobilePerformanceDashboardByFilter", cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);
        }

        public DataSet MobilePerformanceDashboardUnAssignedItems(string cubeViewName, DateTime where_BeginningBalanceAsOfDate, DateTime where_PreviousTransactionDate, DateTime where_CurrentDate, bool withSalesOrderCommitted, bool withSalesOrderUncommittedVoid, bool withInventoryUnassigned, bool withInventoryUnassignedGroup, string customerWhere, string itemMasterWhere, string customerFilter, DateTime? dateFrom, DateTime? dateTo)
        {
            return DashboardByFilter("MobilePerformanceDashboardUnAssignedItems", cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);
        }

        public DataSet MobilePerformanceDashboardUnAssignedItemGroup(string cubeViewName, DateTime where_BeginningBalanceAsOfDate, DateTime where_PreviousTransactionDate, DateTime where_CurrentDate, bool withSalesOrderCommitted, bool withSalesOrderUncommittedVoid, bool withInventoryUnassigned, bool withInventoryUnassignedGroup, string customerWhere, string itemMasterWhere, string customerFilter, DateTime? dateFrom, DateTime? dateTo)
        {
            return DashboardByFilter("MobilePerformanceDashboardUnAssignedItemGroup", cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);
        }

        /// <summary>
        /// Builds the thirteen named parameters in one fixed order. The names must match the
        /// procedure's parameters, and renaming one here changes it for all three callers.
        /// </summary>
        private DataSet DashboardByFilter(string procedureName, string cubeViewName, DateTime where_BeginningBalanceAsOfDate, DateTime where_PreviousTransactionDate, DateTime where_CurrentDate, bool withSalesOrderCommitted, bool withSalesOrderUncommittedVoid, bool withInventoryUnassigned, bool withInventoryUnassignedGroup, string customerWhere, string itemMasterWhere, string customerFilter, DateTime? dateFrom, DateTime? dateTo)
        {
            return Dataset(procedureName, "CubeViewName", cubeViewName, "Where_BeginningBalanceAsOfDate", where_BeginningBalanceAsOfDate, "Where_PreviousTransactionDate", where_PreviousTransactionDate, "Where_CurrentDate", where_CurrentDate,
                "WithSalesOrderCommitted", withSalesOrderCommitted, "WithSalesOrderUncommittedVoid", withSalesOrderUncommittedVoid, "WithInventoryUnassigned", withInventoryUnassigned, "WithInventoryUnassignedGroup", withInventoryUnassignedGroup,
                "CustomerWhere", customerWhere, "ItemMasterWhere", itemMasterWhere, "CustomerFilter", customerFilter, "DateFrom", dateFrom, "DateTo", dateTo);
        }

        public DataSet MobilePerformanceDashboardByCustomerCategory(CustomFilterEntity customFilterEntity)
        {
            // All nine dashboards that take a CustomFilterEntity send the same parameter set
            // through ByCustomFilter.
            return ByCustomFilter("MobilePerformanceDashboardByCustomerCategory", customFilterEntity);
        }

        public DataSet MobilePerformanceDashboardBySalesPerson(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobilePerformanceDashboardBySalesPerson", customFilterEntity);
        }

        public DataSet MobilePerformanceDashboardByEntityFilter(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobilePerformanceDashboardByEntityFilter", customFilterEntity);
        }

        public DataSet MobilePerformanceDashboardUnAssignedItemsByEntity(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobilePerformanceDashboardUnAssignedItemsByEntity", customFilterEntity);
        }

        public DataSet MobilePerformanceDashboardUnAssignedItemGroupByEntity(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobilePerformanceDashboardUnAssignedItemGroupByEntity", customFilterEntity);
        }

        public DataSet MobileSPBiSalesAnalysis(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobileSPBiSalesAnalysis", customFilterEntity);
        }

        public DataSet MobileSPBiSalesAnalysisFilter(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobileSPBiSalesAnalysisFilter", customFilterEntity);
        }

        public DataSet MobileSPBiSalesAnalysisFilterByCustSales(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobileSPBiSalesAnalysisFilterByCustSales", customFilterEntity);
        }

        public DataSet MobileSpBiSalesAnalysisItems(CustomFilterEntity customFilterEntity)
        {
            return ByCustomFilter("MobileSpBiSalesAnalysisItems", customFilterEntity);
        }

        /// <summary>
        /// Reads every filter field into its parameter. The filter itself must not be null, but
        /// null fields inside it reach the procedure as NULL.
        /// </summary>
        private DataSet ByCustomFilter(string procedureName, CustomFilterEntity filter)
        {
            return Dataset(procedureName, "FilterType", filter.FilterType, "FromDate", filter.FromDate, "ToDate", filter.ToDate, "FinancialYearStartDate", filter.FinancialYearStartDate,
                "CustomFromDate", filter.CustomFromDate, "CustomToDate", filter.CustomToDate,
                "IsCategoryFilter", filter.IsCategoryFilter, "IsSubCategoryFilter", filter.IsSubCategoryFilter, "IsSubCategoryGroupFilter", filter.IsSubCategoryGroupFilter, "IsSubCategoryGroupItemFilter", filter.IsSubCategoryGroupItemFilter,
                "CategoryName", filter.CategoryName, "SubCategoryName", filter.SubCategoryName, "SubCategoryGroupName", filter.SubCategoryGroupName, "ItemName", filter.ItemName,
                "IsInventoryCategoryFilter", filter.IsInventoryCategoryFilter, "IsCustomerCategoryFilter", filter.IsCustomerCategoryFilter, "SelectedCustomerCategory", filter.SelectedCustomerCategory,
                "IsSalesPersonFilter", filter.IsSalesPersonFilter, "SelectedSalesPerson", filter.SelectedSalesPerson);
        }

        /// <summary>
        /// Sets the procedure and its parameters, given as name, value pairs; a null value is sent as NULL.
        /// </summary>
        private void SetParameters(string procedureName, params object[] nameValues)
        {
            // The name is set before the parameter list is created, and Dataset later reads it
            // back from the context.
            _dBContext.ProcedureName = procedureName;
            _dBContext.CreateParameters();
            // Names sit at even indices and their values at the following odd ones. An odd count
            // leaves the last name without a value and throws, and a name that is not a string
            // fails the cast.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                // The ?? turns null into DBNull.Value; for example the pair ("DateFrom", null)
                // becomes a DateFrom parameter holding NULL.
                _dBContext.AddParameters((string)nameValues[i], nameValues[i + 1] ?? DBNull.Value);
            }
        }

        private void Execute(string procedureName, params object[] nameValues)
        {
            SetParameters(procedureName, nameValues);
            // No result is read, so only the procedure's effect matters to the callers.
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        private DataSet Dataset(string procedureName, params object[] nameValues)
        {
            SetParameters(procedureName, nameValues);
            // Passes the procedure name and the parameter collection themselves, rather than the
            // built command text that Execute uses.
            return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
        }
    }
}
