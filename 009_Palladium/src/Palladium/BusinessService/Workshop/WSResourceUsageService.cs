/*
 * Supplies data for a resource usage report through stored procedures. LoadInvLocSec runs for a
 * user name, GetResourceUsageReportData returns summary or detail rows, and
 * GetResourceUsageDetailTrackingReportData returns tracking rows for chosen part numbers. Each of
 * these sets the procedure name on the inherited _dBContext, calls CreateParameters, adds
 * parameters by name and executes. GetInventoryType turns a FilterItemsEnum into a PL_InvItemType
 * code. WSWorkInProgressReportService also calls it, so both reports share that mapping.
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
    public class WSResourceUsageService : BaseService
    {
        public WSResourceUsageService() : base(false) { }

        /// <summary>
        /// Only the user name is sent, as UserName.
        /// </summary>
        public IEnumerable<InvLocSecEntity> LoadInvLocSec(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadInvLocSec";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// The filter goes out twice: as its raw enum integer in Filter, and through
        /// GetInventoryType as an item type code in FilterType. For filters other than
        /// NonInventory, Services or Buyouts, that code is 0.
        /// </summary>
        public IEnumerable<WSResourceUsageReportEntity> GetResourceUsageReportData(string itemList, string location, bool isInactive, FilterItemsEnum filter, DateTime startDate, DateTime finishDate, bool isSummary,string moduleType)
        {
            try
            {
                _dBContext.ProcedureName = "GetResourceUsageReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                // IsSortDescription is read from the global SystemVariables setting at call time,
                // not from an argument. Changing that setting therefore changes what later calls
                // send without any change to their callers.
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsSummary", isSummary);
                _dBContext.AddParameters("FilterType", GetInventoryType(filter));
                _dBContext.AddParameters("ModuleType", moduleType);
                return _dBContext.ExecWithStoreProcedure<WSResourceUsageReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// partNumberList and location are sent as single strings. Nothing here splits or checks
        /// them, so their format is whatever the procedure expects.
        /// </summary>
        public IEnumerable<WSResourceUsageDetailReportTrackingEntity> GetResourceUsageDetailTrackingReportData(string partNumberList, string location, DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetResourceUsageDetailTrackingReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumberList", partNumberList);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);

                return _dBContext.ExecWithStoreProcedure<WSResourceUsageDetailReportTrackingEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Maps NonInventory, Services and Buyouts to the matching PL_InvItemType value cast to
        /// int. Any other filter value matches no case and returns the initial 0. For example,
        /// Services yields (int)PL_InvItemType.Service, while a filter outside the three yields 0.
        /// </summary>
        public int GetInventoryType(FilterItemsEnum filter)
        {
            // This value stays 0 when no case matches, and callers then send 0 as FilterType.
            int filterType = 0;
            try
            {
                switch (filter)
                {
                    case FilterItemsEnum.NonInventory:
                        filterType = (int)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.NonInventoryProduct;
                        break;
                    case FilterItemsEnum.Services:
                        filterType = (int)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.Service;
                        break;
                    case FilterItemsEnum.Buyouts:
                        filterType = (int)NorreLio.Obberen.Common.Settings.mEnums.PL_InvItemType.Buyout;
                        break;
                }
            }
            catch (Exception ex) { throw ex; }
            return filterType;
        }
    }
}
