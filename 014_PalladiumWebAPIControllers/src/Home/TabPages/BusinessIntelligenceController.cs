/*
 * Exposes business-intelligence operations as Web API actions, and each action forwards its inputs
 * to one of two service objects. The first service handles view lists, user names and view-cube
 * inserts; the second handles OLAP cube views, usage tracking, table data and the mobile dashboard
 * and sales-analysis queries. Many POST actions take an untyped ArrayList, read its entries by
 * fixed position, cast or convert each one, and then call the service. Other actions take plain
 * arguments or a bound entity. Every action body is a lambda passed to the base class's
 * HandleException, which produces the HttpResponseMessage from the lambda's return value.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.Home;
using Palladium.Entities;
using Palladium.Entities.BusinessIntelligenceTool;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Home.TabPages
{
    /// <summary>
    /// Both service fields are set in the constructor and never reassigned. Each controller
    /// instance therefore owns its own pair of services, and no action can see a null service.
    /// </summary>
    public class BusinessIntelligenceController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Serves GetBIList, GetViewsList, GetAllUsername, InsertViewCube and GetSelectedView. All
        /// other actions go through the OLAP service.
        /// </summary>
        private readonly BusinessIntelligenceService _businessIntelligenceService;

        private readonly BusinessIntelligenceOLAPService _businessIntelligenceOLAPService;

        /// <summary>
        /// Builds both services directly with new rather than receiving them from outside, so
        /// changing their construction means changing this constructor.
        /// </summary>
        public BusinessIntelligenceController()
        {
            _businessIntelligenceService = new BusinessIntelligenceService();
            _businessIntelligenceOLAPService = new BusinessIntelligenceOLAPService();
        }

        public HttpResponseMessage GetBIList(string id)
        {
            // Only the service result is returned from the lambda. Turning it into the response
            // message is left to HandleException, and so is anything thrown inside the lambda.
            return HandleException(() =>
            {
                return _businessIntelligenceService.GetBIList(id);
            });
        }

        public HttpResponseMessage GetViewsList()
        {
            return HandleException(() =>
            {
                return _businessIntelligenceService.GetViewsList();

            });
        }

        public HttpResponseMessage GetAllUsername()
        {
            return HandleException(() =>
            {
                return _businessIntelligenceService.GetAllUsername();
            });
        }

        /// <summary>
        /// Clients reach this action by the name InsertViewCube. With ActionName set, Web API
        /// routes by that attribute and not by the method name.
        /// </summary>
        [HttpPost]
        [ActionName("InsertViewCube")]
        public HttpResponseMessage AddTradeDiscountMatrix(BusinessIntelligenceEntity businessIntelligenceEntity)
        {
            return HandleException(() =>
            {
                return _businessIntelligenceService.InsertViewCube(businessIntelligenceEntity);
            });
        }

        public HttpResponseMessage GetSelectedView(string viewName)
        {
            return HandleException(() =>
            {
                return _businessIntelligenceService.GetSelectedView(viewName);

            });
        }

        /// <summary>
        /// The currentUserName and isAdmin arguments are bound from the request but are not
        /// forwarded to the service.
        /// </summary>
        public HttpResponseMessage GetCubeViewsList(string currentUserName, string viewName, bool isAdmin)
        {
            return HandleException(() =>
            {
                // The user name and admin flag come from the base class's CallerUserName and
                // CallerIsAdmin, so the service always sees the calling user's identity. Only
                // viewName is taken from the request.
                return _businessIntelligenceOLAPService.GetCubeList(CallerUserName, viewName, CallerIsAdmin);

            });
        }

        /// <summary>
        /// Expects four entries in order: view name, view content, user name and active flag. The
        /// direct casts need each entry to already have that runtime type. A string "true" at index
        /// 3 throws InvalidCastException, and a null there throws NullReferenceException. Fewer
        /// than four entries throws ArgumentOutOfRangeException, and any extra entries are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertNewCubeView(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string cubeViewContent = (string)paramList[1];
                string userName = (string)paramList[2];
                bool isActive = (bool)paramList[3];
                return _businessIntelligenceOLAPService.InsertNewCube(viewName, cubeViewContent, userName, isActive);

            });

        }

        /// <summary>
        /// Uses the same four-entry layout and casting rules as InsertNewCubeView, but calls
        /// UpdateCube instead of InsertNewCube.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateCubeView(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string cubeViewContent = (string)paramList[1];
                string userName = (string)paramList[2];
                bool isActive = (bool)paramList[3];
                return _businessIntelligenceOLAPService.UpdateCube(viewName, cubeViewContent, userName, isActive);
            });

        }

        /// <summary>
        /// Uses the same first four entries as UpdateCubeView plus a fifth, the grid layout text,
        /// so a list of exactly four entries fails when index 4 is read.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateUserCubeView(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string cubeViewContent = (string)paramList[1];
                string userName = (string)paramList[2];
                bool isActive = (bool)paramList[3];
                string gridLayoutContent = (string)paramList[4];
                return _businessIntelligenceOLAPService.UpdateUserCubeView(viewName, cubeViewContent, userName, isActive, gridLayoutContent);

            });

        }

        /// <summary>
        /// Expects view name, user settings id, used date, used tab and custom filter id. The date
        /// at index 2 must already be a DateTime object, because a date string would fail the cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CubeTracking(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string userSettingsId = (string)paramList[1];
                DateTime usedDate = (DateTime)paramList[2];
                string usedTab = (string)paramList[3];
                // Convert.ToInt32 accepts any convertible value here, not only a boxed int. A
                // boxed long 7 or the string "7" both give 7, and a null entry gives 0.
                int customFilterId = Convert.ToInt32(paramList[4]);
                return _businessIntelligenceOLAPService.CubeTracking(viewName, userSettingsId, usedDate, usedTab, customFilterId);
            });

        }

        /// <summary>
        /// In this layout the user settings id sits at index 2, which moves user name to index 3
        /// and the active flag to index 4. This differs from the four-entry cube view actions
        /// above.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertUserCubeViews(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string cubeViewContent = (string)paramList[1];
                string userSettingsId = (string)paramList[2];
                string userName = (string)paramList[3];
                bool isActive = (bool)paramList[4];

                return _businessIntelligenceOLAPService.InsertUserCubeViews(viewName, cubeViewContent, userSettingsId, userName, isActive);

            });

        }

        /// <summary>
        /// Reads only two string entries: the view name and the custom filter name. A null entry
        /// casts to a null string and is passed on as null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteCubeViews(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string customFilterName = (string)paramList[1];
                return _businessIntelligenceOLAPService.DeleteCubeViews(viewName, customFilterName);

            });

        }

        /// <summary>
        /// Expects view name, user settings id, two dates and the cube view, all read with direct
        /// casts. Dates sent as text fail here, whereas GetOLAPViewDataList would convert them.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOLAPViewData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string viewName = (string)paramList[0];
                string userSettingsId = (string)paramList[1];
                DateTime dateFrom = (DateTime)paramList[2];
                DateTime dateTo = (DateTime)paramList[3];
                string cubeView = (string)paramList[4];
                return _businessIntelligenceOLAPService.GetBITable(viewName, userSettingsId, dateFrom, dateTo, cubeView);
            });

        }

        /// <summary>
        /// Uses the same first five entries as GetOLAPViewData, plus a custom filter and skip/take
        /// counts. Every entry goes through Convert, so the entries are lenient about type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOLAPViewDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString returns an empty string for a null entry, where a direct cast
                // would give null. Convert.ToDateTime(null) gives DateTime.MinValue rather than
                // throwing.
                string viewName = Convert.ToString(paramList[0]);
                string userSettingsId = Convert.ToString(paramList[1]);
                DateTime dateFrom = Convert.ToDateTime(paramList[2]);
                DateTime dateTo = Convert.ToDateTime(paramList[3]);
                string cubeView = Convert.ToString(paramList[4]);
                string customFilter = Convert.ToString(paramList[5]);
                // Both counts are forwarded unchanged. For example, the entries "20" and 10 become
                // skip 20 and take 10, and a null entry becomes 0.
                int skip = Convert.ToInt32(paramList[6]);
                int take = Convert.ToInt32(paramList[7]);
                return _businessIntelligenceOLAPService.GetBITableData(viewName, userSettingsId, dateFrom, dateTo, cubeView, customFilter, skip, take);
            });

        }

        /// <summary>
        /// Expects four fixed entries (cube view name and three dates), optionally followed by a
        /// from/to date pair at indexes 4 and 5.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardSummary(ArrayList paramList)
        {
            try
            {
                return HandleException(() =>
                {
                    string cubeViewName = Convert.ToString(paramList[0]);
                    DateTime where_BeginningBalanceAsOfDate = Convert.ToDateTime(paramList[1]);
                    DateTime where_PreviousTransactionDate = Convert.ToDateTime(paramList[2]);
                    DateTime where_CurrentDate = Convert.ToDateTime(paramList[3]);
                    // The date range is treated as a pair. With six entries, both dates are
                    // converted and passed on. With four entries, the service receives null for
                    // both. With five entries, reading index 5 throws ArgumentOutOfRangeException.
                    if (paramList.Count > 4)
                    {
                        DateTime dateFrom = Convert.ToDateTime(paramList[4]);
                        DateTime dateTo = Convert.ToDateTime(paramList[5]);
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardSummary(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, dateFrom, dateTo);
                    }
                    else
                    {
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardSummary(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, null, null);
                    }

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Expects eleven fixed entries: cube view name, three dates, four flags, two where texts
        /// and a customer filter. An optional from/to pair may follow at indexes 11 and 12.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardByFilter(ArrayList paramList)
        {
            try
            {
                return HandleException(() =>
                {
                    string cubeViewName = Convert.ToString(paramList[0]);
                    DateTime where_BeginningBalanceAsOfDate = Convert.ToDateTime(paramList[1]);
                    DateTime where_PreviousTransactionDate = Convert.ToDateTime(paramList[2]);
                    DateTime where_CurrentDate = Convert.ToDateTime(paramList[3]);
                    // Convert.ToBoolean accepts true/false values or strings such as "True". A
                    // null entry gives false, so an omitted flag is read as off.
                    bool withSalesOrderCommitted = Convert.ToBoolean(paramList[4]);
                    bool withSalesOrderUncommittedVoid = Convert.ToBoolean(paramList[5]);
                    bool withInventoryUnassigned = Convert.ToBoolean(paramList[6]);
                    bool withInventoryUnassignedGroup = Convert.ToBoolean(paramList[7]);
                    string customerWhere = Convert.ToString(paramList[8]);
                    string itemMasterWhere = Convert.ToString(paramList[9]);
                    string customerFilter = Convert.ToString(paramList[10]);
                    // With thirteen entries, the range from indexes 11 and 12 is passed to the
                    // service. With eleven entries, null, null is passed instead. With twelve
                    // entries, reading index 12 throws.
                    if (paramList.Count > 11)
                    {
                        DateTime dateFrom = Convert.ToDateTime(paramList[11]);
                        DateTime dateTo = Convert.ToDateTime(paramList[12]);
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardByFilter(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);

                    }
                    else
                    {
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardByFilter(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, null, null);
                    }

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Reads the same thirteen-slot layout as MobilePerformanceDashboardByFilter, with the same
        /// optional date pair. Only the service method called is different.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardUnAssignedItems(ArrayList paramList)
        {
            try
            {
                return HandleException(() =>
                {
                    string cubeViewName = Convert.ToString(paramList[0]);
                    DateTime where_BeginningBalanceAsOfDate = Convert.ToDateTime(paramList[1]);
                    DateTime where_PreviousTransactionDate = Convert.ToDateTime(paramList[2]);
                    DateTime where_CurrentDate = Convert.ToDateTime(paramList[3]);
                    bool withSalesOrderCommitted = Convert.ToBoolean(paramList[4]);
                    bool withSalesOrderUncommittedVoid = Convert.ToBoolean(paramList[5]);
                    bool withInventoryUnassigned = Convert.ToBoolean(paramList[6]);
                    bool withInventoryUnassignedGroup = Convert.ToBoolean(paramList[7]);
                    string customerWhere = Convert.ToString(paramList[8]);
                    string itemMasterWhere = Convert.ToString(paramList[9]);
                    string customerFilter = Convert.ToString(paramList[10]);
                    // Uses the same optional-pair rule as the other dashboard actions: more than
                    // eleven entries requires index 12 to exist as well.
                    if (paramList.Count > 11)
                    {
                        DateTime dateFrom = Convert.ToDateTime(paramList[11]);
                        DateTime dateTo = Convert.ToDateTime(paramList[12]);
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItems(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);

                    }
                    else
                    {
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItems(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, null, null);
                    }

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Uses the same layout and optional date pair as MobilePerformanceDashboardByFilter, but
        /// forwards to the unassigned item group query.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardUnAssignedItemGroup(ArrayList paramList)
        {
            try
            {
                return HandleException(() =>
                {
                    string cubeViewName = Convert.ToString(paramList[0]);
                    DateTime where_BeginningBalanceAsOfDate = Convert.ToDateTime(paramList[1]);
                    DateTime where_PreviousTransactionDate = Convert.ToDateTime(paramList[2]);
                    DateTime where_CurrentDate = Convert.ToDateTime(paramList[3]);
                    bool withSalesOrderCommitted = Convert.ToBoolean(paramList[4]);
                    bool withSalesOrderUncommittedVoid = Convert.ToBoolean(paramList[5]);
                    bool withInventoryUnassigned = Convert.ToBoolean(paramList[6]);
                    bool withInventoryUnassignedGroup = Convert.ToBoolean(paramList[7]);
                    string customerWhere = Convert.ToString(paramList[8]);
                    string itemMasterWhere = Convert.ToString(paramList[9]);
                    string customerFilter = Convert.ToString(paramList[10]);
                    // If indexes 11 and 12 are absent, both range dates go to the service as null.
                    if (paramList.Count > 11)
                    {
                        DateTime dateFrom = Convert.ToDateTime(paramList[11]);
                        DateTime dateTo = Convert.ToDateTime(paramList[12]);
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItemGroup(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, dateFrom, dateTo);

                    }
                    else
                    {
                        return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItemGroup(cubeViewName, where_BeginningBalanceAsOfDate, where_PreviousTransactionDate, where_CurrentDate, withSalesOrderCommitted, withSalesOrderUncommittedVoid, withInventoryUnassigned, withInventoryUnassignedGroup, customerWhere, itemMasterWhere, customerFilter, null, null);
                    }

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// From here on, each action receives one CustomFilterEntity bound from the request body
        /// instead of a positional list. The controller passes that entity to the service unchanged
        /// and does not read any of its fields.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardByCustomerCategory(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobilePerformanceDashboardByCustomerCategory(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Forwards the bound filter entity to the sales-person dashboard query. A body that fails
        /// to bind reaches the service as whatever Web API produced, possibly null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardBySalesPerson(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobilePerformanceDashboardBySalesPerson(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardByEntityFilter(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobilePerformanceDashboardByEntityFilter(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Forwards the bound entity unchanged to the unassigned-items-by-entity query.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardUnAssignedItemsByEntity(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItemsByEntity(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        [HttpPost]
        public HttpResponseMessage MobilePerformanceDashboardUnAssignedItemGroupByEntity(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobilePerformanceDashboardUnAssignedItemGroupByEntity(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// The sales-analysis actions from here to the end of the class follow the same pattern:
        /// they forward the bound entity and return the result through HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobileSPBiSalesAnalysis(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobileSPBiSalesAnalysis(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        [HttpPost]
        public HttpResponseMessage MobileSPBiSalesAnalysisFilter(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobileSPBiSalesAnalysisFilter(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        [HttpPost]
        public HttpResponseMessage MobileSPBiSalesAnalysisFilterByCustSales(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobileSPBiSalesAnalysisFilterByCustSales(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Forwards the bound entity unchanged to the item-level sales analysis query.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobileSpBiSalesAnalysisItems(CustomFilterEntity customFilterEntity)
        {
            try
            {
                return HandleException(() =>
                {
                    return _businessIntelligenceOLAPService.MobileSpBiSalesAnalysisItems(customFilterEntity);

                });
            }
            catch (Exception e)
            {
                throw e;
            }

        }
    }
}
