/*
 * Provides data for a quantity-by-location report through the inherited _dBContext. It offers an
 * item lookup, report rows for a set of items at one location, and the locations available to a
 * user. The first two methods build a command with GetExecuteSqlCommand and map the rows to typed
 * entities. GetInvLocation instead passes the procedure name and parameter collection straight to
 * a DataTable call. Tools mode and description sorting are read from SystemVariables, so results
 * follow those settings at call time.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvQtyLocService : BaseService
    {
        public RptInvQtyLocService() : base(false)
        {
        }

        /// <summary>
        /// This calls the same RptInvGetQtyLocSetup procedure with the same parameters as
        /// RptInvQtyService.LoadItems, but maps the rows to RptInvLedgerSetupReportEntity.
        /// </summary>
        public IEnumerable<RptInvLedgerSetupReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvGetQtyLocSetup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvLedgerSetupReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

       
        public IEnumerable<RptInvQtyLocListReportEntity> GetRptInvQtyLocReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive, bool IsOrderItmOnly, string SelectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GeRptInvQtyLocReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                // The order-items flag is sent under chkToOrder, and the chosen location goes to
                // SQLoc exactly as given, including null or empty.
                _dBContext.AddParameters("chkToOrder", IsOrderItmOnly);
                _dBContext.AddParameters("SQLoc", SelectedLocation);
                // Sort order is read from SystemVariables, not from an argument.
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvQtyLocListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetInvLocation(string username)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvSynBinGetLocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUserName", username);
                // An untyped DataTable is returned, so callers read location columns by name. The
                // parameter collection is passed as it is instead of as an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
