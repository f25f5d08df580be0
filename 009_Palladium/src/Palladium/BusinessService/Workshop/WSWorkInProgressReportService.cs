/*
 * Feeds a workshop work-in-progress report from stored procedures. LoadItems, LoadTechnicians and
 * LoadJobs fetch the pick lists, and GetWSWorkInprogressReportData fetches report rows for the
 * chosen items, customers or owners, technicians and jobs over a date range. Each method drives
 * the inherited _dBContext in the same order: procedure name, CreateParameters, named parameters,
 * execute. LoadItems reads two inputs from global SystemVariables rather than from arguments. The
 * report's inventory type code comes from WSResourceUsageService.GetInventoryType, so filters map
 * the same way as in the resource usage report.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Palladium.BusinessService.Workshop
{
    public class WSWorkInProgressReportService : BaseService
    {
        public WSWorkInProgressReportService() : base(false) { }

        /// <summary>
        /// Besides the search arguments and user name, this sends two global settings read at call
        /// time: IsBPToolsModes under the name IsBPToolMode, and PL_InvSortDescription under
        /// IsSortDescription.
        /// </summary>
        public IEnumerable<InventoryFilterReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // Filter is sent as the enum's underlying integer.
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<InventoryFilterReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Technicians come back as SalesPersonEntity rows. The parameters have the same shape as
        /// the customer and owner lookups in WSJobHistoryService.
        /// </summary>
        public IEnumerable<SalesPersonEntity> LoadTechnicians(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadTechnicians";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<SalesPersonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Unlike the other lookups, this sends no IsInactive parameter, only the search flag and
        /// text.
        /// </summary>
        public IEnumerable<ProcessDocEntity> LoadJobs(bool isCheckedSearch, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "LoadJobs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The four list arguments go out as plain strings. The filter is sent both as its enum
        /// integer and, through GetInventoryType, as an item type code, which is 0 for filters
        /// other than NonInventory, Services or Buyouts.
        /// </summary>
        public IEnumerable<WorkshopWIPReportEntity> GetWSWorkInprogressReportData(string itemList, string customerOwnerList, string technicianList, string jobList, bool isSummary, DateTime startDate, DateTime finishDate, FilterItemsEnum filter, bool IsFilterbyOwner)
        {
            try
            {
                // A separate service instance is created only to call GetInventoryType, which runs
                // no procedure and just maps the filter.
                WSResourceUsageService resourceUsageService = new WSResourceUsageService();
                _dBContext.ProcedureName = "GetWSWorkInprogressReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsSummary", isSummary);
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("CustomerList", customerOwnerList);
                _dBContext.AddParameters("TechnicianList", technicianList);
                _dBContext.AddParameters("JobList", jobList);                
                _dBContext.AddParameters("FilterType", resourceUsageService.GetInventoryType(filter));
                // nameof makes the database parameter name IsFilterbyOwner, so renaming the C#
                // parameter changes what the procedure receives.
                _dBContext.AddParameters(nameof(IsFilterbyOwner), IsFilterbyOwner);

                // ToList copies the rows into a new list before returning.
                return _dBContext.ExecWithStoreProcedure<WorkshopWIPReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

    }
}
