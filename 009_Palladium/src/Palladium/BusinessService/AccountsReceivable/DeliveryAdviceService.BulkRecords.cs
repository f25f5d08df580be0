/*
 * Turns lists of entities into streams of SqlDataRecord rows, the form SqlClient accepts for a
 * table-valued parameter: document detail lines, per-line bin quantities, and three shapes of
 * serial or lot tracking rows. Each iterator fixes a column schema with SqlMetaData, builds one
 * record, and for each input entity overwrites that record's fields by ordinal and yields the same
 * instance again. No code runs until the sequence is enumerated, so the source list is read at
 * send time, not at call time. Column order, SQL types and lengths must match the table type the
 * server expects.
 */
using System;
using System.Collections.Generic;
using Palladium.Model;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System.Transactions;
using System.Data;
using System.Data.Entity;
using Microsoft.SqlServer.Server;
using System.Data.SqlTypes;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class DeliveryAdviceService : BaseService
    {
       

        #region SQL Table Data for Bulk Insert

        /// <summary>
        /// Yields one five-column row per bin entry. Because this is an iterator, a null list
        /// raises NullReferenceException only on the first MoveNext, and an empty list yields no
        /// rows at all.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvDocDTBin(List<InvDocDTBinEntity> invDocDTBinEntitys)
        {
            // A single record is reused for every row. A consumer must read each yielded row
            // before advancing. Buffering the sequence, for example with ToList, would give N
            // references to one record that all hold the last entity's values.
            var fileRow = new SqlDataRecord(new SqlMetaData("DocId", SqlDbType.NVarChar, 50),
               new SqlMetaData("LineNo", SqlDbType.Int),
               new SqlMetaData("BinID", SqlDbType.BigInt),
               new SqlMetaData("Qty", SqlDbType.Money),
               new SqlMetaData("IsPickingBin", SqlDbType.Bit)
               );

            foreach (InvDocDTBinEntity listItem in invDocDTBinEntitys)
            {
                // Set values for the record.
                fileRow.SetSqlString(0, listItem.DocId);
                // Each ordinal passed to a setter is the position of the column in the metadata
                // above. Inserting a column means renumbering every later setter.
                fileRow.SetSqlInt32(1, listItem.LineNo);
                fileRow.SetInt64(2, listItem.BinId);
                // The money type keeps four decimal places, so a quantity such as 1.23456 reaches
                // the server as 1.2346.
                fileRow.SetSqlMoney(3, listItem.Qty);
                fileRow.SetSqlBoolean(4, listItem.PickingBin);
                // The yielded object is the same record on every pass, and the next iteration
                // overwrites it.
                yield return fileRow;
            }
        }



        /// <summary>
        /// Builds the 64-column detail-line rows, ordinals 0 to 63. The setters below must stay in
        /// exactly the order of this metadata list. A setter whose ordinal points at a column of
        /// another type throws when it runs.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDADTData(List<InsertDADTCustomEntity> insertDADTCustomEntityList)
        {

            // LineNo (ordinal 1) and LineNumber (ordinal 58) are separate columns, filled from two
            // separate entity properties.
            var fileRow = new SqlDataRecord(new SqlMetaData("OrdDADocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("QtyRemaining", SqlDbType.Money),
                new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                new SqlMetaData("StockQty", SqlDbType.Money),
                new SqlMetaData("StockQtyRemain", SqlDbType.Money),
                new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
                new SqlMetaData("Type", SqlDbType.SmallInt),
                new SqlMetaData("PriceEaExc", SqlDbType.Money),
                new SqlMetaData("LineTotExc", SqlDbType.Money),
                new SqlMetaData("LineTaxAmt", SqlDbType.Money),
                new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                new SqlMetaData("PriceEaInc", SqlDbType.Money),
                new SqlMetaData("LineTotInc", SqlDbType.Money),
                new SqlMetaData("TaxObj", SqlDbType.Image),
                new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("PriceEaExcF", SqlDbType.Money),
                new SqlMetaData("LineTotExcF", SqlDbType.Money),
                new SqlMetaData("LineTaxAmtF", SqlDbType.Money),
                new SqlMetaData("EaIncTaxF", SqlDbType.Money),
                new SqlMetaData("TotIncTaxF", SqlDbType.Money),
                new SqlMetaData("InvField1", SqlDbType.NVarChar, 200),
                new SqlMetaData("InvField2", SqlDbType.NVarChar, 200),
                new SqlMetaData("InvField3", SqlDbType.NVarChar, 200),
                new SqlMetaData("InvField4", SqlDbType.NVarChar, 200),
                new SqlMetaData("InvField5", SqlDbType.NVarChar, 200),
                new SqlMetaData("InvField6", SqlDbType.NVarChar, 200),
                new SqlMetaData("LineField1", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField2", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField3", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField4", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField5", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField6", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField7", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField8", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField9", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField10", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField11", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineField12", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineDiscPerc", SqlDbType.Money),
                new SqlMetaData("LineDiscAmt", SqlDbType.Money),
                new SqlMetaData("LineDiscAmtF", SqlDbType.Money),
                new SqlMetaData("DiscountTax", SqlDbType.Bit),
                new SqlMetaData("COGS", SqlDbType.Money),
                new SqlMetaData("SalesName", SqlDbType.NVarChar,50),

                new SqlMetaData("ItemWeight", SqlDbType.Money),
                new SqlMetaData("VolumetricWeight", SqlDbType.Money),
                new SqlMetaData("ContainerItem", SqlDbType.Bit),
                new SqlMetaData("DelCost", SqlDbType.Bit),
                new SqlMetaData("BillingMethod", SqlDbType.Int),
                new SqlMetaData("BuyoutCost", SqlDbType.Money),
                new SqlMetaData("TransactionFieldID", SqlDbType.UniqueIdentifier),
                new SqlMetaData("PartExtendedDesc", SqlDbType.NVarChar, -1),
                        new SqlMetaData("LineNumber", SqlDbType.Int),
                        new SqlMetaData("ProjNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("ContainerItemID", SqlDbType.UniqueIdentifier),
                new SqlMetaData("BitFromGRV", SqlDbType.Bit),
				new SqlMetaData("StrGRVDocNum", SqlDbType.NVarChar, 200),
                new SqlMetaData("IntGRVLineNo", SqlDbType.Int)
				);
            

            // Input lines are emitted in list order, one row each. None is filtered or merged, so
            // duplicate lines reach the server as duplicate rows.
            foreach (InsertDADTCustomEntity insertDADTCustomEntity in insertDADTCustomEntityList)
            {
                // Set values for the record.
                fileRow.SetSqlString(0, insertDADTCustomEntity.OrdDADocID);
                fileRow.SetSqlInt32(1, insertDADTCustomEntity.LineNo);
                fileRow.SetSqlString(2, insertDADTCustomEntity.PartNumber);
                fileRow.SetSqlString(3, insertDADTCustomEntity.Location);
                fileRow.SetSqlString(4, insertDADTCustomEntity.PartDesc);
                fileRow.SetSqlMoney(5, insertDADTCustomEntity.Qty);
                fileRow.SetSqlMoney(6, insertDADTCustomEntity.QtyRemain);
                fileRow.SetSqlString(7, insertDADTCustomEntity.Unit);
                fileRow.SetSqlMoney(8, insertDADTCustomEntity.StockQty);
                fileRow.SetSqlMoney(9, insertDADTCustomEntity.StockQtyRemain);
                fileRow.SetSqlString(10, insertDADTCustomEntity.StockUnit);
                // The cast narrows Type to the smallint column. In an unchecked context a value
                // outside −32768..32767 wraps silently; for example, 70000 becomes 4464.
                fileRow.SetSqlInt16(11, (short)insertDADTCustomEntity.Type);
                fileRow.SetSqlMoney(12, insertDADTCustomEntity.PriceEaExc);
                fileRow.SetSqlMoney(13, insertDADTCustomEntity.LineTotExc);
                fileRow.SetSqlMoney(14, insertDADTCustomEntity.LineTaxAmt);
                fileRow.SetSqlString(15, insertDADTCustomEntity.TaxCode);
                fileRow.SetSqlMoney(16, insertDADTCustomEntity.PriceEaInc);
                fileRow.SetSqlMoney(17, insertDADTCustomEntity.LineTotInc);
                // TaxObj goes into the image column as raw bytes through SqlBinary, and a null
                // array is sent as NULL.
                fileRow.SetSqlBinary(18, insertDADTCustomEntity.TaxObj);
                fileRow.SetSqlString(19, insertDADTCustomEntity.Currency);
                fileRow.SetSqlBoolean(20, insertDADTCustomEntity.IsForeign);
                fileRow.SetSqlMoney(21, insertDADTCustomEntity.PriceEaExcF);
                fileRow.SetSqlMoney(22, insertDADTCustomEntity.LineTotExcF);
                fileRow.SetSqlMoney(23, insertDADTCustomEntity.LineTaxAmtF);
                fileRow.SetSqlMoney(24, insertDADTCustomEntity.EaIncTaxF);
                fileRow.SetSqlMoney(25, insertDADTCustomEntity.TotIncTaxF);
                fileRow.SetSqlString(26, insertDADTCustomEntity.InvField1);
                fileRow.SetSqlString(27, insertDADTCustomEntity.InvField2);
                fileRow.SetSqlString(28, insertDADTCustomEntity.InvField3);
                fileRow.SetSqlString(29, insertDADTCustomEntity.InvField4);
                fileRow.SetSqlString(30, insertDADTCustomEntity.InvField5);
                fileRow.SetSqlString(31, insertDADTCustomEntity.InvField6);
                fileRow.SetSqlString(32, insertDADTCustomEntity.LineField1);
                fileRow.SetSqlString(33, insertDADTCustomEntity.LineField2);
                fileRow.SetSqlString(34, insertDADTCustomEntity.LineField3);
                fileRow.SetSqlString(35, insertDADTCustomEntity.LineField4);
                fileRow.SetSqlString(36, insertDADTCustomEntity.LineField5);
                fileRow.SetSqlString(37, insertDADTCustomEntity.LineField6);
                fileRow.SetSqlString(38, insertDADTCustomEntity.LineField7);
                fileRow.SetSqlString(39, insertDADTCustomEntity.LineField8);
                fileRow.SetSqlString(40, insertDADTCustomEntity.LineField9);
                fileRow.SetSqlString(41, insertDADTCustomEntity.LineField10);
                fileRow.SetSqlString(42, insertDADTCustomEntity.LineField11);
                fileRow.SetSqlString(43, insertDADTCustomEntity.LineField12);
                fileRow.SetSqlMoney(44, insertDADTCustomEntity.LineDiscPerc);
                fileRow.SetSqlMoney(45, insertDADTCustomEntity.LineDiscAmt);
                fileRow.SetSqlMoney(46, insertDADTCustomEntity.LineDiscAmtF);
                fileRow.SetSqlBoolean(47, insertDADTCustomEntity.IsDiscountTax);
                fileRow.SetSqlMoney(48, insertDADTCustomEntity.COGS);
                fileRow.SetSqlString(49, insertDADTCustomEntity.SalesName);
                fileRow.SetSqlMoney(50, insertDADTCustomEntity.ItemWeight);
                fileRow.SetSqlMoney(51, insertDADTCustomEntity.VolumetricWeight);
                fileRow.SetSqlBoolean(52, insertDADTCustomEntity.IsContainerItem);
                fileRow.SetSqlBoolean(53, insertDADTCustomEntity.IsDelCost);
                fileRow.SetSqlInt32(54, insertDADTCustomEntity.BillingMethod);
                fileRow.SetSqlMoney(55, insertDADTCustomEntity.BuyoutCost);
                // TransactionFieldID is copied from the entity. ContainerItemID below ignores the
                // entity, and every row gets the same constant there.
                fileRow.SetSqlGuid(56, insertDADTCustomEntity.TransactionFieldID);
                fileRow.SetSqlString(57, insertDADTCustomEntity.PartExtendedDescription);
                fileRow.SetSqlInt32(58, insertDADTCustomEntity.LineNumber);
                fileRow.SetSqlString(59, insertDADTCustomEntity.ProjNumber);
                fileRow.SetSqlGuid(60, Guid.Empty);//Need to Add Mapping Should Not Save Any Value

                // BitFromGRV, StrGRVDocNum and IntGRVLineNo fill the last three columns, 61 to 63,
                // in the same order as their metadata.
                fileRow.SetSqlBoolean(61, insertDADTCustomEntity.BitFromGRV);
				fileRow.SetSqlString(62, insertDADTCustomEntity.StrGRVDocNum);
                fileRow.SetSqlInt32(63, insertDADTCustomEntity.IntGRVLineNo);

                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds 19-column serial or lot tracking rows, ordinals 0 to 18. This schema uses wider
        /// DocID and PartNumber columns than the detail-line set, so its metadata cannot be shared
        /// with the other methods.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNoTracking(List<SerialNoTrackingCustomEntity> serialNoTrackingCustomEntityList)
        {
            var fileRow = new SqlDataRecord(new SqlMetaData("DocID", SqlDbType.NVarChar, 100),
                new SqlMetaData("LineNumber", SqlDbType.Int),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                new SqlMetaData("UpdatedDate", SqlDbType.DateTime),
                new SqlMetaData("Type", SqlDbType.Int),
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("Location", SqlDbType.NVarChar, 20),
                new SqlMetaData("Status", SqlDbType.Int),
                new SqlMetaData("Quantity", SqlDbType.Money),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 200),
                new SqlMetaData("IsExpiryDateExists", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.DateTime),
                 new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                 new SqlMetaData("SerialLotType", SqlDbType.Int),
                 new SqlMetaData("IsDimensionExists", SqlDbType.Bit),
                 new SqlMetaData("Dimension", SqlDbType.NVarChar, -1),
                    new SqlMetaData("SerialLotQty", SqlDbType.Decimal, 18, 4),
                new SqlMetaData("LastDocLen", SqlDbType.Bit), //SerialLot all Documents Update
                new SqlMetaData("BinID", SqlDbType.BigInt)  // Serial Location Enhancement
            );

            // Every entity yields one row, with no quantity filter. Compare the BOM serial
            // builder, which drops zero-quantity rows.
            foreach (SerialNoTrackingCustomEntity serialNoTrackingCustomEntity in serialNoTrackingCustomEntityList)
            {
                // Set values for the record.
                fileRow.SetSqlString(0, serialNoTrackingCustomEntity.DocID);
                fileRow.SetSqlInt32(1, serialNoTrackingCustomEntity.LineNumber);
                fileRow.SetSqlString(2, serialNoTrackingCustomEntity.UserName);
                // UpdatedDate converts implicitly to SqlDateTime, which only accepts dates from
                // 1753 onward. An unset DateTime (0001-01-01) therefore throws SqlTypeException
                // while the sequence is being enumerated.
                fileRow.SetSqlDateTime(3, serialNoTrackingCustomEntity.UpdatedDate);
                fileRow.SetSqlInt32(4, serialNoTrackingCustomEntity.Type);
                fileRow.SetSqlString(5, serialNoTrackingCustomEntity.PartNumber);
                fileRow.SetSqlString(6, serialNoTrackingCustomEntity.Location);
                fileRow.SetSqlInt32(7, serialNoTrackingCustomEntity.Status);
                fileRow.SetSqlMoney(8, serialNoTrackingCustomEntity.Quantity);
                fileRow.SetSqlString(9, serialNoTrackingCustomEntity.SerialNumber);
                fileRow.SetSqlBoolean(10, serialNoTrackingCustomEntity.IsExpiryDateExists);
                // A missing expiry date is sent explicitly as NULL. A set date goes through the
                // same 1753-or-later SqlDateTime conversion as UpdatedDate.
                fileRow.SetSqlDateTime(11, serialNoTrackingCustomEntity.ExpiryDate == null ? SqlDateTime.Null : serialNoTrackingCustomEntity.ExpiryDate.Value);
                fileRow.SetSqlString(12, serialNoTrackingCustomEntity.Unit);
                fileRow.SetSqlInt32(13, serialNoTrackingCustomEntity.SerialLotType);
                fileRow.SetSqlBoolean(14, serialNoTrackingCustomEntity.IsDimensionExists);
                // Dimension is the only text column here that is coalesced, so a null dimension is
                // stored as an empty nvarchar(max) value, while null strings in other columns
                // become NULL.
                fileRow.SetSqlString(15, serialNoTrackingCustomEntity.Dimension != null ? serialNoTrackingCustomEntity.Dimension : string.Empty);
                // SerialLotQty travels as decimal(18,4) rather than money, unlike Quantity at
                // ordinal 8.
                fileRow.SetSqlDecimal(16, serialNoTrackingCustomEntity.SerialLotQty);
                fileRow.SetSqlBoolean(17, serialNoTrackingCustomEntity.LastDocLen);
                // BinId is written straight to the bigint column with no null handling, unlike the
                // Convert.ToInt64 used by the builders below.
                fileRow.SetSqlInt64(18, serialNoTrackingCustomEntity.BinId);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds ten-column BOM serial rows from any enumerable. That enumerable is walked only
        /// once, while SqlClient streams the parameter.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDADTBOMSerial(IEnumerable<OrderDocDADTBOMSerialEntity> orderDocDADTBOMSerialEntityList)
        {
            var fileRow = new SqlDataRecord(new SqlMetaData("OrdDocDAID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("MainLineNo", SqlDbType.Int),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("Qty", SqlDbType.Money),
                 new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                 new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("SerialLotType", SqlDbType.Int),
                    new SqlMetaData("BinID", SqlDbType.BigInt)
                ); // Serial Location Enhancement

            // Rows are yielded only for entries with a nonzero quantity. Negative quantities still
            // pass. For example, entries with Qty 1, 0 and 2 produce two rows.
            foreach (var item in orderDocDADTBOMSerialEntityList)
            {
                if (item.Qty != 0)
                {
                    // Set values for the record.
                    fileRow.SetSqlString(0, item.OrdDocDAID);
                    fileRow.SetSqlInt32(1, item.LineNo);
                    fileRow.SetSqlInt32(2, item.MainLineNo);
                    fileRow.SetSqlString(3, item.SerialNumber);
                    fileRow.SetSqlMoney(4, item.Qty);
                    fileRow.SetSqlString(5, item.Unit);
                    fileRow.SetSqlBoolean(6, item.IsExpiryDate);
                    // The column is smalldatetime, which only holds dates from 1900 through 2079
                    // to the minute. A null ExpiryDate is sent as NULL instead of being converted.
                    fileRow.SetSqlDateTime(7, item.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                    fileRow.SetSqlInt32(8, item.SerialLotType);
                    // Convert.ToInt64 maps a null BinID to 0, so a missing bin arrives as bin 0
                    // rather than NULL.
                    fileRow.SetSqlInt64(9, Convert.ToInt64(item.BinID));
                    yield return fileRow;
                }
            }
        }

        /// <summary>
        /// Builds 16-column serial number history rows. Several columns get fixed values instead of
        /// entity data: SerialLotQty is always NULL, IsDimensionExist is always false and
        /// DimensionDate is always NULL.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(IEnumerable<SerialNumberTrackingEntity> serialNumberTrackingEntity)
        {
            // This record is named lineRow but follows the same single-instance reuse rule as the
            // other builders. Each yielded row must be consumed before the next one is requested.
            var lineRow = new SqlDataRecord(new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                new SqlMetaData("SerialLotType", SqlDbType.TinyInt),
                new SqlMetaData("SerialLotQty", SqlDbType.Money),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 50),
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("Qty", SqlDbType.Money),
                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                new SqlMetaData("Status", SqlDbType.TinyInt),
                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                new SqlMetaData("IsDimensionExist", SqlDbType.Bit),
                new SqlMetaData("DimensionDate", SqlDbType.SmallDateTime),
                new SqlMetaData("UpdatedDate", SqlDbType.SmallDateTime),
                new SqlMetaData ("BinID", SqlDbType.BigInt));
                // Serial Location Enhancement
            foreach (SerialNumberTrackingEntity item in serialNumberTrackingEntity)
            {
                // Set values for the record.
                lineRow.SetSqlString(0, item.PartNumber);
                // Serial numbers longer than the 100-character column width are not trimmed by
                // this code.
                lineRow.SetSqlString(1, item.SerialNumber);
                lineRow.SetSqlString(2, item.UserName);
                // Type is narrowed to tinyint, so only 0 to 255 survive intact. In an unchecked
                // context 256 wraps to 0.
                lineRow.SetSqlByte(3, (Byte)item.Type);
                // SerialLotQty is deliberately sent as NULL for every row. The entity's Qty fills
                // the separate Qty column at ordinal 7.
                lineRow.SetSqlMoney(4, SqlMoney.Null);
                lineRow.SetSqlString(5, item.DocID);
                lineRow.SetSqlInt32(6, item.LineNo);
                lineRow.SetSqlMoney(7, item.Qty);
                lineRow.SetSqlString(8, item.Location);
                // Status gets the same byte narrowing as Type, so it also depends on values
                // staying within 0 to 255.
                lineRow.SetSqlByte(9, (byte)item.Status);
                // The Isexpired property fills the IsExpiryDate flag column.
                lineRow.SetSqlBoolean(10, item.Isexpired);
                // ExpiryDate targets smalldatetime, so a present value must fall within 1900 to
                // 2079, and null becomes NULL.
                lineRow.SetSqlDateTime(11, item.ExpiryDate == null ? SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                // The dimension flag and its date are fixed to false and NULL for every row,
                // whatever the entity holds.
                lineRow.SetSqlBoolean(12, false);
                lineRow.SetSqlDateTime(13, SqlDateTime.Null);
                // UpdatedDate is not null-checked, and it lands in a smalldatetime column, so it
                // must also fall within that type's range.
                lineRow.SetSqlDateTime(14, item.UpdatedDate);
                // As in the BOM builder, a null BinId converts to 0 rather than NULL before it
                // reaches the bigint column.
                lineRow.SetSqlInt64(15, Convert.ToInt64(item.BinId));
                // This yields the shared record, already overwritten with the current entity's
                // values.
                yield return lineRow;

            }
        }

        #endregion

    }
}
