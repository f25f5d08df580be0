/*
 * Reads and writes inventory item data. Each public method turns its arguments into named stored
 * procedure parameters, or into a LINQ query over a repository table, and returns mapped rows, a
 * single value, or Constants.Done after a write. Most calls share the inherited _dBContext, whose
 * ProcedureName and parameter list are instance state. A method sets the procedure name, calls
 * CreateParameters, adds its parameters, then executes with GetExecuteSqlCommand and the
 * Parameters array, so these steps must stay in that order within one method. Several save methods
 * delete a part's existing child rows and then reinsert the supplied list one row at a time. Bulk
 * writes stream SqlDataRecord rows as table-valued parameters, and some lookups bypass the context
 * through ADONetOperations on its connection string.
 */
#region Using directives

using Palladium.Model;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.AccountsReceivable;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Palladium.Model.DBContext;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using NorreLio.Obberen.Common.Settings;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Data;
using Palladium.Common.Helpers;
using System.Data.SqlTypes;
using Palladium.Common.Shared;
using Palladium.Common;
using System.IO;
using System.Data.Entity;

#endregion

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Inventory item service built on BaseService's _dBContext. Every public method reassigns the
    /// context's ProcedureName and rebuilds its parameter list before executing. Because that state
    /// lives on the instance, one InvItemService must not serve two calls at the same time, or one
    /// call's parameters can end up in another's command.
    /// </summary>
    public class InvItemService : BaseService
    {
        #region Constructor

        public InvItemService() : base(false)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// API for GetGridInventoryMaster
        /// </summary>
        /// <param name="dealerToolsMode"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<InventoryEntity> GetGridInventoryMaster(bool dealerToolsMode, string userName)
        {
            try
            {
                // The grid procedure receives dealerToolsMode and userName. The sequence is
                // returned exactly as ExecWithStoreProcedure produces it, without the ToList that
                // most list readers below apply.
                _dBContext.ProcedureName = StoreProcedure.GetGridInventoryMaster;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("dealerToolsMode", dealerToolsMode);
                _dBContext.AddParameters("userName", userName);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Scans the reader's columns in index order and returns the first index whose name matches
        /// columnName, using ordinal comparison that ignores case; it returns -1 when no column
        /// matches. For example, columns [PartNumber, Desc] looked up as "desc" give 1, and "Qty"
        /// gives -1. The Get* helpers below treat -1 as a missing column.
        /// </summary>
        private static int GetOrdinalIfExists(SqlDataReader reader, string columnName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns string.Empty, never null, both for a missing column (ordinal -1) and for DBNull.
        /// The ordinal test comes first, so IsDBNull is never called with -1, which the reader
        /// would reject with an index error.
        /// </summary>
        private static string GetString(SqlDataReader reader, int ordinal)
        {
            return ordinal < 0 || reader.IsDBNull(ordinal) ? string.Empty : Convert.ToString(reader.GetValue(ordinal));
        }

        /// <summary>
        /// A missing column and DBNull both give 0M, so a stored zero cannot be told apart from an
        /// absent value. Any other value goes through Convert.ToDecimal, which throws for text that
        /// is not a number.
        /// </summary>
        private static decimal GetDecimal(SqlDataReader reader, int ordinal)
        {
            return ordinal < 0 || reader.IsDBNull(ordinal) ? 0M : Convert.ToDecimal(reader.GetValue(ordinal));
        }

        /// <summary>
        /// Short-circuit &amp;&amp; replaces a conditional here. A negative ordinal or a DBNull
        /// ends evaluation with false, so only a present, non-null value reaches Convert.ToBoolean;
        /// for example, 1 gives true and 0 gives false.
        /// </summary>
        private static bool GetBoolean(SqlDataReader reader, int ordinal)
        {
            return ordinal >= 0 && !reader.IsDBNull(ordinal) && Convert.ToBoolean(reader.GetValue(ordinal));
        }

        /// <summary>
        /// A missing column or DBNull gives 0. Convert.ToByte throws OverflowException for any
        /// value outside 0 to 255, such as 256 or -1.
        /// </summary>
        private static byte GetByte(SqlDataReader reader, int ordinal)
        {
            return ordinal < 0 || reader.IsDBNull(ordinal) ? (byte)0 : Convert.ToByte(reader.GetValue(ordinal));
        }

        /// <summary>
        /// API for GetInventoryLocationDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public IEnumerable<InventoryLocationEntity> GetInventoryLocationDetails(string partNumber, string location = null)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInventoryLocationDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // LocationName is added only for a non-empty location. For null or "" the
                // parameter is left out of the call entirely, rather than being sent as DBNull, so
                // only PartNumber is passed.
                if (!String.IsNullOrEmpty(location))
                {
                    _dBContext.AddParameters("LocationName", location);
                }
                return _dBContext.ExecWithStoreProcedure<InventoryLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInventoryLocationEditDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvLocationTabCustomEntity> GetInventoryLocationEditDetails(string partNumber)
        {
            try
            {
                // Same part-number lookup as GetInventoryLocationDetails, run against
                // GetInventoryLocationEditDetails and mapped to InvLocationTabCustomEntity rows;
                // the sequence is returned without ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInventoryLocationEditDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvLocationTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetDaysSalesInStockByNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public decimal GetDaysSalesInStockByNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetDaysSalesInStockByNumber;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // FirstOrDefault on a decimal sequence gives 0 when the procedure returns no row,
                // so an unknown part and a part whose value is zero both return 0.
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateBarcode
        /// </summary>
        /// <param name="barcode"></param>
        /// <param name="partNumber"></param>
        /// <param name="isBarcodeSelected"></param>
        /// <returns></returns>
        public string UpdateBarcode(string barcode, string partNumber, bool isBarcodeSelected)
        {
            try
            {
                // Sends the barcode, the part and the selection flag, and ignores the procedure's
                // result. On success the method returns Constants.Done, and no Save follows the
                // call.
                _dBContext.ProcedureName = StoreProcedure.UpdateBarcode;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Barcode", barcode);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("IsBarcodeSelected", isBarcodeSelected);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                // Failures are translated by their message text. A message containing
                // HTTPstatusNotFoundMessage or RemoteNameNotResolved becomes SetCorrectURL, and
                // one containing InvalidCredentials becomes InvalidUsernamePassword, each wrapped
                // in InvalidUserOperationException. The checks run in that order, so a message
                // matching several texts gets the first mapping. Any other exception is rethrown.
                if (ex.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                else if (ex.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                else if (ex.Message.Contains(ExceptionMessage.InvalidCredentials))
                    throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                else
                    throw ex;
            }
        }

        /// <summary>
        /// API for UpdateInvCostData
        /// </summary>
        /// <param name="invCostDataList"></param>
        public string UpdateInvCostData(IEnumerable<InvCostUpdaterCustomEntity> invCostDataList)
        {
            try
            {
                // One TransactionScope wraps the procedure call and Save. scope.Complete runs only
                // after both succeed; if an exception leaves the using block first, the scope is
                // disposed without completion and the work is rolled back.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    SqlParameter InvCostUpdaterTableType = new SqlParameter();
                    InvCostUpdaterTableType.ParameterName = "@tblInvCostUpdater";
                    InvCostUpdaterTableType.SqlDbType = System.Data.SqlDbType.Structured;
                    // A null or empty list sends null instead of an empty record sequence, because
                    // SqlClient rejects a table-valued parameter whose enumeration yields no rows.
                    // Count() walks the list once here, and the records are built lazily later,
                    // when the command reads the parameter.
                    InvCostUpdaterTableType.Value = invCostDataList == null || invCostDataList.Count() <= 0 ? null : CreateSqlDataRecordsForInvCostUpdaterList(invCostDataList);
                    // TypeName must name the server table type. The column layout it must agree
                    // with is built in CreateSqlDataRecordsForInvCostUpdaterList.
                    InvCostUpdaterTableType.TypeName = "InvCostUpdaterTableType";
                    _dBContext.CreateParameters();
                    // The command text names @tblInvCostUpdater itself, and the SqlParameter
                    // object is passed directly. It does not go through the context's Parameters
                    // list, and ProcedureName is not set for this call.
                    _dBContext.ExecuteWithStoreProcedure("UpdateInvCostData @tblInvCostUpdater", InvCostUpdaterTableType);
                    _dBContext.Save();
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateForecastingInformation
        /// </summary>
        /// <param name="invForeCastingDataList"></param>
        public string UpdateForecastingInformation(IEnumerable<LoadInvForeCastingCustomEntity> invForeCastingDataList)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    LoadInvForeCastingCustomEntity _invForecastEntity = new LoadInvForeCastingCustomEntity();
                    // CommonGeneric builds the structured @tblForecastingInfo parameter from the
                    // list, with a new, empty LoadInvForeCastingCustomEntity as its second
                    // argument. The call, Save and scope.Complete then follow the same transaction
                    // order as UpdateInvCostData, so any failure rolls the whole update back.
                    var tblInvForForecastInformationTableType = CommonGeneric<LoadInvForeCastingCustomEntity>.CreateSqlTableTypePara(invForeCastingDataList, _invForecastEntity, "@tblForecastingInfo");
                    _dBContext.ExecuteWithStoreProcedure("UpdateForecastingInformation @tblForecastingInfo", tblInvForForecastInformationTableType);
                    _dBContext.Save();
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams one row per cost entry in two columns: the part number as NVARCHAR(200) and
        /// NewBuy as MONEY. CurrentBuy and PartDescription are not sent. It is an iterator, so
        /// nothing runs until the sequence is enumerated.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvCostUpdaterList(IEnumerable<InvCostUpdaterCustomEntity> invCostDataList)
        {
            SqlMetaData[] metaData =
            {
                 new SqlMetaData("strPartNumber", SqlDbType.NVarChar, 200),
                 new SqlMetaData("decCostOnPO", SqlDbType.Money),
            };

            // The same SqlDataRecord object is overwritten and yielded for every entry. The
            // sequence must therefore be read one row at a time, as SqlClient does when it sends a
            // table-valued parameter. Buffering it, for example with ToList, would leave every
            // element holding the last entry's values.
            SqlDataRecord lineRow = new SqlDataRecord(metaData);
            foreach (var line in invCostDataList)
            {
                // The string converts implicitly to SqlString, so a null PartNumber is written as
                // SqlString.Null.
                lineRow.SetSqlString(0, line.PartNumber);
                // The decimal converts implicitly to SqlMoney, which holds only about plus or
                // minus 922 trillion with four decimal places. A NewBuy outside that range throws
                // an OverflowException while the rows are being sent.
                lineRow.SetSqlMoney(1, line.NewBuy);
                yield return lineRow;
            }

        }

        /// <summary>
        /// API for GetInvSerialTypeList
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetInvSerialTypeList()
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvSerialTypeList;
                _dBContext.CreateParameters();
                // ToList reads every serial type name inside the try block, so errors that occur
                // while reading rows surface in this method rather than at the caller's first
                // enumeration.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetBarcodeData
        /// </summary>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorEntity> GetBarcodeData(string Barcode)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetBarcodeData;
                _dBContext.CreateParameters();
                // The argument is sent under the parameter name BarCode, and the matching vendor
                // rows are mapped to InvVendorEntity.
                _dBContext.AddParameters("BarCode",Barcode);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// API for GetInvList
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetInvList()
        {
            try
            {
                // Filters tblInv to rows with intType 1 and copies only bitInvSerialType into
                // IsSerialType, leaving every other InvEntity property at its default. Where and
                // Select are deferred, so the query runs when the caller enumerates the result,
                // after this try block has already returned; database errors therefore appear at
                // the caller.
                return _dBContext.Repository<tblInv>().Table().Where(x => x.intType == 1).Select(inv => new InvEntity
                {
                    IsSerialType = inv.bitInvSerialType
                });
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// API for InsertInvData
        /// </summary>
        /// <param name="invData"></param>
        public string InsertInvData(InvEntity invData)
        {
            try
            {
                // Creates an item in a single InsertInvData call with every InvEntity field the
                // procedure takes. On this path, null text fields such as AddInfo, Field1 to
                // Field6, the barcodes and the segments are replaced with
                // StringConstants.StrAddSpace, while InsertInvEditData sends DBNull for the same
                // fields. Lookup codes such as SerialType, VoucherCode, InvNumConv and the
                // regional tax codes are sent as DBNull when null.
                _dBContext.ProcedureName = StoreProcedure.InsertInvData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", invData.PartNumber);
                _dBContext.AddParameters("Desc", invData.Description);
                _dBContext.AddParameters("Type", invData.Type);
                _dBContext.AddParameters("Category", invData.Category);
                _dBContext.AddParameters("ExpAcct", invData.ExpAcct);
                _dBContext.AddParameters("CostOnPO", invData.CostOnPO);
                _dBContext.AddParameters("UseLPPOnPO", invData.UseLPPOnPO);
                _dBContext.AddParameters("ReorderQty", invData.ReorderQty);
                _dBContext.AddParameters("BuyUnit", invData.BuyUnit);
                _dBContext.AddParameters("StockUnit", invData.StockUnit);
                // (object)x ?? DBNull.Value boxes the value first. A nullable with no value boxes
                // to null and is replaced by DBNull, while a non-nullable value type is never null
                // after boxing and is always sent unchanged.
                _dBContext.AddParameters("BuyToStock", (object)invData.BuyToStock ?? DBNull.Value);
                _dBContext.AddParameters("AllowPriceChg", invData.AllowPriceChg);
                _dBContext.AddParameters("DateLastSale", (object)invData.DateLastSale ?? DBNull.Value);
                _dBContext.AddParameters("LastPurchase", (object)invData.LastPurchase ?? DBNull.Value);
                _dBContext.AddParameters("UseBOM", invData.UseBOM);
                _dBContext.AddParameters("BOMQty", invData.BOMQty);
                _dBContext.AddParameters("AddInfo", invData.AddInfo ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Inactive", invData.IsInactive);
                _dBContext.AddParameters("AutoBuild", invData.AutoBuild);
                _dBContext.AddParameters("Field1", invData.Field1 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Field2", invData.Field2 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Field3", invData.Field3 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Field4", invData.Field4 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Field5", invData.Field5 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("Field6", invData.Field6 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("BarCode", invData.BarCode ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("StandardCost", (object)invData.StandardCost ?? DBNull.Value);
                _dBContext.AddParameters("ItemNumConvUsed", invData.IsItemNumConvUsed);
                _dBContext.AddParameters("SellUnit", invData.SellUnit ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("SellStockUnit", invData.SellStockUnit);
                _dBContext.AddParameters("SellFromStock", invData.SellFromStock);
                _dBContext.AddParameters("ItemSegment1", invData.ItemSegment1 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("ItemSegment2", invData.ItemSegment2 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("ItemSegment3", invData.ItemSegment3 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("ItemSegment4", invData.ItemSegment4 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("InvNumConv", invData.InvNumConv ?? (object)DBNull.Value);
                _dBContext.AddParameters("InvSerialType", invData.IsSerialType);
                _dBContext.AddParameters("SerialType", invData.SerialType ?? (object)DBNull.Value);
                _dBContext.AddParameters("RepairCharge", invData.RepairCharge);
                _dBContext.AddParameters("BarCode2", invData.BarCode2 ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("VoucherEnabled", invData.IsVoucherEnabled);
                _dBContext.AddParameters("VoucherCode", invData.VoucherCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("DefSaleQty", invData.DefaultSaleQty);
                _dBContext.AddParameters("ExtendedDesc", invData.ExtendedDesc ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("InvExtDescOnSI", invData.IsInvExtDescOnSI);
                _dBContext.AddParameters("InvExtDescOnSO", invData.IsInvExtDescOnSO);
                _dBContext.AddParameters("InvExtDescOnSQ", invData.IsInvExtDescOnSQ);
                _dBContext.AddParameters("InvExtDescOnSFHQ", invData.IsInvExtDescOnSFHQ);
                _dBContext.AddParameters("InvExtDescOnCR", invData.IsInvExtDescOnCR);
                _dBContext.AddParameters("InvExtDescOnPI", invData.IsInvExtDescOnPI);
                _dBContext.AddParameters("InvExtDescOnPO", invData.IsInvExtDescOnPO);
                _dBContext.AddParameters("InvExtDescOnPQ", invData.IsInvExtDescOnPQ);
                _dBContext.AddParameters("DimProCode", invData.DimProCode ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("RSTTerminalSync", invData.RSTTerminalSync ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("DecimalQuantity", invData.DecimalQuantity);
                _dBContext.AddParameters("BOMNotes", invData.BOMNotes ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("InvExtDescOnBRQ", invData.InvExtDescOnBRQ);
                _dBContext.AddParameters("Mass", invData.Mass);
                _dBContext.AddParameters("VolumetricWeight", invData.VolumetricWeight);
                _dBContext.AddParameters("UnitOfMeasure", invData.UnitOfMeasure);
                _dBContext.AddParameters("W", invData.Width);
                _dBContext.AddParameters("H", invData.Height);
                _dBContext.AddParameters("D", invData.Depth);
                _dBContext.AddParameters("Cube", invData.Cube);
                _dBContext.AddParameters("Factor", invData.Factor);
                _dBContext.AddParameters("MaxLevel", invData.MaxLevel);
                _dBContext.AddParameters("OrderLeadTime", invData.OrderLeadTime);
                _dBContext.AddParameters("SafetyFactorPer", invData.SafetyFactorPer);
                _dBContext.AddParameters("DaysSalesinStock", invData.DaysSalesinStock);
                _dBContext.AddParameters("MinimumOrderQuantity", invData.MinimumOrderQuantity);
                _dBContext.AddParameters("MinLevel", invData.MinimumLevel);
                _dBContext.AddParameters("EconomicOrderQty", invData.EconomicOrderQty);
                _dBContext.AddParameters("Pallet", invData.IsPallet);
                _dBContext.AddParameters("InclInvForecast", invData.IsInclInvForecast);
                _dBContext.AddParameters("DimProSales", invData.IsDimProSales);
                _dBContext.AddParameters("DimProPurchases", invData.IsDimProPurchases);
                // The literal "<< None >>" is treated as no InvWCCode and sent as DBNull. Because
                // the assignment writes to the caller's invData object, that object's InvWCCode is
                // null after this call.
                if (invData.InvWCCode == "<< None >>")
                    invData.InvWCCode = null;
                _dBContext.AddParameters("InvWCCode", invData.InvWCCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("AutoBuildSameLoc", invData.IsAutoBuildSameLoc);
                _dBContext.AddParameters("SubCategory", invData.SubCategory ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("SubCategoryGroup", invData.SubCategoryGroup ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("POSDesc", invData.POSDesc ?? StringConstants.StrAddSpace);
                _dBContext.AddParameters("PrintComp", invData.PrintComp);
                _dBContext.AddParameters("SumComp", invData.SumComp);
                _dBContext.AddParameters("IsAllowAdjustKitCompOnDoc", invData.IsAllowAdjustKitCompOnDoc);
                _dBContext.AddParameters("Density", invData.Density);
                _dBContext.AddParameters("IsSuperseded", invData.IsSuperseded);
                _dBContext.AddParameters("SupersededBy", invData.SupersededBy ?? (object)DBNull.Value);
                _dBContext.AddParameters("SupersededDescription", invData.SupersededDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("supersessiondate", invData.SupersessionDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("PendingApproval", invData.PendingApproval);
                _dBContext.AddParameters("DefaultUOM", invData.DefaultUOM);
                _dBContext.AddParameters("HSCode", invData.HSCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("HSDescription", invData.HSDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("URACode", invData.URACode ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemCode", invData.KenyaItemCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemCodeCounter", invData.KenyaItemCounter ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemClassificationName", invData.KenyaItemClassification ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemCountryCode", invData.KenyaItemCountryCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("CommodityCode", invData.CommodityCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbClsName", invData.strZmbClsName ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbDefaultCode", invData.strZmbItemCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbCounter", invData.strZMBItemCodeCounter ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbItemType", (object)invData.intZambiaItemType ?? DBNull.Value);
                _dBContext.AddParameters("ZmbItemCountryOriginCode", invData.ZambiaCountryCode ?? (object)DBNull.Value);
                // Save follows the procedure call, but no TransactionScope is opened here.
                // Grouping this insert with the item's tax, target or location writes therefore
                // depends on a scope held by the caller.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for GetInvItemDataList
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvLocationTabCustomEntity> GetInvItemDataList(string PartNumber)
        {
            try
            {
                // Returns the location-tab rows for PartNumber, materialised with ToList so the
                // reader has finished before the method returns.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemDataList;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<InvLocationTabCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemSubCategoryList
        /// </summary>
        /// <param name="selectedSubCategory"></param>
        /// <param name="category"></param>
        /// <returns></returns>
        public IEnumerable<InvCatEntity> GetInvItemSubCategoryList(string selectedSubCategory, string category)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemSubCategoryList;
                _dBContext.CreateParameters();
                // selectedSubCategory is sent as "cat" and category as "Parentcat", so the order
                // of these arguments matters.
                _dBContext.AddParameters("cat", selectedSubCategory);
                _dBContext.AddParameters("Parentcat", category);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetCountVendorName
        /// </summary>
        /// <param name="vendNumberPicked"></param>
        /// <returns></returns>
        public int GetCountVendorName(string vendNumberPicked)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetCountVendorName;
                _dBContext.CreateParameters();
                // vendNumberPicked is sent as VendName. FirstOrDefault yields 0 when the procedure
                // returns no row, which looks the same as a count of zero.
                _dBContext.AddParameters("VendName", vendNumberPicked);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteCustItems
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DeleteCustItems(long id)
        {
            try
            {
                // Deletes the row identified only by lngID. This call uses ExecuteWithStoreProc
                // rather than ExecuteWithStoreProcedure, and no Save follows.
                _dBContext.ProcedureName = StoreProcedure.DeleteCustItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvUOMs
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string DeleteInvUOMs(long id)
        {
            try
            {
                // Same by-ID shape as DeleteCustItems, run against DeleteInvUOMs with
                // ExecuteWithStoreProc and no Save.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvUOMs;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngID", id);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvVendPriceListByDate
        /// </summary>
        /// <param name="vendNumberPicked"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorEntity> GetInvVendPriceListByDate(string vendNumberPicked)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvVendPriceListByDate;
                _dBContext.CreateParameters();
                // vendNumberPicked is sent as VendName, and the price list rows are materialised
                // as InvVendorEntity.
                _dBContext.AddParameters("VendName", vendNumberPicked);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetVendorCurrancy
        /// </summary>
        /// <param name="vendNumberPicked"></param>
        /// <returns></returns>
        public string GetVendorCurrancy(string vendNumberPicked)
        {
            try
            {
                // Matches tblVendor rows whose strVendName equals vendNumberPicked and returns the
                // first strCurrency, or null when no vendor matches. No ordering is applied, so if
                // several vendors match, the row the query returns first decides the result.
                return _dBContext.Repository<tblVendor>().Table()
                    .Where(t => t.strVendName == vendNumberPicked).Select(a => a.strCurrency).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetCountPartNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InvExtEntity GetCountPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetCountPartNumber;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Despite the count in its name, this returns the first mapped InvExtEntity row,
                // or null when the procedure returns no rows.
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteVendorItems
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public string DeleteVendorItems(long ID)
        {
            try
            {
                // Deletes every tblInvVend row whose lngID equals ID through the repository, then
                // calls Save to commit the delete.
                _dBContext.Repository<tblInvVend>().Delete(a => a.lngID == ID);
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteVendorItemsByPartNumber
        /// </summary>
        /// <param name="part"></param>
        /// <param name="desc"></param>
        /// <param name="unit"></param>
        public string DeleteVendorItemsByPartNumber(string part, string desc, string unit)
        {
            try
            {
                // part is sent as PartNumber, desc as VendName and unit as Unit to the
                // DeleteVendorItems procedure. DeleteVendorItems above deletes by ID through the
                // repository instead.
                _dBContext.ProcedureName = StoreProcedure.DeleteVendorItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", part);
                _dBContext.AddParameters("VendName", desc);
                _dBContext.AddParameters("Unit", unit);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetAcctSetsData
        /// </summary>
        /// <param name="IsItem"></param>
        /// <param name="IsService"></param>
        /// <param name="IsBuyOut"></param>
        /// <returns></returns>
        public IEnumerable<string> GetAcctSetsData(bool IsItem, bool IsService, bool IsBuyOut)
        {
            try
            {
                // The three item-kind flags are passed unchanged, and the returned account set
                // names are materialised with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetAcctSetsData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsItem", IsItem);
                _dBContext.AddParameters("IsService", IsService);
                _dBContext.AddParameters("IsBuyOut", IsBuyOut);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemSumValue
        /// </summary>
        /// <param name="strPartNumberInDB"></param>
        /// <returns></returns>
        public string GetInvItemSumValue(string strPartNumberInDB)
        {
            try
            {
                // Reads decSumValue for the first matching part and converts it to text. When no
                // part matches, the result is the ToString of the column type's default value
                // rather than null.
                return _dBContext.Repository<tblInv>().Table().Where(a => a.strPartNumber == strPartNumberInDB).Select(x => x.decSumValue).FirstOrDefault().ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateInvExtData
        /// </summary>
        /// <param name="accountSets"></param>
        /// <param name="binCode"></param>
        /// <param name="locationName"></param>
        public string UpdateInvExtData(string accountSets, string binCode, string locationName, bool inactive, string selectedDefaultLoc, string PartNumber)
        {
            try
            {
                // Updates one location row for PartNumber with its account set, bin code, default
                // flag and location name, using the flags described below.
                _dBContext.ProcedureName = StoreProcedure.UpdateInvExtData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", PartNumber);
                if (inactive && !string.IsNullOrEmpty(accountSets))
                {
                    _dBContext.AddParameters("ActSet", accountSets);
                    _dBContext.AddParameters("Inactive", false);
                }
                else
                {
                    _dBContext.AddParameters("ActSet", DBNull.Value);
                    _dBContext.AddParameters("Inactive", true);
                }
                _dBContext.AddParameters("BinCode", binCode);
                // Default is true only when selectedDefaultLoc equals locationName by ordinal,
                // case-sensitive string equality; two nulls also count as equal. For example,
                // "Main" against "main" gives false.
                _dBContext.AddParameters("Default", selectedDefaultLoc == locationName ? true : false);
                _dBContext.AddParameters("LocName", locationName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetDefaultCounterforZmb
        /// </summary>
        /// <returns></returns>
        public string GetDefaultCounterforZmb()
        {
            try
            {
                // Runs GetDefaultItemCounterforZmb with no parameters and returns the first
                // string, or null when the procedure returns no row.
                _dBContext.ProcedureName = StoreProcedure.GetDefaultItemCounterforZmb;
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemVendorData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorEntity> GetInvItemVendorData(string partNumber)
        {
            try
            {
                // Returns the vendor rows for the part, read completely with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemVendorData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<PriceListInfoEntity> GetInvItemData(string strWasPartNumber)
        {
            try
            {
                // strWasPartNumber is sent as PartNumber, and the rows are mapped to
                // PriceListInfoEntity.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<PriceListInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvUOMsBarcodeData
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public IEnumerable<InventoryEntity> GetInvUOMsBarcodeData(string barcode)
        {
            try
            {
                // The barcode is sent under the name SQBarCode, and the matching UOM rows are
                // mapped to InventoryEntity.
                _dBContext.ProcedureName = StoreProcedure.GetInvUOMsBarcodeData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQBarCode", barcode);
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update UOMs
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="fromUnit"></param>
        /// <param name="conversionType"></param>
        /// <param name="conversionFactor"></param>
        /// <param name="stockUnits"></param>
        /// <param name="useFor"></param>
        /// <param name="barCode"></param>
        /// <param name="barCode2"></param>
        /// <param name="inactive"></param>
        /// <param name="defaultUOM"></param>
        /// <param name="pricePercentage"></param>
        /// <param name="UOMID"></param>
        /// <returns></returns>
        public string UpdateInvUOMsData(string partNumber, string fromUnit, string conversionType, decimal conversionFactor,
              string stockUnits, string useFor, string barCode, string barCode2, bool inactive, bool defaultUOM, decimal pricePercentage, long UOMID)
        {
            try
            {
                // Text arguments go through ?? DBNull, so a null is sent as SQL NULL, while
                // numeric and flag arguments are sent as given. stockUnits is sent as strToUnit.
                // UOMID, sent as lngUOMId, is the only argument that InsertInvUOMsData lacks.
                _dBContext.ProcedureName = StoreProcedure.UpdateInvEditUOMsData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFromUnit", fromUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("strConversionType", conversionType ?? (object)DBNull.Value);
                _dBContext.AddParameters("decConversionFactor", conversionFactor);
                _dBContext.AddParameters("strToUnit", stockUnits ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUseFor", useFor ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBarCode", barCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBarCode2", barCode2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitInactive", inactive);
                _dBContext.AddParameters("bitDefaultUOM", defaultUOM);
                _dBContext.AddParameters("decPricePercentage", pricePercentage);
                _dBContext.AddParameters("lngUOMId", UOMID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Insert UOMs
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="fromUnit"></param>
        /// <param name="conversionType"></param>
        /// <param name="conversionFactor"></param>
        /// <param name="stockUnits"></param>
        /// <param name="useFor"></param>
        /// <param name="barCode"></param>
        /// <param name="barCode2"></param>
        /// <param name="inactive"></param>
        /// <param name="defaultUOM"></param>
        /// <param name="pricePercentage"></param>
        /// <returns></returns>
        public string InsertInvUOMsData(string partNumber, string fromUnit, string conversionType, decimal conversionFactor,
           string stockUnits, string useFor, string barCode, string barCode2, bool inactive, bool defaultUOM, decimal pricePercentage)
        {
            try
            {
                // Sends the same eleven parameters as UpdateInvUOMsData, without lngUOMId, to the
                // InsertInvUOMsData procedure; nulls become DBNull the same way.
                _dBContext.ProcedureName = StoreProcedure.InsertInvUOMsData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("strFromUnit", fromUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("strConversionType", conversionType ?? (object)DBNull.Value);
                _dBContext.AddParameters("decConversionFactor", conversionFactor);
                _dBContext.AddParameters("strToUnit", stockUnits ?? (object)DBNull.Value);
                _dBContext.AddParameters("strUseFor", useFor ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBarCode", barCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("strBarCode2", barCode2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("bitInactive", inactive);
                _dBContext.AddParameters("bitDefaultUOM", defaultUOM);
                _dBContext.AddParameters("decPricePercentage", pricePercentage);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InvItemAddUOMsInPricelist 
        /// </summary>
        /// <param name="partNumber"></param>
        public string InvItemAddUOMsInPricelist(string partNumber)
        {
            try
            {
                // Passes only the part, with null sent as DBNull. No Save follows the call.
                _dBContext.ProcedureName = StoreProcedure.InvItemAddUOMsInPricelist;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber ?? (object)DBNull.Value);
                // The transaction type is fixed to InvTransactionTypeEnum.Sales; callers cannot choose
                // another.
                _dBContext.AddParameters("TransactionType", Palladium.Common.Enums.InvTransactionTypeEnum.Sales);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// API for InvItemDeleteUOMsInPricelist
        /// </summary>
        /// <param name="partNumber"></param>
        public string InvItemDeleteUOMsInPricelist(string partNumber)
        {
            try
            {
                // Mirror of InvItemAddUOMsInPricelist: the same Part parameter is sent to
                // InvItemDeleteUOMsInPricelist, with no transaction type.
                _dBContext.ProcedureName = StoreProcedure.InvItemDeleteUOMsInPricelist;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvItemTax
        /// </summary>
        /// <param name="invItemTax"></param>
        /// <param name="scope"></param>
        public string InsertInvItemTax(InvItemTaxEntity invItemTax, TransactionScope scope)
        {
            try
            {
                // Writes the item tax settings through InsertInvItemTax. Nullable flags and
                // amounts become DBNull when unset, and the Kenya and Zambia tax codes are not
                // sent on this path.
                _dBContext.ProcedureName = StoreProcedure.InsertInvItemTax;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", invItemTax.PartNumber);
                _dBContext.AddParameters("OverrideTax", (object)invItemTax.IsOverrideTax ?? DBNull.Value);
                _dBContext.AddParameters("OverridingTaxCode", invItemTax.OverridingTaxCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("UseMTV", (object)invItemTax.IsUseMTV ?? DBNull.Value);
                _dBContext.AddParameters("MinTaxAmount", (object)invItemTax.MinTaxAmount ?? DBNull.Value);
                _dBContext.AddParameters("AffectedTaxCodes", invItemTax.AffectedTaxCodes ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                // Before rethrowing, this disposes the caller's TransactionScope. Disposing a
                // scope that was never completed aborts its transaction, so the caller's earlier
                // work in that scope is rolled back too.
                scope.Dispose();
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvItemTax
        /// </summary>
        /// <param name="invItemTax"></param>
        public string InsertInvItemTax(InvItemTaxEntity invItemTax)
        {
            try
            {
                // Uses InsertInvEditItemTax, with the IsOverrideTax and IsUseMTV parameter names
                // plus the Kenya and Zambia tax codes that the scoped overload does not send, and
                // then calls Save.
                _dBContext.ProcedureName = StoreProcedure.InsertInvEditItemTax;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", invItemTax.PartNumber);
                _dBContext.AddParameters("IsOverrideTax", (object)invItemTax.IsOverrideTax ?? DBNull.Value);
                _dBContext.AddParameters("IsUseMTV", (object)invItemTax.IsUseMTV ?? DBNull.Value);
                _dBContext.AddParameters("OverridingTaxCode", invItemTax.OverridingTaxCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("MinTaxAmount", (object)invItemTax.MinTaxAmount ?? DBNull.Value);
                _dBContext.AddParameters("AffectedTaxCodes", invItemTax.AffectedTaxCodes ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaTaxCode", invItemTax.KenyaItemTaxCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZambiaItemTaxCode", invItemTax.ZambiaTaxCode ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for DeleteInvTarget
        /// </summary>
        /// <param name="partNumber"></param>
        public string DeleteInvTarget(string partNumber)
        {
            try
            {
                // Removes the sales targets for the part. InsertInvTarget is what writes new ones.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvTarget;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvTarget
        /// </summary>
        /// <param name="target"></param>
        public string InsertInvTarget(InvTargetsTabCustomEntity target, string newPartNumber, TransactionScope scope)
        {
            try
            {
                // Sends newPartNumber with the twelve period targets Per1 to Per12, and any period
                // without a value becomes DBNull. This overload does not call Save; the
                // two-argument overload below does.
                _dBContext.ProcedureName = StoreProcedure.InsertInvTarget;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", newPartNumber);
                _dBContext.AddParameters("Per1", (object)target.Period1 ?? DBNull.Value);
                _dBContext.AddParameters("Per2", (object)target.Period2 ?? DBNull.Value);
                _dBContext.AddParameters("Per3", (object)target.Period3 ?? DBNull.Value);
                _dBContext.AddParameters("Per4", (object)target.Period4 ?? DBNull.Value);
                _dBContext.AddParameters("Per5", (object)target.Period5 ?? DBNull.Value);
                _dBContext.AddParameters("Per6", (object)target.Period6 ?? DBNull.Value);
                _dBContext.AddParameters("Per7", (object)target.Period7 ?? DBNull.Value);
                _dBContext.AddParameters("Per8", (object)target.Period8 ?? DBNull.Value);
                _dBContext.AddParameters("Per9", (object)target.Period9 ?? DBNull.Value);
                _dBContext.AddParameters("Per10", (object)target.Period10 ?? DBNull.Value);
                _dBContext.AddParameters("Per11", (object)target.Period11 ?? DBNull.Value);
                _dBContext.AddParameters("Per12", (object)target.Period12 ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvPurchaseTarget
        /// </summary>
        /// <param name="partNumber"></param>
        public string DeleteInvPurchaseTarget(string partNumber)
        {
            try
            {
                // Removes the purchase targets for the part, the counterpart to
                // InsertInvPurchaseTarget.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvPurchaseTarget;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvPurchaseTarget
        /// </summary>
        /// <param name="target"></param>
        public string InsertInvPurchaseTarget(InvTargetsTabCustomEntity target, string newPartNumber, TransactionScope scope)
        {
            // Same twelve-period layout as InsertInvTarget, sent to InsertInvPurchaseTarget. This
            // overload has no try block, so exceptions reach the caller directly, and no Save
            // follows.
            _dBContext.ProcedureName = StoreProcedure.InsertInvPurchaseTarget;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", newPartNumber);
            _dBContext.AddParameters("Per1", (object)target.Period1 ?? DBNull.Value);
            _dBContext.AddParameters("Per2", (object)target.Period2 ?? DBNull.Value);
            _dBContext.AddParameters("Per3", (object)target.Period3 ?? DBNull.Value);
            _dBContext.AddParameters("Per4", (object)target.Period4 ?? DBNull.Value);
            _dBContext.AddParameters("Per5", (object)target.Period5 ?? DBNull.Value);
            _dBContext.AddParameters("Per6", (object)target.Period6 ?? DBNull.Value);
            _dBContext.AddParameters("Per7", (object)target.Period7 ?? DBNull.Value);
            _dBContext.AddParameters("Per8", (object)target.Period8 ?? DBNull.Value);
            _dBContext.AddParameters("Per9", (object)target.Period9 ?? DBNull.Value);
            _dBContext.AddParameters("Per10", (object)target.Period10 ?? DBNull.Value);
            _dBContext.AddParameters("Per11", (object)target.Period11 ?? DBNull.Value);
            _dBContext.AddParameters("Per12", (object)target.Period12 ?? DBNull.Value);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return Constants.Done;
        }

        /// <summary>
        /// API for InsertInvTarget
        /// </summary>
        /// <param name="target"></param>
        public string InsertInvTarget(InvTargetsTabCustomEntity target, string newPartNumber)
        {
            try
            {
                // Same parameters as the scoped InsertInvTarget overload, followed by a Save.
                _dBContext.ProcedureName = StoreProcedure.InsertInvTarget;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", newPartNumber);
                _dBContext.AddParameters("Per1", (object)target.Period1 ?? DBNull.Value);
                _dBContext.AddParameters("Per2", (object)target.Period2 ?? DBNull.Value);
                _dBContext.AddParameters("Per3", (object)target.Period3 ?? DBNull.Value);
                _dBContext.AddParameters("Per4", (object)target.Period4 ?? DBNull.Value);
                _dBContext.AddParameters("Per5", (object)target.Period5 ?? DBNull.Value);
                _dBContext.AddParameters("Per6", (object)target.Period6 ?? DBNull.Value);
                _dBContext.AddParameters("Per7", (object)target.Period7 ?? DBNull.Value);
                _dBContext.AddParameters("Per8", (object)target.Period8 ?? DBNull.Value);
                _dBContext.AddParameters("Per9", (object)target.Period9 ?? DBNull.Value);
                _dBContext.AddParameters("Per10", (object)target.Period10 ?? DBNull.Value);
                _dBContext.AddParameters("Per11", (object)target.Period11 ?? DBNull.Value);
                _dBContext.AddParameters("Per12", (object)target.Period12 ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvPurchaseTarget
        /// </summary>
        /// <param name="target"></param>

        public string InsertInvPurchaseTarget(InvTargetsTabCustomEntity target, string newPartNumber)
        {
            try
            {
                // Same twelve-period layout as the other purchase-target overload. Unlike the
                // two-argument InsertInvTarget, no Save follows this call.
                _dBContext.ProcedureName = StoreProcedure.InsertInvPurchaseTarget;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", newPartNumber);
                _dBContext.AddParameters("Per1", (object)target.Period1 ?? DBNull.Value);
                _dBContext.AddParameters("Per2", (object)target.Period2 ?? DBNull.Value);
                _dBContext.AddParameters("Per3", (object)target.Period3 ?? DBNull.Value);
                _dBContext.AddParameters("Per4", (object)target.Period4 ?? DBNull.Value);
                _dBContext.AddParameters("Per5", (object)target.Period5 ?? DBNull.Value);
                _dBContext.AddParameters("Per6", (object)target.Period6 ?? DBNull.Value);
                _dBContext.AddParameters("Per7", (object)target.Period7 ?? DBNull.Value);
                _dBContext.AddParameters("Per8", (object)target.Period8 ?? DBNull.Value);
                _dBContext.AddParameters("Per9", (object)target.Period9 ?? DBNull.Value);
                _dBContext.AddParameters("Per10", (object)target.Period10 ?? DBNull.Value);
                _dBContext.AddParameters("Per11", (object)target.Period11 ?? DBNull.Value);
                _dBContext.AddParameters("Per12", (object)target.Period12 ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemNumberConv
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvNumConvEntity> GetInvItemNumberConv()
        {
            try
            {
                // Returns only the number conventions whose bitInactive is false, projecting code,
                // description, default flag and type into InvNumConvEntity, and materialises them
                // with ToList.
                return _dBContext.Repository<tblInvNumConv>().Table().Where(a => a.bitInactive == false).Select(invNumConv => new InvNumConvEntity()
                {
                    InvNumConv = invNumConv.strInvNumConv,
                    Desc = invNumConv.strDesc,
                    IsDefault = invNumConv.bitDefault,
                    Type = invNumConv.intType
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvCostUpdaterData
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvCostUpdaterCustomEntity> GetInvCostUpdaterData()
        {
            try
            {
                // Selects items of type 1 or 4 whose bitUseLPPOnPO is false. NewBuy starts equal
                // to CurrentBuy, so an entry the user leaves unchanged writes its existing
                // decCostOnPO back when the list goes to UpdateInvCostData, which sends only
                // PartNumber and NewBuy.
                return _dBContext.Repository<tblInv>().Table().Where(a => (a.intType == 1 || a.intType == 4) && a.bitUseLPPOnPO == false).Select(term => new InvCostUpdaterCustomEntity()
                {
                    PartNumber = term.strPartNumber,
                    PartDescription = term.strDesc,
                    CurrentBuy = term.decCostOnPO,
                    NewBuy = term.decCostOnPO,
                }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetDefaultBinLocForAcctList
        /// </summary>
        /// <param name="locationName"></param>
        /// <returns></returns>
        public string GetDefaultBinLocForAcctList(string locationName)
        {
            // There is no try block here. The first returned string is the result, or null when
            // there is no row.
            _dBContext.ProcedureName = StoreProcedure.GetDefaultBinLocForAcctList;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("LocationName", locationName);
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// API for LoadInvForecastingData
        /// </summary>
        /// <returns></returns>
        public IEnumerable<LoadInvForeCastingCustomEntity> LoadInvForecastingData(GetInvForecastingSetEntity getInvForecastingSetEntity)
        {
            try
            {
                // The read runs inside a TransactionScope. ToList reads every row before Save and
                // scope.Complete, so the result set has been fully read within the transaction
                // before it commits.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    _dBContext.ProcedureName = StoreProcedure.LoadInvForecastingData;
                    _dBContext.CreateParameters();
                    // Each filter value on getInvForecastingSetEntity is sent as DBNull when it is
                    // null.
                    _dBContext.AddParameters("IsCompanyChecked", getInvForecastingSetEntity.IsCompanyChecked ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Location", getInvForecastingSetEntity.Location ?? (object)DBNull.Value);
                    _dBContext.AddParameters("StartDate", getInvForecastingSetEntity.StartDate ?? (object)DBNull.Value);
                    _dBContext.AddParameters("FinishDate", getInvForecastingSetEntity.FinishDate ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Category", getInvForecastingSetEntity.Category ?? (object)DBNull.Value);
                    var lstLoadForecastingGridData = _dBContext.ExecWithStoreProcedure<LoadInvForeCastingCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return lstLoadForecastingGridData;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetWarehouseData
        /// </summary>
        /// <param name="IsCompanyChecked"></param>
        /// <param name="partNumber"></param>
        /// <param name="locationName"></param>
        /// <returns></returns>
        public WarehouseDetailCustomEntity GetWarehouseData(bool IsCompanyChecked, string partNumber, string locationName)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetWarehouseData;
                _dBContext.CreateParameters();
                // IsCompanyChecked is a plain bool, so the boxed value is never null and this
                // parameter is never DBNull. The two strings become DBNull when null.
                _dBContext.AddParameters("IsCompanyChecked", (object)IsCompanyChecked ?? DBNull.Value);
                _dBContext.AddParameters("partNumber", partNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("locationName", locationName ?? (object)DBNull.Value);
                // ToList reads the whole result, and FirstOrDefault keeps only the first row, or
                // null when there is none.
                var result = _dBContext.ExecWithStoreProcedure<WarehouseDetailCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetCountClearedData
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="PurchaseOrder"></param>
        /// <returns></returns>
        public int GetCountClearedData(string PartNumber, int PurchaseOrder)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetCountClearedData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", PartNumber);
                // The int PurchaseOrder is sent as docType. FirstOrDefault yields 0 when no row
                // comes back.
                _dBContext.AddParameters("docType", PurchaseOrder);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemOptionFields
        /// </summary>
        /// <returns></returns>
        public IEnumerable<OptFieldsEntity> GetInvItemOptionFields()
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemOptionFields;
                _dBContext.CreateParameters();
                // No parameters are sent. The option field definitions are materialised with
                // ToList.
                return _dBContext.ExecWithStoreProcedure<OptFieldsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetItemLocationName
        /// </summary>
        /// <returns></returns>
        public string GetItemLocationName()
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetItemLocationName;
                _dBContext.CreateParameters();
                // Parameterless lookup that returns the first location name, or null when the
                // procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetUserCountData
        /// </summary>
        /// <returns></returns>
        public int GetUserCountData()
        {
            // Reads the first column of the first row through ADONetOperations on the context's
            // connection string, leaving _dBContext's parameter state untouched. An empty table
            // throws IndexOutOfRangeException at Rows[0], and a DBNull cell makes Convert.ToInt32
            // throw InvalidCastException.
            return Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, StoreProcedure.GetUserCountData).Rows[0][0]);
        }

        /// <summary>
        /// API for GetDimProCodeCount
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetDimProCodeCount(string itemType, int type)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetDimProCodeCount;
                _dBContext.CreateParameters();
                // itemType and the int type are both sent; a missing row yields 0.
                _dBContext.AddParameters("ItemType", itemType);
                _dBContext.AddParameters("Type", type);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInventoryDetailsForPartNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InventoryEntity GetInventoryDetailsForPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInventoryDetailsForPartNumber;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns the first InventoryEntity row for the part, or null when the procedure
                // returns none.
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvExtLocation
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="defaultLocation"></param>
        /// <returns></returns>
        public string GetInvExtLocation(string partNumber, string defaultLocation)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvExtLocation;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns the first string the procedure yields for the part and the given default
                // location, or null.
                _dBContext.AddParameters("DefaultLocation", defaultLocation);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvSerialTypesCount
        /// </summary>
        /// <param name="serialType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int GetInvSerialTypesCount(string serialType, int type)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvSerialTypesCount;
                _dBContext.CreateParameters();
                // Same count shape as GetDimProCodeCount, using SerialType and Type, with 0 when
                // no row comes back.
                _dBContext.AddParameters("SerialType", serialType);
                _dBContext.AddParameters("Type", type);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvUpSellDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InvUpsellEntity GetInvUpSellDetails(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvUpSellDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns the first upsell row for the part, or null when there is none.
                return _dBContext.ExecWithStoreProcedure<InvUpsellEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetDimensionProfileDetails
        /// </summary>
        /// <param name="selectedDimensionProfile"></param>
        public IEnumerable<DimensionProfilesEntity> GetDimensionProfileDetails(string selectedDimensionProfile)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetDimensionProfileDetails;
                _dBContext.CreateParameters();
                // Sends the selected profile name and reads every matching dimension profile row.
                _dBContext.AddParameters("SelectedDimensionProfile", selectedDimensionProfile);
                return _dBContext.ExecWithStoreProcedure<DimensionProfilesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemContainerDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InvItemContainersEntity GetInvItemContainerDetails(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemContainerDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // ToList reads all rows and FirstOrDefault keeps the first, or null when none.
                return _dBContext.ExecWithStoreProcedure<InvItemContainersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList()
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetContainerDetailsForPartNumber
        /// </summary>
        /// <param name="partnumber"></param>
        /// <returns></returns>
        public InvItemContainersEntity GetContainerDetailsForPartNumber(string partnumber)
        {
            try
            {
                // Builds its own SqlParameter list and runs GetInvContainersByPartNumber through
                // ADONetOperations, so _dBContext's ProcedureName and Parameters are left
                // unchanged. The DataTable is converted to entities and the first one is returned,
                // or null when there are none.
                var sqlParameters = new List<SqlParameter>();
                sqlParameters.Add(new SqlParameter() { ParameterName = "PartNumber", Value = partnumber });
                return ADONetOperations.ConvertToList<InvItemContainersEntity>
                        (ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, StoreProcedure.GetInvContainersByPartNumber, sqlParameters)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemForContainer
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InvItemContainersEntity GetInvItemForContainer(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemForContainer;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // Same single-part lookup as GetInvItemContainerDetails, against
                // GetInvItemForContainer and without the intermediate ToList.
                return _dBContext.ExecWithStoreProcedure<InvItemContainersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetPOSCount
        /// </summary>
        /// <returns></returns>
        public int GetPOSCount()
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetPOSCount;
                _dBContext.CreateParameters();
                // Parameterless count, with 0 when the procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// API for GetInvPartNumberCount
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public int GetInvPartNumberCount(string partNumber)
        {
            try
            {
                // Counts the tblInvBOM rows whose strPartItemNumber equals partNumber. The Select
                // before Count does not change the number.
                return _dBContext.Repository<tblInvBOM>().Table().Where(x => x.strPartItemNumber == partNumber).Select(z => z.strPartItemNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInventoryByPartNumber
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public InventoryEntity GetInventoryByPartNumber(string partNumber)
        {
            try
            {
                // Projects only the six quantity and value totals from tblInv. It returns null
                // when no row has this strPartNumber.
                return _dBContext.Repository<tblInv>().Table().Where(x => x.strPartNumber == partNumber).Select(cooptions => new InventoryEntity
                {
                    SumAvail = cooptions.decSumAvail,
                    SumAlloc =  cooptions.decSumAlloc,
                    SumManuf =   cooptions.decSumManuf,
                    SumOnHand =  cooptions.decSumOnHand,
                    SumValue =  cooptions.decSumValue,
                    SumOnOrder =  cooptions.decSumOnOrder,
                }).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// API for GetManBOMCompInvCount
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public int GetManBOMCompInvCount(string partNumber)
        {
            try
            {
                // Counts the tblManBOMCompInv rows for the part.
                return _dBContext.Repository<tblManBOMCompInv>().Table().Where(x => x.strPartNumber == partNumber).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvData
        /// </summary>
        /// <param name="partNumber"></param>
        public string DeleteInvData(string partNumber)
        {
            try
            {
                // Runs the DeleteInvItem procedure for the part, then calls Save.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvItem;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteValueBasePricingData
        /// </summary>
        /// <param name="partNumber"></param>
        public string DeleteValueBasePricingData(string partNumber)
        {
            try
            {
                // Deletes every tblValueBasedPricingDT row for the part through the repository,
                // then calls Save.
                _dBContext.Repository<tblValueBasedPricingDT>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetAccountSetsList
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountSetsEntity> GetAccountSetsList()
        {
            try
            {
                // No parameters are sent. The account set rows are read completely before
                // returning.
                _dBContext.ProcedureName = StoreProcedure.GetAccountSetsList;
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountSetsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemSubCategory
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvCatEntity> GetInvItemSubCategory(string category)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemSubCategory;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Category", category);
               // The category is sent as Category, and the sequence is returned without ToList.
               return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// API for GetInvItemSubGroupCategory
        /// </summary>
        /// <param name="parentCategory"></param>
        /// <param name="parentSubCategory"></param>
        /// <returns></returns>
        public IEnumerable<InvCatEntity> GetInvItemSubGroupCategory(string parentCategory, string parentSubCategory)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemSubGroupCategory;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ParentCategory", parentCategory);
                // A null or empty parentSubCategory is sent as DBNull, and any other value is
                // passed unchanged.
                _dBContext.AddParameters("ParentSubCategory", string.IsNullOrEmpty(parentSubCategory) ? DBNull.Value : (object)parentSubCategory);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// API for GetInvEncrypted
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool GetInvEncrypted(string partNumber, string fileName)
        {
            try
            {
                // Returns bitEnc for the file row matching both part and file name. When no row
                // matches, FirstOrDefault gives the default value, false.
                return _dBContext.Repository<tblInvF>().Table().Where(z => z.strPartNumber == partNumber && z.strFileName == fileName).Select(x => x.bitEnc).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdatePartNumbers
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="oldPartNumber"></param>
        public string UpdatePartNumbers(string partNumber, string oldPartNumber)
        {
            try
            {
                // Sends the new and old part numbers to UpdatePartNumbers, then calls Save.
                _dBContext.ProcedureName = StoreProcedure.UpdatePartNumbers;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("OldPartNumber", oldPartNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// API for DeleteInvItemTax
        /// </summary>
        /// <param name="partNumber"></param>
        public string DeleteInvItemTax(string partNumber)
        {
            try
            {
                // Removes the item's tax rows through DeleteInvItemTax, then calls Save.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvItemTax;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateInvItemInvExt
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="locName"></param>
        /// <param name="reQty"></param>
        /// <param name="maximumLevel"></param>
        /// <param name="minimumLevel"></param>
        public string UpdateInvItemInvExt(string partNumber, string locName, decimal reQty, decimal maximumLevel, decimal minimumLevel)
        {
            try
            {
                // Sends the reorder quantity and the maximum and minimum levels for one part at
                // one location, then calls Save.
                _dBContext.ProcedureName = StoreProcedure.UpdateInvItemInvExt;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocName", locName);
                _dBContext.AddParameters("ReQty", reQty);
                _dBContext.AddParameters("MaximumLevel", maximumLevel);
                _dBContext.AddParameters("MinimumLevel", minimumLevel);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvItemTax
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="taxName"></param>
        public string InsertInvItemTax(string partNumber, List<string> taxName)
        {
            try
            {
                // One InsertInvItemTax call and one Save per name, with parameters rebuilt for
                // each iteration. An empty list inserts nothing and still returns Done. This
                // overload's parameter set (PartNumber, TaxName) differs from the entity overload
                // that uses the same procedure name.
                for (int iLoopIndex = 0; iLoopIndex < taxName.Count; iLoopIndex++)
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvItemTax;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    // A null name in the list is sent as DBNull rather than being skipped.
                    _dBContext.AddParameters("TaxName", taxName[iLoopIndex] ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvCopyItemAcctSetTax
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="type"></param>
        /// <param name="minLevel"></param>
        /// <param name="location"></param>
        public string InsertInvCopyItemAcctSetTax(string partNumber, mEnums.PL_InvItemType type, int minLevel, string location,
            ObservableCollection<InvLocationTabCustomEntity> AcctSetLocList, ObservableCollection<Palladium.Entities.Inventory.InvItemReOrderEntity> ReorderItemsEntities)
        {
            try
            {
                // Writes one location row per entry in AcctSetLocList. Entries whose PartNumber is
                // null, empty or whitespace are skipped, and each written row is saved on its own.
                for (int iLoopIndex = 0; iLoopIndex < AcctSetLocList.Count; iLoopIndex++)
                {
                    if (!string.IsNullOrWhiteSpace(AcctSetLocList[iLoopIndex].PartNumber))
                    {
                        _dBContext.ProcedureName = StoreProcedure.InsertInvCopyItemAcctSetTax;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", partNumber);
                        _dBContext.AddParameters("Loc", AcctSetLocList[iLoopIndex].LocationName ?? (object)DBNull.Value);
                        // Only PL_InvItemType.InvItem gets reorder levels. Every other type gets 0
                        // for Reorder, MaxLevel and MinimumLevel.
                        if (type == mEnums.PL_InvItemType.InvItem)
                        {
                            int intReOrderPoint = 0;
                            decimal decMaxQty = 0, decMinQty = 0;
                            // Scans every reorder entry and keeps the last one whose Location
                            // matches this entry's LocationName. The reorder point is then the
                            // shared minLevel argument. For example, with minLevel 5 and a
                            // matching entry of Max 20 and Min 2, the values sent are Reorder 5,
                            // MaxLevel 20 and MinimumLevel 2; with no match all three are 0.
                            for (int i = 0; i < ReorderItemsEntities.Count; i++)
                            {
                                if (ReorderItemsEntities[i].Location == AcctSetLocList[iLoopIndex].LocationName)
                                {
                                    intReOrderPoint = minLevel;
                                    decMaxQty = ReorderItemsEntities[i].MaxLevel;
                                    decMinQty = ReorderItemsEntities[i].MinLevel;
                                }
                            }

                            _dBContext.AddParameters("Reorder", intReOrderPoint);
                            _dBContext.AddParameters("MaxLevel", decMaxQty);
                            _dBContext.AddParameters("MinimumLevel", decMinQty);
                        }
                        else
                        {
                            _dBContext.AddParameters("Reorder", 0);
                            _dBContext.AddParameters("MaxLevel", 0);
                            _dBContext.AddParameters("MinimumLevel", 0);
                        }
                        _dBContext.AddParameters("BinLoc", AcctSetLocList[iLoopIndex].BinLocation ?? (object)DBNull.Value);
                        // An allowed location sends its account set and IsInactive false. A
                        // location that is not allowed sends DBNull for AcctSet and IsInactive
                        // true.
                        if (AcctSetLocList[iLoopIndex].IsAllowed)
                        {
                            _dBContext.AddParameters("AcctSet", AcctSetLocList[iLoopIndex].AccountSets ?? (object)DBNull.Value);
                            _dBContext.AddParameters("IsInactive", false);
                        }
                        else
                        {
                            _dBContext.AddParameters("AcctSet", DBNull.Value);
                            _dBContext.AddParameters("IsInactive", true);
                        }
                        // string.Compare uses current-culture, case-sensitive comparison. The
                        // location equal to the location argument is the only one marked
                        // IsDefault.
                        if (string.Compare(AcctSetLocList[iLoopIndex].LocationName, location) == 0)
                            _dBContext.AddParameters("IsDefault", true);
                        else _dBContext.AddParameters("IsDefault", false);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvEditData
        /// </summary>
        /// <param name="invData"></param>
        public string InsertInvEditData(InvEntity invData)
        {
            try
            {
                // Edit-path counterpart of InsertInvData. Null text fields are sent as DBNull
                // instead of StringConstants.StrAddSpace, and OldPartNumber is added so the row
                // can be matched under its previous number.
                _dBContext.ProcedureName = StoreProcedure.InsertInvEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", invData.PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("Desc", invData.Description ?? (object)DBNull.Value);
                _dBContext.AddParameters("Category", invData.Category ?? (object)DBNull.Value);
                _dBContext.AddParameters("ExpAcct", invData.ExpAcct ?? (object)DBNull.Value);
                _dBContext.AddParameters("CostOnPO", (object)invData.CostOnPO ?? DBNull.Value);
                _dBContext.AddParameters("UseLPPOnPO", (object)invData.UseLPPOnPO ?? DBNull.Value);
                _dBContext.AddParameters("ReorderQty", (object)invData.ReorderQty ?? DBNull.Value);
                _dBContext.AddParameters("BuyUnit", invData.BuyUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("StockUnit", invData.StockUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("BuyToStock", (object)invData.BuyToStock ?? DBNull.Value);
                _dBContext.AddParameters("AllowPriceChg", (object)invData.AllowPriceChg ?? DBNull.Value);
                _dBContext.AddParameters("UseBOM", (object)invData.UseBOM ?? DBNull.Value);
                _dBContext.AddParameters("BOMQty", (object)invData.BOMQty ?? DBNull.Value);
                _dBContext.AddParameters("AddInfo", invData.AddInfo ?? (object)DBNull.Value);
                _dBContext.AddParameters("Inactive", (object)invData.IsInactive ?? DBNull.Value);
                _dBContext.AddParameters("AutoBuild", (object)invData.AutoBuild ?? DBNull.Value);
                _dBContext.AddParameters("Field1", invData.Field1 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Field2", invData.Field2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Field3", invData.Field3 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Field4", invData.Field4 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Field5", invData.Field5 ?? (object)DBNull.Value);
                _dBContext.AddParameters("Field6", invData.Field6 ?? (object)DBNull.Value);
                _dBContext.AddParameters("BarCode", invData.BarCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("StandardCost", (object)invData.StandardCost ?? DBNull.Value);
                _dBContext.AddParameters("SellUnit", invData.SellUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("SellStockUnit", invData.SellStockUnit ?? (object)DBNull.Value);
                _dBContext.AddParameters("SellFromStock", (object)invData.SellFromStock ?? DBNull.Value);
                _dBContext.AddParameters("InvSerialType", (object)invData.IsSerialType ?? DBNull.Value);
                _dBContext.AddParameters("SerialType", invData.SerialType ?? (object)DBNull.Value);
                _dBContext.AddParameters("RepairCharge", (object)invData.RepairCharge ?? DBNull.Value);
                _dBContext.AddParameters("BarCode2", invData.BarCode2 ?? (object)DBNull.Value);
                _dBContext.AddParameters("VoucherEnabled", (object)invData.IsVoucherEnabled ?? DBNull.Value);
                _dBContext.AddParameters("VoucherCode", invData.VoucherCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("DefSaleQty", (object)invData.DefaultSaleQty ?? DBNull.Value);
                _dBContext.AddParameters("ExtendedDesc", invData.ExtendedDesc ?? (object)DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnSI", (object)invData.IsInvExtDescOnSI ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnSO", (object)invData.IsInvExtDescOnSO ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnSQ", (object)invData.IsInvExtDescOnSQ ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnSFHQ", (object)invData.IsInvExtDescOnSFHQ ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnCR", (object)invData.IsInvExtDescOnCR ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnPI", (object)invData.IsInvExtDescOnPI ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnPO", (object)invData.IsInvExtDescOnPO ?? DBNull.Value);
                _dBContext.AddParameters("InvExtDescOnPQ", (object)invData.IsInvExtDescOnPQ ?? DBNull.Value);
                _dBContext.AddParameters("DimProCode", invData.DimProCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("RSTTerminalSync", invData.RSTTerminalSync ?? (object)DBNull.Value);
                _dBContext.AddParameters("DecimalQuantity", (object)invData.DecimalQuantity ?? DBNull.Value);
                // BOMNotes is the exception on this path: a null becomes string.Empty rather than
                // DBNull.
                _dBContext.AddParameters("BOMNotes", invData.BOMNotes ?? string.Empty);
                _dBContext.AddParameters("InvExtDescOnBRQ", (object)invData.InvExtDescOnBRQ ?? DBNull.Value);
                _dBContext.AddParameters("Mass", (object)invData.Mass ?? DBNull.Value);
                _dBContext.AddParameters("VolumetricWeight", (object)invData.VolumetricWeight ?? DBNull.Value);
                _dBContext.AddParameters("UnitOfMeasure", invData.UnitOfMeasure ?? (object)DBNull.Value);
                _dBContext.AddParameters("W", (object)invData.Width ?? DBNull.Value);
                _dBContext.AddParameters("H", (object)invData.Height ?? DBNull.Value);
                _dBContext.AddParameters("D", (object)invData.Depth ?? DBNull.Value);
                _dBContext.AddParameters("Cube", (object)invData.Cube ?? DBNull.Value);
                _dBContext.AddParameters("Factor", (object)invData.Factor ?? DBNull.Value);
                _dBContext.AddParameters("MaxLevel", (object)invData.MaxLevel ?? DBNull.Value);
                _dBContext.AddParameters("OrderLeadTime", (object)invData.OrderLeadTime ?? DBNull.Value);
                _dBContext.AddParameters("SafetyFactorPer", (object)invData.SafetyFactorPer ?? DBNull.Value);
                _dBContext.AddParameters("DaysSalesinStock", (object)invData.DaysSalesinStock ?? DBNull.Value);
                _dBContext.AddParameters("MinimumOrderQuantity", (object)invData.MinimumOrderQuantity ?? DBNull.Value);
                _dBContext.AddParameters("MinLevel", (object)invData.MinimumLevel ?? DBNull.Value);
                _dBContext.AddParameters("EconomicOrderQty", (object)invData.EconomicOrderQty ?? DBNull.Value);
                _dBContext.AddParameters("Pallet", (object)invData.IsPallet ?? DBNull.Value);
                _dBContext.AddParameters("InclInvForecast", (object)invData.IsInclInvForecast ?? DBNull.Value);
                _dBContext.AddParameters("DimProSales", (object)invData.IsDimProSales ?? DBNull.Value);
                _dBContext.AddParameters("DimProPurchases", (object)invData.IsDimProPurchases ?? DBNull.Value);
                // Same "<< None >>" handling as in InsertInvData, which also clears the caller's
                // InvWCCode.
                if (invData.InvWCCode == "<< None >>")
                    invData.InvWCCode = null;
                _dBContext.AddParameters("InvWCCode", invData.InvWCCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("AutoBuildSameLoc", (object)invData.IsAutoBuildSameLoc ?? DBNull.Value);
                _dBContext.AddParameters("SubCategory", invData.SubCategory ?? (object)DBNull.Value);
                _dBContext.AddParameters("SubCategoryGroup", invData.SubCategoryGroup ?? (object)DBNull.Value);
                _dBContext.AddParameters("POSDesc", invData.POSDesc ?? (object)DBNull.Value);
                _dBContext.AddParameters("PrintComp", (object)invData.PrintComp ?? DBNull.Value);
                _dBContext.AddParameters("SumComp", (object)invData.SumComp ?? DBNull.Value);
                _dBContext.AddParameters("IsAllowAdjustKitCompOnDoc", (object)invData.IsAllowAdjustKitCompOnDoc ?? DBNull.Value);
                _dBContext.AddParameters("OldPartNumber", invData.OldPartNumber ?? (object)DBNull.Value);
                // Density, IsSuperseded, PendingApproval and DefaultUOM are sent without a DBNull
                // fallback.
                _dBContext.AddParameters("Density", invData.Density);
                _dBContext.AddParameters("IsSuperseded", invData.IsSuperseded);
                _dBContext.AddParameters("SupersededBy", invData.SupersededBy ?? (object)DBNull.Value);
                _dBContext.AddParameters("SupersededDescription", invData.SupersededDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("supersessiondate", invData.SupersessionDate ?? (object)DBNull.Value);
                _dBContext.AddParameters("PendingApproval", invData.PendingApproval);
                _dBContext.AddParameters("DefaultUOM", invData.DefaultUOM);
                _dBContext.AddParameters("HSCode", invData.HSCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("HSDescription", invData.HSDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("URACode", invData.URACode ?? (object)DBNull.Value);

                _dBContext.AddParameters("KenyaItemCode", invData.KenyaItemCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemCodeCounter", invData.KenyaItemCounter ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemClassificationName", invData.KenyaItemClassification ?? (object)DBNull.Value);
                _dBContext.AddParameters("KenyaItemCountryCode", invData.KenyaItemCountryCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("CommodityCode", invData.CommodityCode ?? (object)DBNull.Value);

                _dBContext.AddParameters("ZmbClsName", invData.strZmbClsName ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbDefaultCode", invData.strZmbItemCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbCounter", invData.strZMBItemCodeCounter ?? (object)DBNull.Value);
                _dBContext.AddParameters("ZmbItemType", (object)invData.intZambiaItemType ?? DBNull.Value);
                _dBContext.AddParameters("ZmbItemCountryOriginCode", invData.ZambiaCountryCode ?? (object)DBNull.Value);

                // Save follows the call. As with InsertInvData, any wider transaction comes from
                // the caller.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvPricelistByDate
        /// </summary>
        /// <returns></returns>
        public List<PriceListInfoEntity> GetInvPricelistByDate(string pricelist)
        {
            // Reads the tblPriceListsByDate rows for the given price list, filling only GuidData
            // from uidPriceBasedID.
            return _dBContext.Repository<tblPriceListsByDate>().Table().Where(x => x.strPricelist == pricelist).Select(inv => new PriceListInfoEntity()
            {
                GuidData = inv.uidPriceBasedID,
            }).ToList();
        }

        /// <summary>
        /// API For Update Inventory For Kenya
        /// </summary>
        /// <param name="newPartNumber"></param>
        /// <param name="kenyaItemCounter"></param>
        /// <returns></returns>
        public string UpdateInvDataForKenya(string newPartNumber, string kenyaItemCode, string kenyaItemCounter)
        {
            // There is no try block and no Save. The new Kenya code and counter are written for
            // the part as given.
            _dBContext.ProcedureName = StoreProcedure.UpdateInvDataForKenya;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", newPartNumber);
            _dBContext.AddParameters("KenyaItemCode", kenyaItemCode);
            _dBContext.AddParameters("KenyaItemCodeCounter", kenyaItemCounter);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); 
            return Constants.Done;
        }

        /// <summary>
        /// API For Get Max Kenya Item Counter
        /// </summary>
        /// <returns></returns>
        public String GetMaxKenyaItemCounter()
        {
            // Returns the first string, or null when the procedure returns no row.
            _dBContext.ProcedureName = StoreProcedure.GetMaxKenyaItemCounter;
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// API For Get Kenya Classification Data list
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetKenyaClasificationData(string PartNumber)
        {
            // Reads the Kenya classification rows for the part into InvEntity, materialised with
            // ToList.
            _dBContext.ProcedureName = StoreProcedure.GetKenyaClasificationData;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", PartNumber);
            return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// API For Get Kenya Item Country Code Data list
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetKenyaItemCountryCodeData(string PartNumber)
        {
            // Same shape as GetKenyaClasificationData, against GetKenyaItemCountryCodeData.
            _dBContext.ProcedureName = StoreProcedure.GetKenyaItemCountryCodeData;
            _dBContext.CreateParameters();
            _dBContext.AddParameters("PartNumber", PartNumber);
            return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// API For Get Kenya Classification List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<String> GetKenyaClasificationList()
        {
            // Parameterless list of classification names, read completely before returning.
            _dBContext.ProcedureName = StoreProcedure.GetKenyaClasificationList;
            _dBContext.CreateParameters();
            return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
        }

        /// <summary>
        /// API for GetInvItemIncompatibleStorageSubCat
        /// </summary>
        /// <param name="parentCategory"></param>
        /// <param name="subCategory"></param>
        /// <returns></returns>
        public IEnumerable<InvCatEntity> GetInvItemIncompatibleStorageSubCat(string parentCategory, string subCategory)
        {
            try
            {
                // Both category strings are sent as given, with no DBNull mapping.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemIncompatibleStorageSubCat;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ParentCategory", parentCategory);
                _dBContext.AddParameters("SubCategory", subCategory);
                return _dBContext.ExecWithStoreProcedure<InvCatEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemCustomerEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<CustomerItemEntity> GetInvItemCustomerEditData(string strWasPartNumber)
        {
            try
            {
                // strWasPartNumber is sent as PartNumber and the customer item rows are read
                // completely. The edit-data readers below follow the same one-parameter pattern.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemCustomerEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<CustomerItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemReOrderEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvItemReOrderEntity> GetInvItemReOrderEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the reorder rows for the part as InvItemReOrderEntity.
                // InsertInvCopyItemAcctSetTax consumes rows of this type, matching them by
                // Location.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemReOrderEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvItemReOrderEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemHistoryEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvHistEntity> GetInvItemHistoryEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the history rows for the part, read completely with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemHistoryEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvHistEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemItemUSellEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvUpsellEntity> GetInvItemItemUSellEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the upsell rows for the part. InsertInvUpSellData rewrites this set.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemItemUSellEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvUpsellEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemTaxFileEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvItemTaxEntity> GetInvItemTaxFileEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the tax rows for the part as InvItemTaxEntity.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemTaxFileEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvItemTaxEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemItemFileEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<FileEntity> GetInvItemItemFileEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the attached file rows for the part. InsertInvFileData replaces this
                // set.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemItemFileEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<FileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemBOMEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorEntity> GetInvItemBOMEditData(string strWasPartNumber)
        {
            try
            {
                // BOM rows are mapped to InvVendorEntity, the same type InsertInvBOMData receives.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemBOMEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For GetInvItemVendorEditData
        /// </summary>
        /// <param name="strWasPartNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvVendorEntity> GetInvItemVendorEditData(string strWasPartNumber)
        {
            try
            {
                // Returns the vendor rows for the part, read completely with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemVendorEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", strWasPartNumber);
                return _dBContext.ExecWithStoreProcedure<InvVendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvPricelistData
        /// </summary>
        /// <returns></returns>
        public string InsertInvPricelistData(string partNumber, PriceListInfoEntity priceListInfoEntity, Guid? GuidData = null)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.InsertInvPricelistData;
                _dBContext.CreateParameters();
                // Without GuidData, the entity's own GuidData and Selling are used. When GuidData
                // is given, that GUID is used and Selling is forced to 0. For example, passing a
                // new GUID copies the price list row for the unit with a zero selling price, while
                // the costs still come from the entity.
                if (GuidData == null)
                    _dBContext.AddParameters("uidPriceBasedID", priceListInfoEntity.GuidData);
                else
                    _dBContext.AddParameters("uidPriceBasedID", GuidData);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Pricelist", priceListInfoEntity.Pricelist);
                if (GuidData == null)
                    _dBContext.AddParameters("Selling", (object)priceListInfoEntity.Selling ?? DBNull.Value);
                else _dBContext.AddParameters("Selling", 0);

                _dBContext.AddParameters("EstLocalCost", (object)priceListInfoEntity.EstLocalCost ?? DBNull.Value);
                _dBContext.AddParameters("EstImportCost", (object)priceListInfoEntity.EstImportCost ?? DBNull.Value);
                _dBContext.AddParameters("Unit", priceListInfoEntity.Unit);
                _dBContext.AddParameters("bitStockUnit", priceListInfoEntity.IsStockUnit);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For UpdateInvPricelistData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="priceListInfoEntity"></param>
        /// <returns></returns>
        public string UpdateInvPricelistData(string partNumber, PriceListInfoEntity priceListInfoEntity)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.UpdateInvPricelistData;
                _dBContext.CreateParameters();
                // Unlike the insert, the entity's GuidData and Selling are always used here. The
                // stock-unit flag is sent as IsStockUnit rather than bitStockUnit.
                _dBContext.AddParameters("uidPriceBasedID", priceListInfoEntity.GuidData);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Pricelist", priceListInfoEntity.Pricelist);
                _dBContext.AddParameters("Selling", (object)priceListInfoEntity.Selling ?? DBNull.Value);
                _dBContext.AddParameters("EstLocalCost", (object)priceListInfoEntity.EstLocalCost ?? DBNull.Value);
                _dBContext.AddParameters("EstImportCost", (object)priceListInfoEntity.EstImportCost ?? DBNull.Value);
                _dBContext.AddParameters("Unit", priceListInfoEntity.Unit);
                _dBContext.AddParameters("IsStockUnit", priceListInfoEntity.IsStockUnit);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API For UpdateInsertInvVendorData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="invVendorEntity"></param>
        /// <returns></returns>
        public string UpdateInsertInvVendorData(string partNumber, InvVendorEntity invVendorEntity)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.UpdateInsertInvVendorData;
                _dBContext.CreateParameters();
                // A single procedure receives IsNew along with lngID, so both new and existing
                // vendor rows go through this call. Nullable values become DBNull.
                _dBContext.AddParameters("IsNew", invVendorEntity.IsNewRow);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("VendName", invVendorEntity.VendorNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("ItemCode", invVendorEntity.ItemCode ?? (object)DBNull.Value);
                _dBContext.AddParameters("ItemDesc", invVendorEntity.ItemDescription ?? (object)DBNull.Value);
                _dBContext.AddParameters("WarrantyDays", (object)invVendorEntity.WarrantyDays ?? DBNull.Value);
                _dBContext.AddParameters("Price", (object)invVendorEntity.Price ?? DBNull.Value);
                _dBContext.AddParameters("LocalPrice", (object)invVendorEntity.LocalPrice ?? DBNull.Value);
                _dBContext.AddParameters("DiscPerc", (object)invVendorEntity.DiscountPercentage ?? DBNull.Value);
                _dBContext.AddParameters("IsPreferred", (object)invVendorEntity.Preferred ?? DBNull.Value);
                _dBContext.AddParameters("LandedCostFactor", (object)invVendorEntity.LandedCostFactor ?? DBNull.Value);
                _dBContext.AddParameters("lngID", (object)invVendorEntity.ID ?? DBNull.Value);
                _dBContext.AddParameters("Unit", invVendorEntity.Unit ?? (object)DBNull.Value);
                _dBContext.AddParameters("PriceBasedID", invVendorEntity.PriceBasedID ?? (object)DBNull.Value);
                _dBContext.AddParameters("PromotionalPricing", invVendorEntity.IsPromotionalPrice ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvUpSellData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="invUpsellEntities"></param>
        public string InsertInvUpSellData(string partNumber, ObservableCollection<InvUpsellEntity> invUpsellEntities)
        {
            try
            {
                // The part's existing tblInvUpsell rows are deleted and saved first, then each
                // entry is inserted and saved one at a time. No TransactionScope is opened here,
                // so atomicity depends on any ambient transaction the caller holds.
                _dBContext.Repository<tblInvUpsell>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < invUpsellEntities.Count; iLoopIndex++)
                {
                    // Entries with a null or empty PartNumber are skipped. The entry's PartNumber
                    // becomes PartItemNumber, and the method's partNumber is the parent.
                    if (!string.IsNullOrEmpty(invUpsellEntities[iLoopIndex].PartNumber))
                    {
                        _dBContext.ProcedureName = StoreProcedure.InsertInvUpSellData;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", partNumber);
                        _dBContext.AddParameters("PartItemNumber", invUpsellEntities[iLoopIndex].PartNumber);
                        _dBContext.AddParameters("QtyToUse", (object)invUpsellEntities[iLoopIndex].QtyToUse ?? DBNull.Value);
                        _dBContext.AddParameters("IsSalesInvoice", (object)invUpsellEntities[iLoopIndex].IsSalesInvoice ?? DBNull.Value);
                        _dBContext.AddParameters("IsSalesOrder", (object)invUpsellEntities[iLoopIndex].IsSalesOrder ?? DBNull.Value);
                        _dBContext.AddParameters("IsSalesQuote", (object)invUpsellEntities[iLoopIndex].IsSalesQuote ?? DBNull.Value);
                        _dBContext.AddParameters("IsFreehandQuote", (object)invUpsellEntities[iLoopIndex].IsFreehandQuote ?? DBNull.Value);
                        _dBContext.AddParameters("IsUseProportionateQty", (object)invUpsellEntities[iLoopIndex].IsUseProportionateQty ?? DBNull.Value);
                        _dBContext.AddParameters("IsPOS", (object)invUpsellEntities[iLoopIndex].IsPOS ?? DBNull.Value);
                        _dBContext.AddParameters("IsSalesLayby", (object)invUpsellEntities[iLoopIndex].IsSalesLayby ?? DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InsertInvBOMData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="BOMList"></param>
        public string InsertInvBOMData(string partNumber, ObservableCollection<InvVendorEntity> BOMList)
        {
            try
            {
                // Deletes and saves the part's tblInvBOM rows before reinserting them, with the
                // same ordering as InsertInvUpSellData.
                _dBContext.Repository<tblInvBOM>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < BOMList.Count; iLoopIndex++)
                {
                    // Rows are kept or skipped on ItemDescription, while the component sent as
                    // Item is the row's PartNumber. A row with a description but no part number is
                    // still inserted.
                    if (!string.IsNullOrEmpty(BOMList[iLoopIndex].ItemDescription))
                    {
                        _dBContext.ProcedureName = StoreProcedure.InsertInvBOMData;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", partNumber);
                        _dBContext.AddParameters("Item", BOMList[iLoopIndex].PartNumber);
                        _dBContext.AddParameters("Qty", (object)BOMList[iLoopIndex].Quantity ?? DBNull.Value);
                        _dBContext.AddParameters("LocName", BOMList[iLoopIndex].Location ?? (object)DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API For DeleteInsertOptLineFields
        /// </summary>
        /// <param name="itemNumber"></param>
        /// <param name="userName"></param>
        /// <param name="lstWebStoreOptFields"></param>
        /// <returns></returns>
        public string DeleteInsertOptLineFields(string itemNumber, string userName, ObservableCollection<OptFieldValueEntity> lstWebStoreOptFields)
        {
            try
            {
                // Clears the part's option line fields through a procedure, saves, then writes
                // back only the fields whose Value is not null, empty or whitespace.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvItemOptLineFieldsDT;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", itemNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < lstWebStoreOptFields.Count; iLoopIndex++)
                {
                    if (!string.IsNullOrWhiteSpace(lstWebStoreOptFields[iLoopIndex].Value))
                    {
                        _dBContext.ProcedureName = StoreProcedure.InsertInvItemOptLineFieldsDT;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Field", lstWebStoreOptFields[iLoopIndex].FieldName ?? (object)DBNull.Value);
                        _dBContext.AddParameters("FieldValue", lstWebStoreOptFields[iLoopIndex].Value ?? (object)DBNull.Value);
                        // Module is Constants.IntegerSix and Reference is itemNumber. Each row
                        // also records userName as AddedBy.
                        _dBContext.AddParameters("Module", Constants.IntegerSix);
                        _dBContext.AddParameters("Reference", itemNumber);
                        _dBContext.AddParameters("AddedBy", userName);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API For InsertInvValueBasedPricingDT
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="category"></param>
        public string InsertInvValueBasedPricingDT(string partNumber, string category)
        {
            try
            {
                // Two steps in fixed order. First, InsertInvCopyTradeDiscMatrixTypesDT runs with
                // Type Constants.IntegerTwo and is saved. Then InsertInvValueBasedPricingDT runs
                // for the category, using the default item type read in between.
                _dBContext.ProcedureName = StoreProcedure.InsertInvCopyTradeDiscMatrixTypesDT;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Type", Constants.IntegerTwo);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // Reads CBDefaultItem from the first row of GetDefaultNotes through
                // ADONetOperations. If that query returns no row, FirstOrDefault gives null and
                // reading CBDefaultItem throws NullReferenceException before the second insert
                // runs.
                int cbDefaultItem = ADONetOperations.ConvertToList<CoOptEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, StoreProcedure.GetDefaultNotes)).FirstOrDefault().CBDefaultItem;
                _dBContext.ProcedureName = StoreProcedure.InsertInvValueBasedPricingDT;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Category", category);
                _dBContext.AddParameters("Type", cbDefaultItem);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvTrackingJournalDate
        /// </summary>
        public DateTime GetInvTrackingJournalDate(string partNumber, string locName)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvTrackingJournalDate;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocName", locName);
                // When the procedure returns no row, FirstOrDefault gives DateTime.MinValue rather
                // than null.
                return _dBContext.ExecWithStoreProcedure<DateTime>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetUpdateXMLLastId
        /// </summary>
        public long GetUpdateXMLLastId()
        {
            try
            {
                // Reads XMLATNumber from the first row of GetAllFormNumbers, then passes it to
                // GetUpdateXMLLastId as InvSerATNumber. The method returns the value read before
                // that call, not anything the procedure produces. An empty first query throws
                // NullReferenceException.
                var id = ADONetOperations.ConvertToList<LastIDEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString,StoreProcedure.GetAllFormNumbers)).FirstOrDefault().XMLATNumber;
                _dBContext.ProcedureName = StoreProcedure.GetUpdateXMLLastId;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerATNumber", id);
                _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return id;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvFTPTracking
        /// </summary>
        public string InsertInvFTPTracking(string module, string status, string filename, string desc, string username)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.InsertInvFTPTracking;
                _dBContext.CreateParameters();
                // Every argument becomes DBNull when null, so a tracking row can be written with
                // any field missing.
                _dBContext.AddParameters("Module", module ?? (object)DBNull.Value);
                _dBContext.AddParameters("Status", status ?? (object)DBNull.Value);
                _dBContext.AddParameters("FileName", filename ?? (object)DBNull.Value);
                _dBContext.AddParameters("Desc", desc ?? (object)DBNull.Value);
                _dBContext.AddParameters("UserName", username ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateInvBOMByPartNumber
        /// </summary>
        public string UpdateInvBOMByPartNumber(string newPartNumber, string oldPartNumber)
        {
            try
            {
                // Same new and old part number pair as UpdatePartNumbers, applied to
                // UpdateInvBOMByPartNumber, then saved.
                _dBContext.ProcedureName = StoreProcedure.UpdateInvBOMByPartNumber;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", newPartNumber);
                _dBContext.AddParameters("OldPartNumber", oldPartNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvFileData
        /// </summary>
        public string InsertInvFileData(string partNumber, ObservableCollection<FileEntity> fileEntities)
        {
            try
            {
                // Deletes all tblInvF rows for the part and saves, then inserts every entry with
                // its own Save. There is no filter, so each entry in fileEntities becomes a row.
                _dBContext.Repository<tblInvF>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < fileEntities.Count; iLoopIndex++)
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvFileData;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    // For FileName, Type and UserName, empty strings as well as nulls become
                    // DBNull.
                    _dBContext.AddParameters("FileName", string.IsNullOrEmpty(fileEntities[iLoopIndex].FileName) ? (object)DBNull.Value : fileEntities[iLoopIndex].FileName);
                    _dBContext.AddParameters("Modified", (object)fileEntities[iLoopIndex].Modified ?? DBNull.Value);
                    _dBContext.AddParameters("Type", string.IsNullOrEmpty(fileEntities[iLoopIndex].Type) ? (object)DBNull.Value : fileEntities[iLoopIndex].Type);
                    _dBContext.AddParameters("Size", (object)fileEntities[iLoopIndex].Size ?? DBNull.Value);
                    _dBContext.AddParameters("UserName", string.IsNullOrEmpty(fileEntities[iLoopIndex].UserName) ? (object)DBNull.Value : fileEntities[iLoopIndex].UserName);
                    _dBContext.AddParameters("Enc", (object)fileEntities[iLoopIndex].Enc ?? DBNull.Value);
                    // File and AttachOn are sent without a DBNull fallback.
                    _dBContext.AddParameters("File", fileEntities[iLoopIndex].File);
                    _dBContext.AddParameters("AttachOn", fileEntities[iLoopIndex].AttachOn);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InsertInvCustomerData
        /// </summary>
        public string InsertInvCustomerData(string partNumber, ObservableCollection<CustomerItemEntity> customerItemEntities)
        {
            try
            {
                // Replaces the part's customer item rows, deleting and saving before the loop in
                // the same way as the file and BOM writers.
                _dBContext.Repository<tblInvCustomer>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < customerItemEntities.Count; iLoopIndex++)
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvCustomerData;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    // CustomerName has no DBNull fallback, while ItemCode and ItemDesc do.
                    _dBContext.AddParameters("CustName", customerItemEntities[iLoopIndex].CustomerName);
                    _dBContext.AddParameters("ItemCode", customerItemEntities[iLoopIndex].ItemCode ?? (object)DBNull.Value);
                    _dBContext.AddParameters("ItemDesc", customerItemEntities[iLoopIndex].ItemDesc ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvImage
        /// </summary>
        public string InsertInvImage(ObservableCollection<InventoryImagesEntity> img, string partNumber)
        {
            try
            {
                SqlParameter tblData = new SqlParameter();
                tblData.ParameterName = "@tblData";
                tblData.SqlDbType = System.Data.SqlDbType.Structured;
                // The records are built lazily from img and partNumber, and their layout must
                // match the InvImgsTableType named below.
                tblData.Value = CreateSqlDataRecordsForProfileMenuImgs(img, partNumber);
                tblData.TypeName = "InvImgsTableType";
                // As in UpdateInvCostData, the structured parameter is passed directly with
                // command text naming @tblData, not through the context's parameter list.
                _dBContext.ExecuteWithStoreProcedure("InsertInvImage @tblData", tblData);
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvImage
        /// </summary>
        public string DeleteInvImage(string partNumber)
        {
            try
            {
                // Removes the part's images through DeleteInvImage, then calls Save.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvImage;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForProfileMenuImgs(ObservableCollection<InventoryImagesEntity> invItemImgs, string partNumber)
        {
            // The first column is declared with useServerDefault set to true, so its value is not
            // sent and the table type's own default applies. The part number is NVARCHAR(100), the
            // image is IMAGE and the default flag is BIT.
            SqlMetaData[] metaData =
            {
                 new SqlMetaData("Image_ID", SqlDbType.Int, true, false, SortOrder.Unspecified, -1),
                 new SqlMetaData("PartNumber",SqlDbType.NVarChar, 100),
                 new SqlMetaData("imgData", SqlDbType.Image),
                 new SqlMetaData("DefaultImage", SqlDbType.Bit)
            };

            // As in the cost-updater records, one SqlDataRecord object is overwritten and yielded
            // for each image. The sequence must be read one row at a time and must not be
            // buffered.
            SqlDataRecord row = new SqlDataRecord(metaData);
            foreach (var inv in invItemImgs)
            {
                // Image_ID is set to DBNull on every row, consistent with the server supplying
                // that column.
                row.SetDBNull(0);
                row.SetSqlString(1, partNumber);
                row.SetSqlBinary(2, inv.ImageData);
                row.SetSqlBoolean(3, inv.IsDefaultImage);
                yield return row;
            }
        }

        /// <summary>
        /// API for UpdateInvTrackingDT
        /// </summary>
        public string UpdateInvTrackingDT(string newPartNumber, string oldPartNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.UpdateInvTrackingDT;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", newPartNumber);
                // The old part number is sent as WASPartNumber. The tracking rows are moved to the
                // new number, then saved.
                _dBContext.AddParameters("WASPartNumber", oldPartNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemNumberConvByType
        /// </summary>
        public IEnumerable<InvNumConvEntity> GetInvItemNumberConvByType(int type, int typeBoth)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvItemNumberConvByType;
                _dBContext.CreateParameters();
                // type and typeBoth are both sent, and the matching number conventions are read
                // completely.
                _dBContext.AddParameters("type", type);
                _dBContext.AddParameters("typeBoth", typeBoth);
                return _dBContext.ExecWithStoreProcedure<InvNumConvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API to GetZambiaClassificationList
        /// </summary>
        /// <returns></returns>
        public List<ZMBClassificationEntity> GetZambiaClassificationList()
        {
            try
            {
                // Runs GetZambiaClassificationList through ADONetOperations and converts the whole
                // DataTable to ZMBClassificationEntity.
                return ADONetOperations.ConvertToList<ZMBClassificationEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, StoreProcedure.GetZambiaClassificationList));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvBudgetData
        /// </summary>
        public InvTEntity GetInvBudgetData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvBudgetData;
                _dBContext.CreateParameters();
                // A null part is sent as DBNull. ToList and FirstOrDefault return the first budget
                // row, or null when there is none.
                _dBContext.AddParameters("PartNumber", partNumber ?? (object)DBNull.Value);
                var result = _dBContext.ExecWithStoreProcedure<InvTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvPurchasesBudgetData
        /// </summary>
        public InvTEntity GetInvPurchasesBudgetData(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvPurchasesBudgetData;
                _dBContext.CreateParameters();
                // Same shape as GetInvBudgetData, against the purchases budget procedure.
                _dBContext.AddParameters("PartNumber", partNumber ?? (object)DBNull.Value);
                var result = _dBContext.ExecWithStoreProcedure<InvTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetItemLocationName
        /// </summary>
        public decimal GetItemLocationName(string partNumber, string location)
        {
            try
            {
                // Sums decValue over the tblInvExt rows for this part and location.
                return _dBContext.Repository<tblInvExt>().Table().Where(t => t.strPartNumber == partNumber && t.strLocName == location).Sum(a => a.decValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// API for GetInvNumConvType
        /// </summary>
        public int GetInvNumConvType(string partNumber)
        {
            try
            {
                // Returns the first int, or 0 when the procedure returns no row.
                _dBContext.ProcedureName = StoreProcedure.GetInvNumConvType;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvOrderDocCount
        /// </summary>
        public int GetInvOrderDocCount(string partNumber, int docType)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInvOrderDocCount;
                _dBContext.CreateParameters();
                // docType selects which order documents are counted. A missing row gives 0.
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("DocType", docType);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemContainerEditDetails
        /// </summary>
        public IEnumerable<InvItemContainersEntity> GetInvItemContainerEditDetails(string partNumber)
        {
            try
            {
                // Save is called after the parameters are added and before the query runs. The
                // container rows are read completely with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemContainerEditDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.Save();
                return _dBContext.ExecWithStoreProcedure<InvItemContainersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvItemEditData
        /// </summary>
        public IEnumerable<InventoryEntity> GetInvItemEditData(string partNumber)
        {
            try
            {
                // Same order as GetInvItemContainerEditDetails: Save runs first, then the edit
                // rows are read with ToList.
                _dBContext.ProcedureName = StoreProcedure.GetInvItemEditData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.Save();
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInvGLAssets
        /// </summary>
        /// <param name="acctSet"></param>
        /// <returns></returns>
        public string GetInvGLAssets(string acctSet)
        {
            try
            {
                // Returns intGLAsset for the first account set named acctSet, or null when none
                // matches.
                return _dBContext.Repository<tblAccountSet>().Table().Where(t => t.strAcctSet == acctSet).Select(a => a.intGLAsset).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvTaxes
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="isOverridingTaxChecked"></param>
        /// <param name="overridingTaxCode"></param>
        /// <param name="isUseMinTaxValueChecked"></param>
        /// <param name="minTaxAmountValue"></param>
        /// <param name="affectedTaxCodes"></param>
        /// <param name="KenyaItemTaxCode"></param>
        /// <param name="zambiaTaxCode"></param>
        /// <returns></returns>
        public string InsertInvTaxes(string partNumber, bool isOverridingTaxChecked, string overridingTaxCode, bool isUseMinTaxValueChecked,
            decimal minTaxAmountValue, string affectedTaxCodes, string KenyaItemTaxCode, string zambiaTaxCode)
        {
            try
            {
                // The call and Save run inside one TransactionScope, and scope.Complete commits
                // them only when both succeed.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvTaxes;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("IsOverridingTaxChecked", isOverridingTaxChecked);
                    _dBContext.AddParameters("OverridingTaxCode", overridingTaxCode);
                    _dBContext.AddParameters("IsUseMinTaxValueChecked", isUseMinTaxValueChecked);
                    _dBContext.AddParameters("MinTaxAmountValue", minTaxAmountValue);
                    _dBContext.AddParameters("AffectedTaxCodes", affectedTaxCodes);
                    _dBContext.AddParameters("KenyaItemTaxCode", KenyaItemTaxCode);
                    // For a non-empty zambiaTaxCode, only the trimmed text before the first
                    // StringConstants.HypenSymbol is sent. Null or "" becomes DBNull.
                    _dBContext.AddParameters("ZambiaTaxCode", !string.IsNullOrEmpty(zambiaTaxCode) ? zambiaTaxCode.Split(StringConstants.HypenSymbol)[Constants.IntegerZero].Trim() : (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (SqlException)
            {
                // Only SqlException is caught, and whatever its cause it surfaces as an
                // InvalidUserOperationException carrying DupContainerNotAllowed. Any other
                // exception type propagates unchanged.
                throw new InvalidUserOperationException(StringConstants.DupContainerNotAllowed);
            }
        }

        /// <summary>
        /// API for InsertInvContainers
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="description"></param>
        /// <param name="qty"></param>
        /// <param name="isRoundUp"></param>
        /// <returns></returns>
        public string InsertInvContainers(string partNumber, string description, decimal qty, bool isRoundUp)
        {
            try
            {
                // Writes one container row inside its own TransactionScope, completed after Save.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvContainers;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("Qty", qty);
                    _dBContext.AddParameters("IsRoundUp", isRoundUp);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (SqlException)
            {
                // Same mapping as InsertInvTaxes: every SqlException becomes
                // DupContainerNotAllowed.
                throw new InvalidUserOperationException(StringConstants.DupContainerNotAllowed);
            }
        }

        /// <summary>
        /// API for InsertInvEditCotainerData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="ContainerItemEntities"></param>
        public string InsertInvEditCotainerData(string partNumber, ObservableCollection<InvItemContainersEntity> ContainerItemEntities)
        {
            try
            {
                // Deletes and saves the part's tblInvContainer rows, then reinserts the entries
                // one by one through InsertInvContainers.
                _dBContext.Repository<tblInvContainer>().Delete(x => x.strPartNumber == partNumber);
                _dBContext.Save();
                for (int iLoopIndex = 0; iLoopIndex < ContainerItemEntities.Count; iLoopIndex++)
                {
                    // Entries without a PartNumber are skipped. An entry whose Description is
                    // blank stops the loop with InvalidUserOperationException, and rows saved
                    // before it stay written unless an ambient transaction rolls them back.
                    if (!string.IsNullOrEmpty(ContainerItemEntities[iLoopIndex].PartNumber))
                    {
                        if (string.IsNullOrWhiteSpace(ContainerItemEntities[iLoopIndex].Description))
                            throw new InvalidUserOperationException(StringConstants.ContainerSavingLocation);

                        _dBContext.ProcedureName = StoreProcedure.InsertInvContainers;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", partNumber);
                        // The entry's PartNumber is what gets sent as Description, and Quantity is
                        // sent as Qty.
                        _dBContext.AddParameters("Description", ContainerItemEntities[iLoopIndex].PartNumber);
                        _dBContext.AddParameters("Qty", ContainerItemEntities[iLoopIndex].Quantity);
                        // IsRoundUp is false only for the exact text "Down". "Up", null or any
                        // other value gives true.
                        _dBContext.AddParameters("IsRoundUp", (ContainerItemEntities.ElementAt(iLoopIndex).SelectedRoundUp == "Down") ? false : true);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                return Constants.Done;
            }
            catch (SqlException)
            {
                // Each SqlException is reported as DupContainerNotAllowed. Other exceptions,
                // including the blank-description one, are rethrown through the second handler.
                throw new InvalidUserOperationException(StringConstants.DupContainerNotAllowed);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvExtDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="location"></param>
        /// <param name="reorder"></param>
        /// <param name="maxLevel"></param>
        /// <param name="minLevel"></param>
        /// <param name="binLoc"></param>
        /// <param name="acctSet"></param>
        /// <param name="isDefault"></param>
        /// <param name="isActive"></param>
        /// <returns></returns>
        public string InsertInvExtDetails(string partNumber, string location, decimal reorder, decimal maxLevel, decimal minLevel, string binLoc,
            string acctSet, bool isDefault, bool isActive)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.InsertInvExtDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("Location", location);
                _dBContext.AddParameters("Reorder", reorder);
                _dBContext.AddParameters("MaxLevel", maxLevel);
                _dBContext.AddParameters("Minlevel", minLevel);
                // A null binLoc is sent as string.Empty, but a null acctSet is sent as DBNull.
                _dBContext.AddParameters("BinLoc", binLoc ?? string.Empty);
                _dBContext.AddParameters("AcctSet", acctSet ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsDefault", isDefault);
                _dBContext.AddParameters("IsActive", isActive);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for UpdateInvPriceDetails
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="partNumber"></param>
        /// <param name="priceList"></param>
        /// <param name="selling"></param>
        /// <param name="localCost"></param>
        /// <param name="importCost"></param>
        public string UpdateInvPriceDetails(string guid, string partNumber, string priceList, decimal selling, decimal localCost, decimal importCost)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.UpdateInvPriceDetails;
                _dBContext.CreateParameters();
                // The guid is passed as a string under the name GUID, together with the new
                // selling price and both costs, then saved.
                _dBContext.AddParameters("GUID", guid);
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PriceList", priceList);
                _dBContext.AddParameters("Selling", selling);
                _dBContext.AddParameters("LocalCost", localCost);
                _dBContext.AddParameters("ImportCost", importCost);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for GetInvPriceListDetails
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<PricelistDetailsEntity> GetInvPriceListDetails(string partNumber)
        {
            try
            {
                // Save runs before the query. The price list detail rows are then read completely.
                _dBContext.ProcedureName = StoreProcedure.GetInvPriceListDetails;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.Save();
                return _dBContext.ExecWithStoreProcedure<PricelistDetailsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvItemEx
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="lstEx"></param>
        /// <returns></returns>
        public string InsertInvItemEx(string partNumber, ObservableCollection<string> lstEx)
        {
            try
            {
                // Inserts one row per tax code inside a single TransactionScope. If any insert
                // fails, the scope is disposed uncompleted and all of this call's rows roll back.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    foreach (var taxcode in lstEx)
                    {
                        _dBContext.ProcedureName = StoreProcedure.InsertInvItemEx;
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("PartNumber", partNumber);
                        // ToString on a string entry returns the same text. A null entry throws
                        // NullReferenceException here, which also rolls back the scope.
                        _dBContext.AddParameters("TaxName", taxcode.ToString());
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvDescriptionList
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public string DeleteInvDescriptionList(string partNumber)
        {
            try
            {
                // Runs the delete and its Save inside a TransactionScope and completes it only
                // after both.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    _dBContext.ProcedureName = StoreProcedure.DeleteInvDescriptionList;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InsertInvDescriptionList
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="description"></param>
        /// <param name="labelValue"></param>
        /// <param name="descriptionOrder"></param>
        /// <returns></returns>
        public string InsertInvDescriptionList(string partNumber, string description, string labelValue, int descriptionOrder)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    // Inserts one description line inside a TransactionScope, using
                    // ExecuteWithStoreProc with no Save. Only SqlException is caught, and any
                    // exception aborts the scope.
                    _dBContext.ProcedureName = StoreProcedure.InsertInvDescriptionList;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("LabelValue", labelValue);
                    _dBContext.AddParameters("DescriptionOrder", descriptionOrder);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (SqlException ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InsertInvDescriptionAutoComplete
        /// </summary>
        /// <param name="description"></param>
        /// <param name="labelValue"></param>
        /// <returns></returns>
        public string InsertInvDescriptionAutoComplete(string description, string labelValue)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    // Same single-call, scoped shape as InsertInvDescriptionList, with no part
                    // number.
                    _dBContext.ProcedureName = StoreProcedure.InsertInvDescriptionAutoComplete;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Description", description);
                    _dBContext.AddParameters("LabelValue", labelValue);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    scope.Complete();
                    return Constants.Done;
                }
            }
            catch (SqlException ex)
            { throw ex; }
        }

        /// <summary>
        /// API for InsertInvEditUserDescData
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="invUpsellEntities"></param>
        /// <returns></returns>
        public string InsertInvEditUserDescData(string partNumber, ObservableCollection<InvItemDescriptionEntity> invUpsellEntities)
        {
            try
            {
                // Clears the part's description lines through DeleteInvEditUserDescData, using the
                // parameter name "Part", and saves before reinserting.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvEditUserDescData;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Part", partNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Every entry is inserted with no filter, through the same
                // InsertInvDescriptionList procedure. A null LabelValue becomes DBNull, while
                // Description is sent as given.
                for (int iLoopIndex = 0; iLoopIndex < invUpsellEntities.Count; iLoopIndex++)
                {
                    _dBContext.ProcedureName = StoreProcedure.InsertInvDescriptionList;
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumber);
                    _dBContext.AddParameters("Description", invUpsellEntities[iLoopIndex].Description);
                    _dBContext.AddParameters("LabelValue", invUpsellEntities[iLoopIndex].LabelValue ?? (object)DBNull.Value);
                    _dBContext.AddParameters("DescriptionOrder", invUpsellEntities[iLoopIndex].DescriptionOrder);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
                return Constants.Done;
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// API for GetBinInvExtDataByLocName
        /// </summary>
        /// <param name="locationName"></param>
        /// <returns></returns>
        public List<InvExtBinEntity> GetBinInvExtDataByLocName(string locationName)
        {
            // Starts as an empty list, but it is returned only on success, because the catch
            // rethrows.
            var items = new List<InvExtBinEntity>();
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetBinInvExtDataByLocName;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocationName", locationName);
                items = _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                _dBContext.Save();
            }
            catch (Exception ex)
            { throw ex; }
            return items;
        }

        /// <summary>
        /// API for UpdateInvForecastDetails
        /// </summary>
        /// <param name="LoadForecastingGridData"></param>
        /// <returns></returns>
        public int UpdateInvForecastDetails(ObservableCollection<LoadInvForeCastingCustomEntity> LoadForecastingGridData)
        {
            try
            {
                // Adds up the row counts returned by ExecuteWithStoreProc. For example, three
                // selected rows that each update one record return 3.
                int iRecordCount = 0;
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required))
                {
                    foreach (var selectedList in LoadForecastingGridData)
                    {
                        // A row is written only when both SelectAll and IsVisible are true. All
                        // writes share one TransactionScope that is completed after the loop, so a
                        // failure on any row undoes the earlier ones.
                        if (selectedList.SelectAll && selectedList.IsVisible)
                        {
                            _dBContext.ProcedureName = StoreProcedure.UpdatetblinvForecastDetails;
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OrderLeadTime", selectedList.OrderLeadTime);
                            _dBContext.AddParameters("SafetyFactorPer", selectedList.SafetyFactorPer);
                            _dBContext.AddParameters("DaysSalesinStock", selectedList.DaysSalesinStock);
                            _dBContext.AddParameters("PartNumber", selectedList.PartNumber);
                            var iRecords = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            iRecordCount = iRecordCount + iRecords;
                        }
                    }
                    scope.Complete();
                    return iRecordCount;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetInventoryDetailsForAlternateItems
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvEntity> GetInventoryDetailsForAlternateItems(string partNumber, string BarCode, string Unit)
        {
            try
            {
                _dBContext.ProcedureName = StoreProcedure.GetInventoryDetailsForAlternateItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                // A null or empty BarCode or Unit is sent as DBNull instead of "".
                _dBContext.AddParameters("BarCode", !string.IsNullOrEmpty(BarCode) ? BarCode : (object)DBNull.Value);
                _dBContext.AddParameters("Unit", !string.IsNullOrEmpty(Unit) ? Unit : (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for LoadAlternateItems
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public IEnumerable<InvEntity> LoadAlternateItems(string partNumber)
        {
            try
            {
                // Returns the alternate items stored for the part, read completely with ToList.
                _dBContext.ProcedureName = StoreProcedure.LoadAlternateItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for InsertInvAlternateItems
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="partItemNumber"></param>
        /// <param name="qtyToUse"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public string InsertInvAlternateItems(string partNumber, string partItemNumber, decimal qtyToUse, string unit)
        {
            try
            {
                // Adds one alternate item through ExecuteWithStoreProc with no Save.
                // DeleteInvAlternateItems clears the whole set for a part.
                _dBContext.ProcedureName = StoreProcedure.InsertInvAlternateItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("PartItemNumber", partItemNumber);
                _dBContext.AddParameters("QtyToUse", qtyToUse);
                _dBContext.AddParameters("Unit", unit);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for DeleteInvAlternateItems
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public string DeleteInvAlternateItems(string partNumber)
        {
            try
            {
                // Removes every alternate item for the part in one call, with no Save.
                _dBContext.ProcedureName = StoreProcedure.DeleteInvAlternateItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return Constants.Done;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetStockUnitFromINV
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public string GetStockUnitFromINV(string partNumber)
        {
            try
            {
                // Returns the first stock unit string, or null when the procedure returns no row.
                _dBContext.ProcedureName = StoreProcedure.GetStockUnitFromINV;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetAllLocations
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetAllLocations()
        {
            try
            {
                // Returns every strLocName from tblInvLoc in ascending order. The query is
                // deferred, so it runs when the caller enumerates it, outside this try block.
                return _dBContext.Repository<tblInvLoc>().Table().OrderBy(a => a.strLocName).Select(a => a.strLocName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API for GetDimensionProfileFromItems
        /// </summary>
        /// <param name="partNumber"></param>
        /// <returns></returns>
        public string GetDimensionProfileFromItems(string partNumber)
        {
            try
            {
                // Returns the first profile name for the part, or null.
                _dBContext.ProcedureName = StoreProcedure.GetDimensionProfileFromItems;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// API to GetInventorySerialLotTrackingCount
        /// </summary>
        /// <returns></returns>
        public int GetInventorySerialLotTrackingCount(string partNumber)
        {
            try
            {
                // Returns the first count for the part, or 0 when no row comes back.
                _dBContext.ProcedureName = StoreProcedure.GetInventorySerialLotTrackingCount;
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
