/*
 * Feeds the vendor purchases report with five lookups: a vendor selection list, an item selection
 * list, a detail result set, a summary result set, and a drill-down for one part and vendor over a
 * date range. Each method runs one stored procedure on the context inherited from BaseService. The
 * detail and summary calls take an item list, a vendor list, a FilterItemsEnum value, a date range
 * and an inactive flag from the caller. They, LoadVendors and LoadItems all read the BPTools mode
 * from SystemVariables at call time. The detail and drill-down methods return the same entity
 * type.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptVendorPurchServices : BaseService
    {
        /// <summary>
        /// LoadVendors load
        /// </summary>
        /// <returns>IEnumerable of LoadVendors to return</returns>
        public IEnumerable<VendorEntity> LoadVendors(Boolean isCheckedSearch, String searchText, Boolean isInactive, string userName)
        {
            try
            {
                // Sends five parameters: the three search inputs plus the mode flag and the user
                // name, matching the vendor branch of the accrual service.
                this._dBContext.ProcedureName = "LoadVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // The mode is read from SystemVariables.IsBPToolsModes when the call runs, not
                // passed by the caller.
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("SQUserName", userName);

                return this._dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetAPRptRptVendorPurchDrilDownReportData load
        /// </summary>
        /// <returns>IEnumerable of GetAPRptRptVendorPurchDrilDownReportData to return</returns>
        public IEnumerable<RptRptVendorPurchDrilDownReportEntity> GetAPRptRptVendorPurchDrilDownReportData(String strPartNum, String strVendName, DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAPRptRptVendorPurchDrilDownReportData";
                _dBContext.CreateParameters();
                // Parameter names differ from the argument names: strPartNum goes out as
                // SQPartNumber and strVendName as SQVendName. Renaming on either side must keep
                // the names the procedure expects.
                _dBContext.AddParameters("SQPartNumber", strPartNum);
                _dBContext.AddParameters("SQVendName", strVendName);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", FinishDate);

                return this._dBContext.ExecWithStoreProcedure<RptRptVendorPurchDrilDownReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetAPRptRptVendorPurchReportData load
        /// </summary>
        /// <returns>IEnumerable of GetAPRptRptVendorPurchReportData to return</returns>
        public IEnumerable<RptRptVendorPurchDrilDownReportEntity> GetAPRptRptVendorPurchReportData(String itemList, String VendorList, FilterItemsEnum filter, DateTime StartDate, DateTime FinishDate, Boolean isInactive, string userName)
        {
            try
            {
                // This detail call returns RptRptVendorPurchDrilDownReportEntity rows, the same
                // type as the drill-down, so both procedures must produce columns that map onto
                // it.
                this._dBContext.ProcedureName = "GetAPRptRptVendorPurchReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("VendorList", VendorList);
                _dBContext.AddParameters("Filter", filter);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", FinishDate);
                _dBContext.AddParameters("IsInActive", isInactive);
                // The mode flag goes out as blnBPToolsMode here but as IsBPToolMode in LoadVendors
                // and LoadItems, so each procedure expects its own name.
                _dBContext.AddParameters("blnBPToolsMode", Palladium.Common.Shared.SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("SQUserName", userName);

                return this._dBContext.ExecWithStoreProcedure<RptRptVendorPurchDrilDownReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetAPRptRptVendorPurchSummaryReportData load
        /// </summary>
        /// <returns>IEnumerable of GetAPRptRptVendorPurchSummaryReportData to return</returns>
        public IEnumerable<RptRptVendorPurchSummaryReportEntity> GetAPRptRptVendorPurchSummaryReportData(String itemList, String VendorList, FilterItemsEnum filter, DateTime StartDate, DateTime FinishDate, Boolean isInactive, string userName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAPRptRptVendorPurchSummaryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("VendorList", VendorList);
                // Filter is sent as its int value. For example, a member whose underlying value is
                // 2 reaches the procedure as 2, so the enum's numbers must stay in step with the
                // procedure's checks.
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", FinishDate);
                _dBContext.AddParameters("IsInActive", isInactive);
                _dBContext.AddParameters("blnBPToolsMode", Palladium.Common.Shared.SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("SQUserName", userName);

                // Rows map onto the summary entity, not the drill-down type used by the detail
                // call.
                return this._dBContext.ExecWithStoreProcedure<RptRptVendorPurchSummaryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// LoadItems load
        /// </summary>
        /// <returns>IEnumerable of LoadItems to return</returns>
        public IEnumerable<RptVendorPurchEntity> LoadItems(String searchText, Boolean isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                // LoadItems sends the search text, inactive flag, filter as int, mode flag, user
                // name and sort setting, and it has no search-mode flag like LoadVendors.
                this._dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                // The sort setting comes from SystemVariables.PL_InvSortDescription at call time,
                // not from an argument.
                _dBContext.AddParameters("IsSortDescription", Palladium.Common.Shared.SystemVariables.PL_InvSortDescription);

                return this._dBContext.ExecWithStoreProcedure<RptVendorPurchEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
