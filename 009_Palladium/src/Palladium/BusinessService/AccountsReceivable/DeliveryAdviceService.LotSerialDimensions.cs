/*
 * Builds table-valued parameter rows for lot and serial stock records and for invoice document
 * dimensions, saves preserved dimensions against the delivery advice document, and runs the sales
 * order checks and updates that go with it. Each CreateSqlDataRecords* iterator allocates one
 * SqlDataRecord and overwrites its fields for every entity before yielding it again, so callers
 * must read each row before asking for the next, as the SQL client does when it streams a
 * structured parameter. SaveDimensions ties each dimension profile item to a document line by
 * matching GUIDs against OrderDocDADTData and passes the rows to InvoiceDocDimensionsDataInsert,
 * which sends one structured parameter on SQL Server and one procedure call per row on other
 * providers. CheckForSOOpen stores SOOpen and SOQtyDiff on the helper, and PopulateSOObject later
 * reads them to decide whether remaining quantities are recalculated.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Data;
using System.Transactions;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountsReceivable
{


    public partial class DeliveryAdviceService : BaseService
    {
        /// <summary>
        /// Yields lot rows in a fixed eight-column layout; the ordinal in each Set call below must
        /// stay aligned with the position of its SqlMetaData entry, or values land in the wrong
        /// column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtUpdate(IEnumerable<InvLotExtEntity> invLotExtEntityForUpdate)
        {
            // A single record is created once and reused for every yielded row, so materialising
            // the sequence with ToList would give the same object repeated, holding only the last
            // entity's values.
            var lineRow = new SqlDataRecord(
                   new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                   new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                   new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                   new SqlMetaData("Qty", SqlDbType.Money),
                   new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                   new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                   new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                   new SqlMetaData("BinID", SqlDbType.BigInt)
               );

            foreach (var item in invLotExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, item.PartNumber);
                lineRow.SetSqlString(1, item.LotNumber);
                lineRow.SetSqlString(2, item.LocationName);
                lineRow.SetSqlMoney(3, item.Quantity);
                lineRow.SetSqlBoolean(4, item.IsExpiryDate);
                // A null ExpiryDate is sent as SqlDateTime.Null; any other value goes through
                // Convert.ToDateTime first.
                lineRow.SetSqlDateTime(5, item.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                lineRow.SetSqlDateTime(6, item.UpdatedDate);
                // Convert.ToInt64 turns a null BinId into 0, so the BinID column always gets a
                // number and never SQL NULL.
                lineRow.SetSqlInt64(7, Convert.ToInt64(item.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds exactly the same eight columns, in the same order and with the same conversions,
        /// as CreateSqlDataRecordsForInvLotExtUpdate.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvLotExtInsert(IEnumerable<InvLotExtEntity> invLotExtEntityForInsert)
        {
            var lineRow = new SqlDataRecord(
                 new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                 new SqlMetaData("LotNumber", SqlDbType.NVarChar, 100),
                 new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                 new SqlMetaData("Qty", SqlDbType.Money),
                 new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                 new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                 new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                 new SqlMetaData("BinID", SqlDbType.BigInt)
             );

            foreach (var item in invLotExtEntityForInsert)
            {
                lineRow.SetSqlString(0, item.PartNumber);
                lineRow.SetSqlString(1, item.LotNumber);
                lineRow.SetSqlString(2, item.LocationName);
                lineRow.SetSqlMoney(3, item.Quantity);
                lineRow.SetSqlBoolean(4, item.IsExpiryDate);
                lineRow.SetSqlDateTime(5, item.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                lineRow.SetSqlDateTime(6, item.UpdatedDate);
                lineRow.SetSqlInt64(7, Convert.ToInt64(item.BinId));
                yield return lineRow;
            }
        }


        /// <summary>
        /// Serial rows use ten columns; unlike the lot layout, UpdatedDate is SmallDateTime here,
        /// and Dimension has length -1, which SqlMetaData treats as nvarchar(max).
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtUpdate(IEnumerable<InvSerialExtEntity> invSerialExtEntityForUpdate)
        {
            var lineRow = new SqlDataRecord(
                   new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                   new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                   new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                   new SqlMetaData("Qty", SqlDbType.Money),
                   new SqlMetaData("Status", SqlDbType.Int),
                   new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                   new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                   new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                   new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                   new SqlMetaData("BinID", SqlDbType.BigInt)
               );

            foreach (var item in invSerialExtEntityForUpdate)
            {
                lineRow.SetSqlString(0, item.PartNumber);
                lineRow.SetSqlString(1, item.SerialNumber);
                lineRow.SetSqlString(2, item.LocationName);
                lineRow.SetSqlMoney(3, item.Quantity);
                // Status is written as a 32-bit int, matching the Int column declared for it
                // above.
                lineRow.SetSqlInt32(4, item.Status);
                lineRow.SetSqlString(5, item.DocID);
                lineRow.SetSqlDateTime(6, item.UpdatedDate);
                lineRow.SetSqlBoolean(7, item.IsDimensionExist);
                lineRow.SetSqlString(8, item.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(item.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Same ten-column layout and conversions as CreateSqlDataRecordsForInvSerialExtUpdate,
        /// column for column.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvSerialExtInsert(IEnumerable<InvSerialExtEntity> invSerialExtEntityForInsert)
        {
            var lineRow = new SqlDataRecord(
                    new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                    new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                    new SqlMetaData("LocName", SqlDbType.NVarChar, 10),
                    new SqlMetaData("Qty", SqlDbType.Money),
                    new SqlMetaData("Status", SqlDbType.Int),
                    new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                    new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                    new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                    new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                    new SqlMetaData("BinID", SqlDbType.BigInt)
                );

            foreach (var item in invSerialExtEntityForInsert)
            {
                lineRow.SetSqlString(0, item.PartNumber);
                lineRow.SetSqlString(1, item.SerialNumber);
                lineRow.SetSqlString(2, item.LocationName);
                lineRow.SetSqlMoney(3, item.Quantity);
                lineRow.SetSqlInt32(4, item.Status);
                lineRow.SetSqlString(5, item.DocID);
                lineRow.SetSqlDateTime(6, item.UpdatedDate);
                lineRow.SetSqlBoolean(7, item.IsDimensionExist);
                lineRow.SetSqlString(8, item.Dimension);
                lineRow.SetSqlInt64(9, Convert.ToInt64(item.BinId));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Save Preserved Dimensions
        /// </summary>
        /// <param name="daHelper"></param>
        private void SaveDimensions(DAHelperEntity daHelper)
        {
            try
            {
                List<InvoiceDocDimensionsEntity> invoiceDimensionEntities = new List<InvoiceDocDimensionsEntity>();

                // With a null or empty DimensionsList no procedure is called at all, so whatever
                // dimension rows already exist for the document are left as they are.
                if (daHelper.DimensionsList != null && daHelper.DimensionsList.Count > 0)
                {
                    foreach (var dim in daHelper.DimensionsList)
                    {
                        foreach (var dimItem in dim.ProfileItems)
                        {
                            long doclineNo = 0;
                            // The search runs again for every profile item, but within one dim it
                            // always finds the same line, because it depends only on dim.DocGUID.
                            for (int i = 0; i < daHelper.OrderDocDADTData.Count; i++)
                            {
                                if (dim.DocGUID == daHelper.OrderDocDADTData[i].Dimensionguid)
                                {
                                    doclineNo = i + 1;
                                    break;
                                }
                            }

                            if (doclineNo > 0)
                            {
                                invoiceDimensionEntities.Add(new InvoiceDocDimensionsEntity()
                                {
                                    InvDocID = daHelper.DocNumber,
                                    DocLineNo = Convert.ToInt32(doclineNo),
                                    DimLineNo = dimItem.LineNo,
                                    DimColNo = dimItem.ColNo,
                                    Value = dimItem.Value,
                                    DimColHeading = dimItem.ColHeading,
                                    IsVisible = dimItem.Visible,
                                    IsAllowEditing = dimItem.AllowEditing
                                });
                            }
                        }
                    }
                    // Called once with every collected row and isDeleteRecordFirst set to true; if
                    // every item was dropped, the list is empty and the SQL Server path sends a
                    // null table parameter.
                    InvoiceDocDimensionsDataInsert(invoiceDimensionEntities, true, daHelper.DocNumber);

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Invoice Doc Dimension Data Insert
        /// </summary>
        /// <param name="invoiceDocDimensionsEntityList"></param>
        /// <param name="isDeleteRecordFirst"></param>
        /// <param name="documentNumber"></param>
        private void InvoiceDocDimensionsDataInsert(List<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList, bool isDeleteRecordFirst, string documentNumber)
        {


            try
            {
                // The SQL Server path sends all rows in one call through a table type; other
                // providers get one procedure call per row.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    SqlParameter invoiceDocDimension = new SqlParameter();
                    invoiceDocDimension.ParameterName = "@InvoiceDocDimensionsData";
                    invoiceDocDimension.SqlDbType = SqlDbType.Structured;
                    // An empty list is sent as null instead of an empty iterator, because
                    // SqlClient does not accept a structured parameter whose record sequence has
                    // no rows.
                    invoiceDocDimension.Value = invoiceDocDimensionsEntityList.Count() > 0 ? CreateSqlDataRecords(invoiceDocDimensionsEntityList) : null;
                    invoiceDocDimension.TypeName = "InvoiceDocDimensionsTableType";


                    // The procedure receives the table, the delete-first flag and the document
                    // number in this order, matching the placeholders in the command text.
                    _dBContext.ExecuteWithStoreProcedure("InvoiceDocDimensionsInsert @InvoiceDocDimensionsData, @IsDeleteRecordFirst ,@DocumentNumber",
                       invoiceDocDimension, new SqlParameter("IsDeleteRecordFirst", SqlDbType.Bit) { Value = isDeleteRecordFirst },
                       new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = documentNumber });
                    _dBContext.Save();
                }
                else
                {
                    // On this path isDeleteRecordFirst and documentNumber are never passed, and an
                    // empty list results in no call at all.
                    foreach (var item in invoiceDocDimensionsEntityList)
                    {
                        // The procedure name and parameters are rebuilt on every pass, so no
                        // parameter from one row is carried into the next row's call.
                        _dBContext.ProcedureName = "InvoiceDocDimensionsInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InvDocID", item.InvDocID);
                        _dBContext.AddParameters("DocLineNo", item.DocLineNo);
                        _dBContext.AddParameters("DimLineNo", item.DimLineNo);
                        _dBContext.AddParameters("DimColNo", item.DimColNo);
                        _dBContext.AddParameters("Value", item.Value);
                        _dBContext.AddParameters("DimColHeading", item.DimColHeading);
                        _dBContext.AddParameters("IsVisible", item.IsVisible);
                        _dBContext.AddParameters("IsAllowEditing", item.IsAllowEditing);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // Save runs after each row, so rows that succeeded stay saved even if a
                        // later row throws.
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Create Sql Data Records
        /// </summary>
        /// <param name="invoiceDocDimensionsEntityList"></param>
        /// <returns></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList)
        {
            // Column order here must match the Set ordinals below; Value is declared Money, so
            // each dimension value is sent as a monetary decimal.
            var fileRow = new SqlDataRecord(
                new SqlMetaData("InvDocID", SqlDbType.NVarChar, 100),
                new SqlMetaData("DocLineNo", SqlDbType.Int),
                new SqlMetaData("DimLineNo", SqlDbType.Int),
                new SqlMetaData("DimColNo", SqlDbType.Int),
                new SqlMetaData("Value", SqlDbType.Money),
                new SqlMetaData("DimColHeading", SqlDbType.NVarChar, 200),
                new SqlMetaData("IsVisible", SqlDbType.Bit),
                new SqlMetaData("IsAllowEditing", SqlDbType.Bit)
            );
            foreach (var item in invoiceDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, item.InvDocID);
                fileRow.SetSqlInt32(1, item.DocLineNo);
                fileRow.SetSqlInt32(2, item.DimLineNo);
                fileRow.SetSqlInt32(3, item.DimColNo);
                fileRow.SetSqlMoney(4, item.Value);
                fileRow.SetSqlString(5, item.DimColHeading);
                fileRow.SetSqlBoolean(6, item.IsVisible);
                fileRow.SetSqlBoolean(7, item.IsAllowEditing);
                // Like the stock builders, the same record instance is overwritten and yielded for
                // every entity.
                yield return fileRow;
            }
        }

        /// <summary>
        /// Payment Plan Deposite Insert
        /// </summary>
        /// <param name="daHelper"></param>
        private void PaymentPlanDepositInsert(DAHelperEntity daHelper)
        {
            // Links payment plan deposits to the new document by passing its DocNumber together
            // with the sales order number as the old document id.
            _dBContext.ProcedureName = "PaymentPlanDepositInsert";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("InvDocID", daHelper.DocNumber);
            _dBContext.AddParameters("InvDocIDOld", daHelper.SONumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }



        private void CheckForSOOpen(DAHelperEntity daHelper)
        {
            // Both fields are reset before the query so that values left from an earlier check
            // cannot survive when the procedure returns no rows.
            daHelper.SOOpen = false;
            daHelper.SOQtyDiff = 0;

            // Wrapping the result in an ObservableCollection reads it fully once, so Count and the
            // indexer below work on a materialised list.
            ObservableCollection<CheckSOCustomEntity> checkSo = new ObservableCollection<CheckSOCustomEntity>(CheckForSOOpenData(daHelper));
            if (checkSo.Count > 0)
            {
                // Only the first row counts; the order is treated as open when that row is not
                // Cleared, and its OrderDocIDCount becomes the quantity difference.
                daHelper.SOOpen = !checkSo[0].Cleared;
                daHelper.SOQtyDiff = checkSo[0].OrderDocIDCount;
            }
            // The warning appears whenever SOOpen is false, which includes the case where the
            // procedure returned no rows at all.
            if (!daHelper.SOOpen)
            {
                MessageBox.Show(SystemVariables.SalesOrderRemainingQuantities, SystemVariables.ApplicationProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public IEnumerable<CheckSOCustomEntity> CheckForSOOpenData(DAHelperEntity daHelper)
        {
            try
            {
                _dBContext.ProcedureName = "CheckForSOOpen";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", daHelper.SONumber);
                // Results come back as CheckSOCustomEntity items; the caller reads only the first
                // one.
                return _dBContext.ExecWithStoreProcedure<CheckSOCustomEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void PopulateSOObject(DAHelperEntity daHelper)
        {
            // Since && binds tighter than ||, this reads !IsAdjusting || (SOOpen && SOQtyDiff >
            // 0): an adjusting advice with SOOpen true but SOQtyDiff 0 skips this block, while any
            // advice that is not adjusting always enters it.
            if (!daHelper.IsAdjusting || daHelper.SOOpen && daHelper.SOQtyDiff > 0)
            {
                // The recalc flag is true only when the order is open with a positive difference;
                // an advice that is not adjusting but whose order is closed still updates
                // remaining quantities, with the flag set to false.
                UpdateOderDocDTRemaining(daHelper.DocNumber, daHelper.SOOpen && daHelper.SOQtyDiff > 0);
                GetSoConvertObject(daHelper.SONumber, daHelper);
            }
            // Revision details and the customer transaction update run on every call, whether or
            // not the block above ran.
            RevisionDetails(daHelper);
            UpdateCustTranFindSO(daHelper);
        }

        private void UpdateOderDocDTRemaining(string existingSoNumber, bool isRecalcSOStockRemaining)
        {
            try
            {
                // The sales order number and the recalc flag are the only inputs the procedure
                // receives; no save is called here, unlike in PaymentPlanDepositInsert.
                _dBContext.ProcedureName = "UpdateOderDocDTRemainingForDA";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", existingSoNumber);
                _dBContext.AddParameters("RecalcSOStockRemaining", isRecalcSOStockRemaining);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
