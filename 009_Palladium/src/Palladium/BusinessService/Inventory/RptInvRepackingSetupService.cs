/*
 * Supplies data for a repacking report through the inherited _dBContext. It offers an item lookup,
 * a call that finds repacking document IDs for selected items or categories, and a call that
 * returns report rows for one document number. Each method sets the procedure name, builds the
 * parameter list, and then builds and executes the command. GetstrSQRepackDocID copies its rows
 * into a List, while the other two return the sequence as it is produced.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvRepackingSetupService : BaseService
    {
        public RptInvRepackingSetupService() : base(false)
        {
        }

        /// <summary>
        /// This calls the procedure named LoadItems, the same name the price-list tracking service
        /// uses. Tools mode and sort order are taken from SystemVariables.
        /// </summary>
        public IEnumerable<RptInvRepackingSetupReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvRepackingSetupReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        public IEnumerable<InvRepackingSetupListReportEntity> GetRptInvRepackingReportData(string StrSQRepackDocID)
        {
            try
            {
                _dBContext.ProcedureName = "rptINVGetRptInvRepackingReportData";
                _dBContext.CreateParameters();
                // The document ID argument is sent under the name SQDocNumber.
                _dBContext.AddParameters("SQDocNumber", StrSQRepackDocID);

                return _dBContext.ExecWithStoreProcedure<InvRepackingSetupListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// IsItems and IsCategory are sent as IsItem and IsCatagories, names used exactly as
        /// written. itemList goes as a single string.
        /// </summary>
        public List<InvRepackingSetupListReportEntity> GetstrSQRepackDocID(bool IsItems, bool IsCategory, string itemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptINVGetstrSQRepackDocID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsItem", IsItems);
                _dBContext.AddParameters("IsCatagories", IsCategory);
                _dBContext.AddParameters("ItemList", itemList);

                // ToList reads every row before the method returns, which produces the declared
                // List type and keeps any error raised while reading inside the try block.
                return _dBContext.ExecWithStoreProcedure<InvRepackingSetupListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()              
                   ).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
