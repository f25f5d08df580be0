/*
 * Provides the two queries behind the manufacturing item where-used report: loading items, and
 * fetching report rows for an item list string. LoadItems combines the caller's search text,
 * inactive flag, filter and user name with two global settings that it reads from SystemVariables
 * at call time. A change to those settings therefore affects the next call without any change to
 * the arguments. Both methods send the filter enum as its integer value, and both return the
 * sequence from ExecWithStoreProcedure without ToList.
 */
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class RptManItemWhereUsedService : BaseService
    {
        #region Methods
        /// <summary>
        /// This  method  is  used to get items.
        /// </summary>
        /// <param name="searchText"></param>
        /// <param name="isInactive"></param>
        /// <param name="filter"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<RptItemWhereUsedReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)    //460
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // The filter is cast to int, so an enum member whose value is 2 is sent as 2.
                // Renumbering FilterItemsEnum changes what the procedure receives.
                _dBContext.AddParameters("Filter", (int)filter);
                // IsBPToolsModes and PL_InvSortDescription come from static SystemVariables each
                // time the method runs; the caller does not pass them.
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptItemWhereUsedReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This  method  is  used  to  Get Rpt Man Item Where Used Report Data
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="filter"></param>
        /// <param name="IsActive"></param>
        /// <param name="IsInActive"></param>
        /// <returns></returns>
        public IEnumerable<RptManItemWhereUsedListReportEntity> GetRptManItemWhereUsedReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive)    //460
        {
            try
            {
                _dBContext.ProcedureName = "GeRptManItemWhereUsedReportData";
                _dBContext.CreateParameters();
                // itemList is one string passed unchanged. The two activity flags are separate
                // booleans, so both, one or neither can be set in a single call.
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);

                return _dBContext.ExecWithStoreProcedure<RptManItemWhereUsedListReportEntity>
               (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
