/*
 * Supplies the data for a customer price-list report. Stored procedures return the price-list
 * names, a customer's price list, customer and inventory pick lists, and finally the report rows.
 * Every query goes through the shared _dBContext. The procedure-based methods each set
 * ProcedureName, call CreateParameters, add named parameters and then execute
 * GetExecuteSqlCommand, so each call's setup replaces the previous one's on the same context.
 * GetPriceListByDate reads tblPriceListsByDate through the repository rather than a procedure.
 * GetCustPricelistReportData builds its own command text and sends the chosen items as a
 * table-valued parameter, which CreateSqlDataRecordsForItemList produces lazily.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustPricelistSetupService : BaseService
    {
        /// <summary>
        /// Company settings loaded once at construction; GetCompanySetttings receives this field
        /// while it is still null, and its result replaces it.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;

        /// <summary>
        /// Stays empty when the parameterless constructor is used.
        /// </summary>
        private string _connectionString = string.Empty;

        /// <summary>
        /// CommonService gets an empty connection string here, and no DbContext is created, so
        /// _dBContext keeps whatever BaseService assigned.
        /// </summary>
        public RptCustPricelistSetupService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptCustPricelistSetupService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A context is built only when a non-empty connection string is given; otherwise
            // _dBContext keeps the value BaseService gave it.
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new DbContext(_connectionString);
        }

        /// <summary>
        /// Get all pricelist
        /// </summary>
        public string GetPricelist()
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetPricelist";
                _dBContext.CreateParameters();

                // Only the first string of the result set is used; any further rows are ignored.
                var pricelistEntity = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                // An empty result raises an Exception with no message, and the catch below
                // rethrows it, so callers never receive null from this method.
                if (pricelistEntity == null)
                    throw new Exception();

                return pricelistEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get customer Pricelist according to the customer name
        /// </summary>
        public string GetPriceListByCust(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetPricelistByCustName";
                _dBContext.CreateParameters();
                // A null customer name is sent as DBNull.
                _dBContext.AddParameters("SQCustName", (object)customerName ?? System.DBNull.Value);

                // FirstOrDefault returns null when the procedure yields no row, unlike
                // GetPricelist, which throws in that case.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get price list According to the price list name
        /// </summary>
        public IEnumerable<PriceListsByDateEntity> GetPriceListByDate(string SelectedIncDescList)
        {
            try
            {
                // Where and Select are deferred LINQ, so the query runs when the caller enumerates
                // the result, after this try block has already returned. The filter is exact
                // equality on strPricelist, and each matching row is copied into a new
                // PriceListsByDateEntity.
                return _dBContext.Repository<tblPriceListsByDate>().Table().Where(record => record.strPricelist == SelectedIncDescList)
                                                       .Select(priceListsByDate => new PriceListsByDateEntity()
                                                       {
                                                           PriceBasedID = priceListsByDate.uidPriceBasedID,
                                                           FinishDate = priceListsByDate.dteFinishDate,
                                                           Inactive = priceListsByDate.bitInactive,
                                                           PriceList = priceListsByDate.strPricelist,
                                                           StartDate = priceListsByDate.dteStartDate
                                                       });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<CustomerEntity> GetCustomerInfoByUsername(bool isShowCustInactiveChecked, string searchTextCustomer, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustomerInfoByUsername";
                _dBContext.CreateParameters();
                // The inactive flag and search text go to the procedure unchanged, so filtering
                // happens on the server; a null search text becomes DBNull.
                _dBContext.AddParameters("IsCheckedInActive", isShowCustInactiveChecked);
                _dBContext.AddParameters("SearchText", (object)searchTextCustomer ?? System.DBNull.Value);
                _dBContext.AddParameters("SQUserName", userName);

                // ToList materialises the rows before returning, so the reader is finished while
                // still inside the try block.
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Get all items Information
        /// </summary>
        public IEnumerable<InventoryEntity> GetAllItem(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            try
            {
                // RptARGetAllItem, RptARGetItem, RptARGetItemService and RptARGetItemBuyOut
                // receive the same three parameters and differ only in procedure name; shortDesc
                // travels as PLInvSortDescription.
                _dBContext.ProcedureName = "RptARGetAllItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PLInvSortDescription", shortDesc);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InventoryEntity> GetItemsByCategory(bool isShowCustInactiveChecked, bool blnBPToolsMode, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetItemsByCategory";
                _dBContext.CreateParameters();
                // This loader sends the inactive flag in place of the PLInvSortDescription
                // parameter the other item loaders pass.
                _dBContext.AddParameters("IsCheckedInActive", isShowCustInactiveChecked);
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("SQUserName", userName);


                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all items Information
        /// </summary>
        public IEnumerable<InventoryEntity> GetItem(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            try
            {
                // Same parameter set as GetAllItem; only the procedure name changes.
                _dBContext.ProcedureName = "RptARGetItem";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PLInvSortDescription", shortDesc);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all Item Services
        /// </summary>
        public IEnumerable<InventoryEntity> GetItemService(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            try
            {
                // Same parameter set as GetAllItem, run against the item-service procedure.
                _dBContext.ProcedureName = "RptARGetItemService";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PLInvSortDescription", shortDesc);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        ///  Get all Item by Buy out Information
        /// </summary>
        public IEnumerable<InventoryEntity> GetItemBuyOut(bool blnBPToolsMode, bool shortDesc, string userName)
        {
            try
            {
                // Same parameter set as GetAllItem, run against the buy-out procedure.
                _dBContext.ProcedureName = "RptARGetItemBuyOut";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("blnBPToolsMode", blnBPToolsMode);
                _dBContext.AddParameters("PLInvSortDescription", shortDesc);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Produces the report rows for one price list, customer and price-based ID. The option
        /// checkboxes become bit parameters, and the selected part numbers become a structured
        /// table parameter.
        /// </summary>
        public IEnumerable<RptCustPricelistEntity> GetCustPricelistReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities,
                                                                              ObservableCollection<InventoryEntity> InventoryEntities,
                                                                              string Pricelist, string CustomerName,                                                                   
                                                                              bool IsOptCategoryChecked, bool IsOptItemChecked,
                                                                              bool IsOptServiceChecked, bool IsOptBuyoutChecked,
                                                                              bool IsOptAllItemsChecked, bool IsShowItemInactiveChecked,
                                                                              bool IsZeroPricesIncludeChecked, Guid uidPriceBasedID)
        {
            try
            {
                // True only when the selection size differs from the full list. For example, 3
                // selected out of 10 gives true, while 10 out of 10 gives false, so selecting
                // everything is reported to the procedure as no item selection.
                bool isSelectedItem = SelectedInventoryEntities.Count != InventoryEntities.Count ? true : false;

                SqlParameter sqlParamItemListTableType = new SqlParameter();
                sqlParamItemListTableType.ParameterName = "@ItemListTableType";
                // Structured marks a table-valued parameter, whose Value is a sequence of
                // SqlDataRecord rows rather than a scalar.
                sqlParamItemListTableType.SqlDbType = SqlDbType.Structured;

                try
                {
                    if (SelectedInventoryEntities != null)
                    {
                        // An empty selection sends null instead of records. Otherwise the iterator
                        // is stored unevaluated, and its rows are produced only when the command
                        // executes.
                        sqlParamItemListTableType.Value = SelectedInventoryEntities.Count() > 0 ? CreateSqlDataRecordsForItemList(SelectedInventoryEntities) : null;
                        // TypeName must name the server table type whose single column matches the
                        // SqlMetaData built in CreateSqlDataRecordsForItemList.
                        sqlParamItemListTableType.TypeName = "ItemListTableType";
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                _dBContext.CreateParameters();
                // The command text and SqlParameter objects are built here directly, bypassing
                // ProcedureName and AddParameters. The placeholders are positional, so their order
                // must match the procedure's parameter list. Unlike the other methods, the result
                // is returned without ToList.
                return _dBContext.ExecWithStoreProcedure<RptCustPricelistEntity>("RptARGetCustPricelistReportData @ItemListTableType, @OptCategory, "+
                                                                                   "@chkInactiveItems, @isSelectedItem, @optItem, @optService, @optBuyOut,"+
                                                                                   "@optAllItem, @chkIncludeZeroPrices ,@SQPriceList, @SQCustName, @uidPriceBasedID",
                                                                                   sqlParamItemListTableType,
                                                                                   new SqlParameter("OptCategory", SqlDbType.Bit) { Value = (object)IsOptCategoryChecked ?? System.DBNull.Value },
                                                                                   new SqlParameter("chkInactiveItems", SqlDbType.Bit) { Value = (object)IsShowItemInactiveChecked ?? System.DBNull.Value },
                                                                                   new SqlParameter("isSelectedItem", SqlDbType.Bit) { Value = (object)isSelectedItem ?? System.DBNull.Value },
                                                                                   new SqlParameter("optItem", SqlDbType.Bit) { Value = (object)IsOptItemChecked ?? System.DBNull.Value },
                                                                                   new SqlParameter("optService", SqlDbType.Bit) { Value = (object)IsOptServiceChecked ?? System.DBNull.Value },
                                                                                    new SqlParameter("optBuyOut", SqlDbType.Bit) { Value = (object)IsOptBuyoutChecked ?? System.DBNull.Value },
                                                                                 new SqlParameter("optAllItem", SqlDbType.Bit) { Value = (object)IsOptAllItemsChecked ?? System.DBNull.Value },
                                                                                 new SqlParameter("chkIncludeZeroPrices", SqlDbType.Bit) { Value = (object)IsZeroPricesIncludeChecked ?? System.DBNull.Value },

                                                                                    new SqlParameter("SQPriceList", SqlDbType.NVarChar) { Value = (object)Pricelist ?? System.DBNull.Value },
                                                                                    new SqlParameter("SQCustName", SqlDbType.NVarChar) { Value = (object)CustomerName ?? System.DBNull.Value },
                                                                                    new SqlParameter("uidPriceBasedID", SqlDbType.UniqueIdentifier) { Value = (object)uidPriceBasedID ?? System.DBNull.Value });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Yields one record per item, each carrying that item's PartNumber. A single SqlDataRecord
        /// is reused: each iteration overwrites column 0 and yields the same instance, which works
        /// because the table-valued parameter reads each record as it is streamed. ToList copies
        /// the collection first, so changes to the ObservableCollection during streaming do not
        /// disturb the loop.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForItemList(ObservableCollection<InventoryEntity> itemListTableEntities)
        {
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                                                        new Microsoft.SqlServer.Server.SqlMetaData("Item", SqlDbType.NVarChar, 50));

            foreach (var item in itemListTableEntities.ToList())
            {
                fileRow.SetSqlString(0, item.PartNumber);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Get all pricelist by uidPriceBasedID
        /// </summary>
        public IEnumerable<PriceListsByDateEntity> GetPricelistByUID(Guid uid)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustPricelistByPriceID";
                _dBContext.CreateParameters();
                // The Guid goes to the procedure as-is, and all matching rows are returned as a
                // materialised list.
                _dBContext.AddParameters("uidPriceBasedID", uid);

                return _dBContext.ExecWithStoreProcedure<PriceListsByDateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




    }
}
