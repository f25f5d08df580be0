/*
 * Turns lists of order-line, project, serial, dimension and parcel entities into streams of
 * SqlDataRecord rows, which is the form ADO.NET accepts for a structured, table-valued parameter.
 * Each CreateSqlDataRecords overload is chosen at compile time by the element type of its list.
 * Each one declares a fixed column schema, then walks its list and writes each entity's fields
 * into that schema by ordinal. All five are iterators, so nothing runs, not even building the
 * schema, until a caller starts enumerating. Each overload also reuses one record object for every
 * row it yields, so callers must consume a row before asking for the next.
 */
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Transactions;

using System.Windows.Forms;


namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region web
        /// <summary>
        /// Yields one row per order-line entity, in list order, across columns 0 to 58. An empty
        /// list yields no rows. A null list throws only when enumeration begins, not at the call,
        /// because the whole body runs lazily.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(IEnumerable<OrderDocDTEntity> OrderDocDTEntityList, int dbVersion = 0)
        {
            // The column order is the contract: each setter index in the loop must point at the
            // column in the same position. A column added or moved has to change in both places,
            // and in any table type that receives these rows. The trailing numbers give each
            // ordinal. Length -1 on PartExtendedDesc is SqlMetaData.Max, an unbounded
            // nvarchar(max). Money columns keep four decimal places, and this covers quantities,
            // weights and the discount percentage as well as prices.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("OrdDocID", System.Data.SqlDbType.NVarChar, 50), //0
                new Microsoft.SqlServer.Server.SqlMetaData("LineNo", System.Data.SqlDbType.Int), //1
                new Microsoft.SqlServer.Server.SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50), //2
                new Microsoft.SqlServer.Server.SqlMetaData("Location", System.Data.SqlDbType.NVarChar, 10), //3
                new Microsoft.SqlServer.Server.SqlMetaData("PartDesc", System.Data.SqlDbType.NVarChar, 500), //4
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", System.Data.SqlDbType.Money), //5
                new Microsoft.SqlServer.Server.SqlMetaData("QtyRemaining", System.Data.SqlDbType.Money), //6
                new Microsoft.SqlServer.Server.SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15), //7
                new Microsoft.SqlServer.Server.SqlMetaData("Type", System.Data.SqlDbType.TinyInt), //8
                new Microsoft.SqlServer.Server.SqlMetaData("PriceEaExc", System.Data.SqlDbType.Money), //9
                new Microsoft.SqlServer.Server.SqlMetaData("LineTotExc", System.Data.SqlDbType.Money), //10
                new Microsoft.SqlServer.Server.SqlMetaData("LineTaxAmt", System.Data.SqlDbType.Money), // 11
                new Microsoft.SqlServer.Server.SqlMetaData("PriceEaInc", System.Data.SqlDbType.Money), //12
                new Microsoft.SqlServer.Server.SqlMetaData("LineTotInc", System.Data.SqlDbType.Money), //13
                new Microsoft.SqlServer.Server.SqlMetaData("TaxCode", System.Data.SqlDbType.NVarChar, 2), //14
                new Microsoft.SqlServer.Server.SqlMetaData("TaxObj", System.Data.SqlDbType.Image), //15
                new Microsoft.SqlServer.Server.SqlMetaData("Currency", System.Data.SqlDbType.NVarChar, 3), //16
                new Microsoft.SqlServer.Server.SqlMetaData("IsForeign", System.Data.SqlDbType.Bit), //17
                new Microsoft.SqlServer.Server.SqlMetaData("PriceEaExcF", System.Data.SqlDbType.Money), //18
                new Microsoft.SqlServer.Server.SqlMetaData("LineTotExcF", System.Data.SqlDbType.Money), //19
                new Microsoft.SqlServer.Server.SqlMetaData("LineTaxAmtF", System.Data.SqlDbType.Money), //20
                new Microsoft.SqlServer.Server.SqlMetaData("EaIncTaxF", System.Data.SqlDbType.Money), //21
                new Microsoft.SqlServer.Server.SqlMetaData("TotIncTaxF", System.Data.SqlDbType.Money), //22
                new Microsoft.SqlServer.Server.SqlMetaData("InvField1", System.Data.SqlDbType.NVarChar, 100), //23
                new Microsoft.SqlServer.Server.SqlMetaData("InvField2", System.Data.SqlDbType.NVarChar, 100), //24
                new Microsoft.SqlServer.Server.SqlMetaData("InvField3", System.Data.SqlDbType.NVarChar, 100), //25
                new Microsoft.SqlServer.Server.SqlMetaData("InvField4", System.Data.SqlDbType.NVarChar, 100), //26
                new Microsoft.SqlServer.Server.SqlMetaData("InvField5", System.Data.SqlDbType.NVarChar, 100), //27
                new Microsoft.SqlServer.Server.SqlMetaData("InvField6", System.Data.SqlDbType.NVarChar, 100), //28
                new Microsoft.SqlServer.Server.SqlMetaData("LineField1", System.Data.SqlDbType.NVarChar, 50), //29
                new Microsoft.SqlServer.Server.SqlMetaData("LineField2", System.Data.SqlDbType.NVarChar, 50), //30
                new Microsoft.SqlServer.Server.SqlMetaData("LineField3", System.Data.SqlDbType.NVarChar, 50), //31
                new Microsoft.SqlServer.Server.SqlMetaData("LineField4", System.Data.SqlDbType.NVarChar, 50), //32
                new Microsoft.SqlServer.Server.SqlMetaData("LineField5", System.Data.SqlDbType.NVarChar, 50), //33
                new Microsoft.SqlServer.Server.SqlMetaData("LineField6", System.Data.SqlDbType.NVarChar, 50), //34
                new Microsoft.SqlServer.Server.SqlMetaData("LineField7", System.Data.SqlDbType.NVarChar, 50), //35
                new Microsoft.SqlServer.Server.SqlMetaData("LineField8", System.Data.SqlDbType.NVarChar, 50), //36
                new Microsoft.SqlServer.Server.SqlMetaData("LineField9", System.Data.SqlDbType.NVarChar, 50), //37
                new Microsoft.SqlServer.Server.SqlMetaData("LineField10", System.Data.SqlDbType.NVarChar, 50), //38
                new Microsoft.SqlServer.Server.SqlMetaData("LineField11", System.Data.SqlDbType.NVarChar, 50), //39
                new Microsoft.SqlServer.Server.SqlMetaData("LineField12", System.Data.SqlDbType.NVarChar, 50), //40
                new Microsoft.SqlServer.Server.SqlMetaData("LineDiscPerc", System.Data.SqlDbType.Money), //41
                new Microsoft.SqlServer.Server.SqlMetaData("LineDiscAmt", System.Data.SqlDbType.Money), //42
                new Microsoft.SqlServer.Server.SqlMetaData("LineDiscAmtF", System.Data.SqlDbType.Money), //43
                new Microsoft.SqlServer.Server.SqlMetaData("DiscountTax", System.Data.SqlDbType.Bit), //44
                new Microsoft.SqlServer.Server.SqlMetaData("StockQty", System.Data.SqlDbType.Money), //45
                new Microsoft.SqlServer.Server.SqlMetaData("StockUnit", System.Data.SqlDbType.NVarChar, 15), //46
                new Microsoft.SqlServer.Server.SqlMetaData("StockQtyRemain", System.Data.SqlDbType.Money), //47
                new Microsoft.SqlServer.Server.SqlMetaData("SalesName", System.Data.SqlDbType.NVarChar, 50), //48
                new Microsoft.SqlServer.Server.SqlMetaData("PartExtendedDesc", System.Data.SqlDbType.NVarChar, -1), //49
                new Microsoft.SqlServer.Server.SqlMetaData("BuyoutCost", System.Data.SqlDbType.Money), //50
                new Microsoft.SqlServer.Server.SqlMetaData("ItemWeight", System.Data.SqlDbType.Money), //51
                new Microsoft.SqlServer.Server.SqlMetaData("VolumetricWeight", System.Data.SqlDbType.Money), //52
                new Microsoft.SqlServer.Server.SqlMetaData("ContainerItem", System.Data.SqlDbType.Bit), //53
                new Microsoft.SqlServer.Server.SqlMetaData("DelCost", System.Data.SqlDbType.Bit), //54
                new Microsoft.SqlServer.Server.SqlMetaData("BillingMethod", System.Data.SqlDbType.Int), //55
                new Microsoft.SqlServer.Server.SqlMetaData("TransactionFieldID", System.Data.SqlDbType.UniqueIdentifier), //56
                new Microsoft.SqlServer.Server.SqlMetaData("ContainerItemGUID", System.Data.SqlDbType.UniqueIdentifier), //57
                new Microsoft.SqlServer.Server.SqlMetaData("OrigDocID", System.Data.SqlDbType.NVarChar, 50));//58
            // The same fileRow instance is overwritten on every pass. A consumer that stores the
            // yielded records, for example with ToList, ends up with many references to one object
            // holding the last entity's values.
            foreach (var record in OrderDocDTEntityList)
            {
                // All 59 columns are set on every pass. This matters because the record is reused:
                // a column left unset here would carry the previous line's value into this row.
                fileRow.SetSqlString(0, record.OrdDocID);
                fileRow.SetSqlInt32(1, record.LineNo);
                fileRow.SetSqlString(2, record.PartNumber);
                fileRow.SetSqlString(3, record.Location);
                fileRow.SetSqlString(4, record.PartDesc);
                // Qty and QtyRemaining go through SqlMoney like the prices, so a quantity of 2.5
                // is sent as money 2.5000.
                fileRow.SetSqlMoney(5, record.Qty);
                fileRow.SetSqlMoney(6, record.QtyRemaining);
                fileRow.SetSqlString(7, record.Unit);
                // A TinyInt column holds only 0 to 255, so Type is passed as a SqlByte.
                fileRow.SetSqlByte(8, record.Type);
                fileRow.SetSqlMoney(9, record.PriceEaExc);
                fileRow.SetSqlMoney(10, record.LineTotExc);
                fileRow.SetSqlMoney(11, record.LineTaxAmt);
                fileRow.SetSqlMoney(12, record.PriceEaInc);
                fileRow.SetSqlMoney(13, record.LineTotInc);
                fileRow.SetSqlString(14, record.TaxCode);
                // TaxObj is sent as raw binary into the Image column through SqlBinary.
                fileRow.SetSqlBinary(15, record.TaxObj);
                fileRow.SetSqlString(16, record.Currency);
                fileRow.SetSqlBoolean(17, record.IsForeign);
                fileRow.SetSqlMoney(18, record.PriceEaExcF);
                fileRow.SetSqlMoney(19, record.LineTotExcF);
                fileRow.SetSqlMoney(20, record.LineTaxAmtF);
                fileRow.SetSqlMoney(21, record.EaIncTaxF);
                fileRow.SetSqlMoney(22, record.TotIncTaxF);
                fileRow.SetSqlString(23, record.InvField1);
                fileRow.SetSqlString(24, record.InvField2);
                fileRow.SetSqlString(25, record.InvField3);
                fileRow.SetSqlString(26, record.InvField4);
                fileRow.SetSqlString(27, record.InvField5);
                fileRow.SetSqlString(28, record.InvField6);
                fileRow.SetSqlString(29, record.LineField1);
                fileRow.SetSqlString(30, record.LineField2);
                fileRow.SetSqlString(31, record.LineField3);
                fileRow.SetSqlString(32, record.LineField4);
                fileRow.SetSqlString(33, record.LineField5);
                fileRow.SetSqlString(34, record.LineField6);
                fileRow.SetSqlString(35, record.LineField7);
                fileRow.SetSqlString(36, record.LineField8);
                fileRow.SetSqlString(37, record.LineField9);
                fileRow.SetSqlString(38, record.LineField10);
                fileRow.SetSqlString(39, record.LineField11);
                fileRow.SetSqlString(40, record.LineField12);
                fileRow.SetSqlMoney(41, record.LineDiscPerc);
                fileRow.SetSqlMoney(42, record.LineDiscAmt);
                fileRow.SetSqlMoney(43, record.LineDiscAmtF);
                fileRow.SetSqlBoolean(44, record.DiscountTax);
                fileRow.SetSqlMoney(45, record.StockQty);
                fileRow.SetSqlString(46, record.StockUnit);
                fileRow.SetSqlMoney(47, record.StockQtyRemain);
                fileRow.SetSqlString(48, record.SalesName);
                fileRow.SetSqlString(49, record.PartExtendedDesc);
                fileRow.SetSqlMoney(50, record.BuyoutCost);
                fileRow.SetSqlMoney(51, record.ItemWeight);
                fileRow.SetSqlMoney(52, record.VolumetricWeight);
                fileRow.SetSqlBoolean(53, record.ContainerItem);
                fileRow.SetSqlBoolean(54, record.DelCost);
                fileRow.SetSqlInt32(55, record.BillingMethod);
                // Column 56 is named TransactionFieldID in the schema but is filled from
                // TransactionFieldGUID. Only the ordinal links the two.
                fileRow.SetSqlGuid(56, record.TransactionFieldGUID);
                // ContainerItemGUID is nullable. A missing value is written as SqlGuid.Null, a
                // database NULL, and .Value is read only when HasValue is true, because reading it
                // on an empty nullable would throw.
                fileRow.SetSqlGuid(57, record.ContainerItemGUID.HasValue ? (System.Data.SqlTypes.SqlGuid)record.ContainerItemGUID.Value : System.Data.SqlTypes.SqlGuid.Null);
                fileRow.SetSqlString(58, record.OrigDocID);
                // Execution pauses here until the consumer asks for the next row. Only then is
                // this same record overwritten with the next entity's values.
                yield return fileRow;
            }

        }
        /// <summary>
        /// Project rows have three columns per entity: the document id, the line number and the
        /// project number. The lazy, single-record pattern is the same as in the order-line
        /// overload.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvOrderDocDTPrjEntity> orderDocDTPrjList)
        {
            // The id column here is named InvOrdDocID rather than OrdDocID. Its width is 50, like
            // the other order ids.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("InvOrdDocID", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("ProjNumber", System.Data.SqlDbType.NVarChar, 50)
                );
            foreach (var record in orderDocDTPrjList)
            {
                fileRow.SetSqlString(0, record.InvOrdDocID);
                fileRow.SetSqlInt32(1, record.LineNo);
                // The three setters cover every column, so no value from the previous entity
                // survives into the next row.
                fileRow.SetSqlString(2, record.ProjNumber);
                yield return fileRow;
            }
        }
        /// <summary>
        /// Serial rows have eight columns per entity: the document id and line it belongs to, the
        /// serial number, quantity and unit, an expiry flag, an expiry date and SerialLotType as an
        /// int.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(IEnumerable<OrderDocDTSerialEntity> orderDocDTSerialEntityList)
        {
            // SerialNumber allows 100 characters, twice the id width. ExpiryDate is declared
            // SmallDateTime rather than DateTime.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("OrdDocID", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("Qty", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15),
                new Microsoft.SqlServer.Server.SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                new Microsoft.SqlServer.Server.SqlMetaData("SerialLotType", System.Data.SqlDbType.Int));
            foreach (var record in orderDocDTSerialEntityList)
            {
                fileRow.SetSqlString(0, record.OrdDocID);
                fileRow.SetSqlInt32(1, record.LineNo);
                fileRow.SetSqlString(2, record.SerialNumber);
                fileRow.SetSqlMoney(3, record.Qty);
                fileRow.SetSqlString(4, record.Unit);
                // IsExpiryDate is sent exactly as stored, whether or not ExpiryDate has a value.
                // The two columns are set independently.
                fileRow.SetSqlBoolean(5, record.IsExpiryDate);
                // A null ExpiryDate becomes SqlDateTime.Null, and anything else goes through
                // Convert.ToDateTime. SmallDateTime keeps only minute precision and has a narrower
                // range than DateTime, so any seconds in an expiry date are not kept.
                fileRow.SetSqlDateTime(6, record.ExpiryDate == null ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(record.ExpiryDate));
                fileRow.SetSqlInt32(7, record.SerialLotType);
               yield return fileRow;
            }
        }
        /// <summary>
        /// Dimension rows carry one money value per entity. Each value is placed by DocLineNo,
        /// DimLineNo and DimColNo, with a column heading and the visible and editable flags.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(IEnumerable<InvoiceDocDimensionsEntity> invoiceDocDimensionsEntityList)
        {
            // InvDocID is declared 100 characters wide, twice the 50 used for the document id in
            // the other overloads.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("InvDocID", System.Data.SqlDbType.NVarChar, 100),
                new Microsoft.SqlServer.Server.SqlMetaData("DocLineNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("DimLineNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("DimColNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("Value", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("DimColHeading", System.Data.SqlDbType.NVarChar, 200),
                new Microsoft.SqlServer.Server.SqlMetaData("IsVisible", System.Data.SqlDbType.Bit),
                new Microsoft.SqlServer.Server.SqlMetaData("IsAllowEditing", System.Data.SqlDbType.Bit));
            // The loop sets all eight columns on every pass, so the reused record never leaks a
            // previous dimension value into the next row.
            foreach (var record in invoiceDocDimensionsEntityList)
            {
                fileRow.SetSqlString(0, record.InvDocID);
                fileRow.SetSqlInt32(1, record.DocLineNo);
                fileRow.SetSqlInt32(2, record.DimLineNo);
                fileRow.SetSqlInt32(3, record.DimColNo);
                // Value is money, so a dimension such as 1.23456 is sent with four decimal places,
                // as 1.2346.
                fileRow.SetSqlMoney(4, record.Value);
                fileRow.SetSqlString(5, record.DimColHeading);
                fileRow.SetSqlBoolean(6, record.IsVisible);
                fileRow.SetSqlBoolean(7, record.IsAllowEditing);
                yield return fileRow;
            }
        }
        /// <summary>
        /// Parcel rows take the document id from docNumber, not from the entities, and the list
        /// must be a List rather than any IEnumerable. One call therefore covers the parcels of
        /// exactly one document.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecords(string docNumber, List<InvoiceDocParcelsEntity> ParcelDataList)
        {
            // The first column is named OrdDocID even though its value comes from the docNumber
            // argument.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                new Microsoft.SqlServer.Server.SqlMetaData("OrdDocID", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("ParcelType", System.Data.SqlDbType.NVarChar, 50),
                new Microsoft.SqlServer.Server.SqlMetaData("Mass", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Height", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Length", System.Data.SqlDbType.Money),
                new Microsoft.SqlServer.Server.SqlMetaData("Width", System.Data.SqlDbType.Money));
            foreach (var record in ParcelDataList)
            {
                // docNumber repeats on every row. For example, three parcels passed with one
                // number yield three rows with the same column 0, each with its own LineNo,
                // ParcelType, mass and sizes.
                fileRow.SetSqlString(0, docNumber);
                fileRow.SetSqlInt32(1, record.LineNo);
                fileRow.SetSqlString(2, record.ParcelType);
                // Mass, Height, Length and Width are all money columns, so each keeps four decimal
                // places.
                fileRow.SetSqlMoney(3, record.Mass);
                fileRow.SetSqlMoney(4, record.Height);
                fileRow.SetSqlMoney(5, record.Length);
                fileRow.SetSqlMoney(6, record.Width);
                // The yielded record is the same object for every parcel, so each row must be read
                // before the next MoveNext overwrites it.
                yield return fileRow;
            }
        }
        #endregion

    }
}
