/*
 * Gives an item where-used report its item picker and its report rows, each through one stored
 * procedure on the _dBContext inherited from BaseService. LoadItems calls the same LoadItems
 * procedure with the same inputs as RptInvSynService.LoadItems, but maps the rows to
 * RptItemWhereUsedReportEntity. The chosen items then go to GetRptItemWhereUsedReportData as one
 * itemList string, with the filter and the active or inactive flags.
 */
using Palladium.Entities;
using Palladium.Common.Enums;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using MimeKit;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptItemWhereUsedReportService : BaseService
    {
        #region Constructor
        public RptItemWhereUsedReportService() : base(false)
        {
        }
        #endregion
        #region Functions
        public IEnumerable<RptItemWhereUsedReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", Convert.ToInt32(filter));
                // BP-tools mode and sort order come from the static SystemVariables, not from
                // arguments.
                _dBContext.AddParameters("IsBPToolMode", Common.Shared.SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", Common.Shared.SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptItemWhereUsedReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        public IEnumerable<RptItemWhereUsedListReportEntity> GetRptItemWhereUsedReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive)
        {
            try
            {
                _dBContext.ProcedureName = "GeRptItemWhereUsedReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                // The filter enum is sent as its integer value, here under the parameter name
                // Filter.
                _dBContext.AddParameters("Filter", Convert.ToInt32(filter));
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                return _dBContext.ExecWithStoreProcedure<RptItemWhereUsedListReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

    }
}
