/*
 * Serves an inventory quantity report through stored-procedure calls on the inherited _dBContext.
 * The calls cover an item lookup, a manufactured-items list, sales and purchase lines for one part
 * number and date, and three report variants: standard, summary and MRP summary. Every method sets
 * the procedure name, builds its parameter list, and then builds and executes the command in that
 * order, since the context carries the name and parameters between those steps. The three variants
 * share the item list, filter, status flags and the shared sort setting, but the MRP summary
 * variant leaves out the to-order flag. Any exception is rethrown to the caller.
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
    public class RptInvQtyService : BaseService
    {
        public RptInvQtyService() : base(false)
        {
        }

        /// <summary>
        /// This uses the same procedure and parameters as the quantity-by-location lookup and maps
        /// the rows to RptInvQtyEntity. Tools mode and sort order come from SystemVariables.
        /// </summary>
        public IEnumerable<RptInvQtyEntity> LoadItems(string searchText, bool isInactive, Common.Enums.FilterItemsEnum filter, string userName)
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

                return _dBContext.ExecWithStoreProcedure<RptInvQtyEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// No parameters are added, so every call makes the same request to
        /// GetRptInvQtyMRPSumtblManufacturedItemsReportData.
        /// </summary>
        public IEnumerable<RptInvQtyListtblManufacturedItemsReportEntity> GetRptInvQtytblManufacturedItemsReportData()
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvQtyMRPSumtblManufacturedItemsReportData";
                _dBContext.CreateParameters();               

                return _dBContext.ExecWithStoreProcedure<RptInvQtyListtblManufacturedItemsReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The sales and purchase lookups differ only in the procedure name. Both send the date as
        /// SQdate and the part number as PartNumber, and both map the rows to OrderDocDTEntity.
        /// </summary>
        public IEnumerable<OrderDocDTEntity> GetSaleslist_partnumber(string PartNumber, DateTime SalesDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetSaleslistpartnumber";
                _dBContext.CreateParameters();
                // The DateTime is sent as it is, time of day included, under the name SQdate.
                _dBContext.AddParameters("SQdate", SalesDate);
                _dBContext.AddParameters("PartNumber", PartNumber);


                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<OrderDocDTEntity> GetPurchaselist_partnumber(string PartNumber, DateTime PurchaseDate)
        {
            try
            {
                // The parameter names match the sales lookup exactly, so only the procedure
                // determines which documents come back.
                _dBContext.ProcedureName = "GetPurchaselistpartnumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdate", PurchaseDate);
                _dBContext.AddParameters("PartNumber", PartNumber);


                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The three check-box flags are sent as chkToOrder, chkPreferredVendor and chkOpenSO.
        /// IsCheckedSortByVendor goes under the preferred-vendor name.
        /// </summary>
        public IEnumerable<RptInvQtyListReportEntity> GetRptInvQtyListReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive, bool IsCheckedOrderItem, bool IsCheckedSortByVendor, bool IsCheckedShowItemWithOpenSales)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvQtyReportData";
                _dBContext.CreateParameters();





                _dBContext.AddParameters("ItemList", itemList);
                // The filter is sent as the enum's integer value.
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("chkToOrder", IsCheckedOrderItem);
                _dBContext.AddParameters("chkPreferredVendor", IsCheckedSortByVendor);
                _dBContext.AddParameters("chkOpenSO", IsCheckedShowItemWithOpenSales);
                // Description sorting comes from SystemVariables, so the same arguments can give a
                // different result once that setting changes.
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvQtyListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This variant has no IsCheckedOrderItem argument and sends no chkToOrder value, unlike
        /// the standard and summary variants. Its other parameters match theirs, and its rows map
        /// to the same RptInvQtyListReportEntity.
        /// </summary>
        public IEnumerable<RptInvQtyListReportEntity> GetRptInvQtyMRPSumListReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive, bool IsCheckedSortByVendor, bool IsCheckedShowItemWithOpenSales)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvQtyMRPSumReportData";
                _dBContext.CreateParameters();





                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("chkPreferredVendor", IsCheckedSortByVendor);
                _dBContext.AddParameters("chkOpenSO", IsCheckedShowItemWithOpenSales);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvQtyListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// This takes the same arguments as GetRptInvQtyListReportData and sends the same
        /// parameters; only the procedure name, GetRptInvQtySumReportData, is different.
        /// </summary>
        public IEnumerable<RptInvQtyListReportEntity> GetRptInvQtySumListReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive, bool IsCheckedOrderItem, bool IsCheckedSortByVendor, bool IsCheckedShowItemWithOpenSales)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvQtySumReportData";
                _dBContext.CreateParameters();





                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("chkToOrder", IsCheckedOrderItem);
                _dBContext.AddParameters("chkPreferredVendor", IsCheckedSortByVendor);
                _dBContext.AddParameters("chkOpenSO", IsCheckedShowItemWithOpenSales);
                _dBContext.AddParameters("SortDescription", SystemVariables.PL_InvSortDescription);

                return _dBContext.ExecWithStoreProcedure<RptInvQtyListReportEntity>(
                    _dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
