/*
 * Builds data for point-of-sale invoice work: one method reads the still-open lines of an existing
 * sales order from the repository into an SOConvert object, and three static iterators turn
 * payment splits, invoice detail lines and a tax summary into SqlDataRecord sequences, the shape
 * ADO.NET accepts for a table-valued parameter. Each iterator declares its column layout once with
 * SqlMetaData and then fills the columns by ordinal, so the index passed to every setter must
 * match the position of its metadata entry. The iterators are lazy and reuse a single record
 * object, overwriting its values before each yield, so a consumer must read each row before
 * advancing and must not keep references to earlier rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using System.Data.Entity;
using Palladium.Common;
using Palladium.CustomControls;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Selects the detail lines whose document ID equals existingSoNumber and whose remaining
        /// quantity is not zero, so a line ordered as 5 with 0 remaining is dropped while one with
        /// 2 remaining is kept. An unknown order number gives an empty list rather than null. Only
        /// SoLinesList is filled on the returned object.
        /// </summary>
        public SOConvert GetSoConvertObject(string existingSoNumber)
        {
            try
            {
                SOConvert soConvertObj = new SOConvert();

                // Each matching row is projected into an SOLinesEntity carrying the original and
                // remaining quantities for both sale and stock units; ToList materialises the
                // results before the method returns.
                soConvertObj.SoLinesList = _dBContext.Repository<tblOrderDocDT>().Table().Where(s => s.strOrdDocID == existingSoNumber && s.decQtyRemaining != 0)
                     .Select(item => new SOLinesEntity
                     {
                         PartNumber = item.strPartNumber,
                         LineNo = item.intLineNo,
                         QtyOriginal = item.decQty,
                         QtyRemaining = item.decQtyRemaining,
                         SellFromStock = item.decStockQty,
                         SellQtyRemaining = item.decStockQtyRemain
                     }).ToList();

                return soConvertObj;
            }
            catch (Exception ex)
            {
                // Any exception raised while querying reaches the caller; nothing is caught and
                // recovered here.
                throw ex;
            }
        }

        /// <summary>
        /// Produces one record per payment split with eight columns in the order declared below;
        /// nothing runs until the caller enumerates the result.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocSplitPmt(IEnumerable<InvoiceDocSplitPmtEntity> invoiceDocDTVouchersEntityList)
        {
            // Amounts use Money, and the exchange rate uses Decimal(18,6) so it keeps six decimal
            // places.
            var fileRow = new SqlDataRecord(
            // list your metadata
            new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
            new SqlMetaData("PaymentTypeName", SqlDbType.NVarChar, 20),
            new SqlMetaData("GLNumber", SqlDbType.NVarChar, 30),
            new SqlMetaData("Total", SqlDbType.Money),
            new SqlMetaData("Reference", SqlDbType.NVarChar, 100),
            new SqlMetaData("IsForeign", SqlDbType.Bit),
            new SqlMetaData("Exchange", SqlDbType.Decimal, 18, 6),
            new SqlMetaData("TotalF", SqlDbType.Money)
            );

            // The same fileRow instance is refilled for every entity, so values from the previous
            // split are overwritten and not accumulated.
            foreach (var invoicedoc in invoiceDocDTVouchersEntityList)
            {
                fileRow.SetSqlString(0, (SqlString)invoicedoc.InvoiceDocID);
                fileRow.SetSqlString(1, (SqlString)invoicedoc.PaymentTypeName);
                fileRow.SetSqlString(2, (SqlString)invoicedoc.GLNumber);
                fileRow.SetSqlMoney(3, (SqlMoney)invoicedoc.Total);
                // A null Reference is sent as an empty string, so this column receives text even
                // when the split has no reference.
                fileRow.SetSqlString(4, (SqlString)(invoicedoc.Reference ?? string.Empty));
                fileRow.SetSqlBoolean(5, (SqlBoolean)invoicedoc.IsForeign);
                fileRow.SetSqlDecimal(6, (SqlDecimal)invoicedoc.Exchange);
                fileRow.SetSqlMoney(7, (SqlMoney)invoicedoc.TotalF);
                // Yields the shared record; the caller sees the updated values only until the next
                // iteration step overwrites them.
                yield return fileRow;
            }

        }

        /// <summary>
        /// Maps each invoice detail line to a 69-column record, ordinals 0 to 68, covering prices
        /// and totals in local and foreign currency, free-text invoice and line fields, discounts,
        /// stock and cost data, and links to source order and goods-received lines.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDT(IEnumerable<InvoiceDocDTEntity> invoiceDocDTEntityList)
        {
            // A length of -1 declares an NVARCHAR(MAX) column; TaxObj is declared as Image and
            // filled with binary data.
            var fileRow = new SqlDataRecord(
            // list your metadata
            new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineNo", SqlDbType.Int),
            new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
            new SqlMetaData("Location", SqlDbType.NVarChar, 10),
            new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
            new SqlMetaData("Qty", SqlDbType.Money),
            new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
            new SqlMetaData("Type", SqlDbType.TinyInt),
            new SqlMetaData("PriceEaExc", SqlDbType.Money),
            new SqlMetaData("LineTotExc", SqlDbType.Money),
            new SqlMetaData("LineTaxAmt", SqlDbType.Money),
            new SqlMetaData("PriceEaInc", SqlDbType.Money),
            new SqlMetaData("LineTotInc", SqlDbType.Money),
            new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
            new SqlMetaData("TaxObj", SqlDbType.Image),
            new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
            new SqlMetaData("IsForeign", SqlDbType.Bit),
            new SqlMetaData("PriceEaExcF", SqlDbType.Money),
            new SqlMetaData("LineTotExcF", SqlDbType.Money),
            new SqlMetaData("LineTaxAmtF", SqlDbType.Money),
            new SqlMetaData("EaIncTaxF", SqlDbType.Money),
            new SqlMetaData("TotIncTaxF", SqlDbType.Money),
            new SqlMetaData("InvField1", SqlDbType.NVarChar, 100),
            new SqlMetaData("InvField2", SqlDbType.NVarChar, 100),
            new SqlMetaData("InvField3", SqlDbType.NVarChar, 100),
            new SqlMetaData("InvField4", SqlDbType.NVarChar, 100),
            new SqlMetaData("InvField5", SqlDbType.NVarChar, 100),
            new SqlMetaData("InvField6", SqlDbType.NVarChar, 100),
            new SqlMetaData("LineField1", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField2", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField3", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField4", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField5", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField6", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField7", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField8", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField9", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField10", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField11", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineField12", SqlDbType.NVarChar, 50),
            new SqlMetaData("LineDiscPerc", SqlDbType.Money),
            new SqlMetaData("LineDiscAmt", SqlDbType.Money),
            new SqlMetaData("LineDiscAmtF", SqlDbType.Money),
            new SqlMetaData("DiscountTax", SqlDbType.Bit),
            new SqlMetaData("StockQty", SqlDbType.Money),
            new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
            new SqlMetaData("StandardCost", SqlDbType.Money),
            new SqlMetaData("LastPPUnit", SqlDbType.Money),
            new SqlMetaData("SalesName", SqlDbType.NVarChar, 50),
            new SqlMetaData("COGS", SqlDbType.Money),
            new SqlMetaData("SOQty", SqlDbType.Money),
            new SqlMetaData("SOQtyRemain", SqlDbType.Money),
            new SqlMetaData("PartExtendedDesc", SqlDbType.NVarChar, -1),
            new SqlMetaData("ItemWeight", SqlDbType.Money),
            new SqlMetaData("VolumetricWeight", SqlDbType.Money),
            new SqlMetaData("ContainerItem", SqlDbType.Bit),
            new SqlMetaData("DelCost", SqlDbType.Bit),
            new SqlMetaData("BillingMethod", SqlDbType.Int),
            new SqlMetaData("TransactionFieldID", SqlDbType.UniqueIdentifier),
            new SqlMetaData("ContainerItemID", SqlDbType.UniqueIdentifier),
            new SqlMetaData("UsedQty", SqlDbType.Money),
            new SqlMetaData("IsFrom", SqlDbType.Bit),
            new SqlMetaData("OrdDADocID", SqlDbType.NVarChar, -1),
            new SqlMetaData("DALineNo", SqlDbType.Int),
            new SqlMetaData("IsFromGRV", SqlDbType.Bit),
            new SqlMetaData("GRVDocNum", SqlDbType.NVarChar, -1),
            new SqlMetaData("GRVLineNo", SqlDbType.Int),
            new SqlMetaData("IsCashPrice", SqlDbType.Bit),
            new SqlMetaData("OrigDocID", SqlDbType.NVarChar, 50)
            );
            // Columns are set strictly in declaration order, so adding a column means inserting
            // its metadata and shifting every later setter index to match.
            foreach (var invoicedoc in invoiceDocDTEntityList)
            {
                fileRow.SetSqlString(0, (SqlString)invoicedoc.InvDocID);
                fileRow.SetSqlInt32(1, (SqlInt32)invoicedoc.LineNo);
                fileRow.SetSqlString(2, (SqlString)invoicedoc.PartNumber);
                fileRow.SetSqlString(3, (SqlString)invoicedoc.Location);
                fileRow.SetSqlString(4, (SqlString)invoicedoc.PartDesc);
                fileRow.SetSqlMoney(5, (SqlMoney)invoicedoc.Qty);
                fileRow.SetSqlString(6, (SqlString)invoicedoc.Unit);
                // Type is declared TinyInt, so the value is cast to SqlByte to fit the one-byte
                // column.
                fileRow.SetSqlByte(7, (SqlByte)invoicedoc.Type);
                fileRow.SetSqlMoney(8, (SqlMoney)invoicedoc.PriceEaExc);
                fileRow.SetSqlMoney(9, (SqlMoney)invoicedoc.LineTotExc);
                fileRow.SetSqlMoney(10, (SqlMoney)invoicedoc.LineTaxAmt);
                fileRow.SetSqlMoney(11, (SqlMoney)invoicedoc.PriceEaInc);
                fileRow.SetSqlMoney(12, (SqlMoney)invoicedoc.LineTotInc);
                fileRow.SetSqlString(13, (SqlString)invoicedoc.TaxCode);
                // TaxObj is written as raw bytes into the Image column.
                fileRow.SetSqlBinary(14, (SqlBinary)invoicedoc.TaxObj);
                fileRow.SetSqlString(15, (SqlString)invoicedoc.Currency);
                fileRow.SetSqlBoolean(16, (SqlBoolean)invoicedoc.IsForeign);
                fileRow.SetSqlMoney(17, (SqlMoney)invoicedoc.PriceEaExcF);
                fileRow.SetSqlMoney(18, (SqlMoney)invoicedoc.LineTotExcF);
                fileRow.SetSqlMoney(19, (SqlMoney)invoicedoc.LineTaxAmtF);
                fileRow.SetSqlMoney(20, (SqlMoney)invoicedoc.EaIncTaxF);
                fileRow.SetSqlMoney(21, (SqlMoney)invoicedoc.TotIncTaxF);
                fileRow.SetSqlString(22, (SqlString)invoicedoc.InvField1);
                fileRow.SetSqlString(23, (SqlString)invoicedoc.InvField2);
                fileRow.SetSqlString(24, (SqlString)invoicedoc.InvField3);
                fileRow.SetSqlString(25, (SqlString)invoicedoc.InvField4);
                fileRow.SetSqlString(26, (SqlString)invoicedoc.InvField5);
                fileRow.SetSqlString(27, (SqlString)invoicedoc.InvField6);
                fileRow.SetSqlString(28, (SqlString)invoicedoc.LineField1);
                fileRow.SetSqlString(29, (SqlString)invoicedoc.LineField2);
                fileRow.SetSqlString(30, (SqlString)invoicedoc.LineField3);
                fileRow.SetSqlString(31, (SqlString)invoicedoc.LineField4);
                fileRow.SetSqlString(32, (SqlString)invoicedoc.LineField5);
                fileRow.SetSqlString(33, (SqlString)invoicedoc.LineField6);
                fileRow.SetSqlString(34, (SqlString)invoicedoc.LineField7);
                fileRow.SetSqlString(35, (SqlString)invoicedoc.LineField8);
                fileRow.SetSqlString(36, (SqlString)invoicedoc.LineField9);
                fileRow.SetSqlString(37, (SqlString)invoicedoc.LineField10);
                fileRow.SetSqlString(38, (SqlString)invoicedoc.LineField11);
                fileRow.SetSqlString(39, (SqlString)invoicedoc.LineField12);
                fileRow.SetSqlMoney(40, (SqlMoney)invoicedoc.LineDiscPerc);
                fileRow.SetSqlMoney(41, (SqlMoney)invoicedoc.LineDiscAmt);
                fileRow.SetSqlMoney(42, (SqlMoney)invoicedoc.LineDiscAmtF);
                fileRow.SetSqlBoolean(43, (SqlBoolean)invoicedoc.DiscountTax);
                fileRow.SetSqlMoney(44, (SqlMoney)invoicedoc.StockQty);
                fileRow.SetSqlString(45, (SqlString)invoicedoc.StockUnit);
                fileRow.SetSqlMoney(46, (SqlMoney)invoicedoc.StandardCost);
                fileRow.SetSqlMoney(47, (SqlMoney)invoicedoc.LastPPUnit);
                fileRow.SetSqlString(48, (SqlString)invoicedoc.SalesName);
                fileRow.SetSqlMoney(49, (SqlMoney)invoicedoc.COGS);
                fileRow.SetSqlMoney(50, (SqlMoney)invoicedoc.SOQty);
                fileRow.SetSqlMoney(51, (SqlMoney)invoicedoc.SOQtyRemain);
                fileRow.SetSqlString(52, (SqlString)invoicedoc.PartExtendedDesc);
                fileRow.SetSqlMoney(53, (SqlMoney)invoicedoc.ItemWeight);
                fileRow.SetSqlMoney(54, (SqlMoney)invoicedoc.VolumetricWeight);
                fileRow.SetSqlBoolean(55, (SqlBoolean)invoicedoc.ContainerItem);
                fileRow.SetSqlBoolean(56, (SqlBoolean)invoicedoc.DelCost);
                fileRow.SetSqlInt32(57, (SqlInt32)invoicedoc.BillingMethod);
                fileRow.SetSqlGuid(58, (SqlGuid)invoicedoc.TransactionFieldGUID);
                // Nullable members are converted only when they have a value and otherwise written
                // as the typed SQL null, avoiding a cast on a missing value.
                fileRow.SetSqlGuid(59, invoicedoc.ContainerItemGUID != null ? (SqlGuid)invoicedoc.ContainerItemGUID : SqlGuid.Null);
                fileRow.SetSqlMoney(60, invoicedoc.UsedQty != null ? (SqlMoney)invoicedoc.UsedQty : SqlMoney.Null);
                fileRow.SetSqlBoolean(61, (SqlBoolean)invoicedoc.IsFrom);
                // Both null and empty OrdDADocID are written as SQL null, so "" and null store the
                // same; a value such as "DA1" is passed through unchanged.
                fileRow.SetSqlString(62, string.IsNullOrEmpty(invoicedoc.OrdDADocID) ? SqlString.Null : (SqlString)invoicedoc.OrdDADocID);
                fileRow.SetSqlInt32(63, invoicedoc.DALineNo != null ? (SqlInt32)invoicedoc.DALineNo : SqlInt32.Null);
                fileRow.SetSqlBoolean(64, (SqlBoolean)invoicedoc.IsFromGRV);
                // Like OrdDADocID, an empty or null GRVDocNum becomes SQL null.
                fileRow.SetSqlString(65, string.IsNullOrEmpty(invoicedoc.GRVDocNum) ? SqlString.Null : (SqlString)invoicedoc.GRVDocNum);
                fileRow.SetSqlInt32(66, invoicedoc.GRVLineNo != null ? (SqlInt32)invoicedoc.GRVLineNo : SqlInt32.Null);
                // Convert.ToBoolean turns IsCashPrice into a plain bool before the cast; a null
                // value yields false.
                fileRow.SetSqlBoolean(67, (SqlBoolean)Convert.ToBoolean(invoicedoc.IsCashPrice));
                fileRow.SetSqlString(68, (SqlString)invoicedoc.OrigDocID);

                yield return fileRow;
            }
        }

        /// <summary>
        /// Builds exactly one tax summary record from the accumulated sales totals, the journal ID
        /// and the tax authority ID, for the same lazy, single-pass consumption as the other
        /// builders.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForTaxDT(SalesHelperEntity salesHelper, long jourId, long? taxId)
        {
            try
            {
                // Eleven columns: journal, account, tax code and percentage, local and foreign tax
                // amounts and totals, the foreign flag, and the tax authority ID and description.
                var fileRow = new SqlDataRecord(
                // list your metadata
                new SqlMetaData("JourID", SqlDbType.BigInt),
                new SqlMetaData("AccountCode", SqlDbType.BigInt),
                new SqlMetaData("TaxCode", SqlDbType.NVarChar, 2),
                new SqlMetaData("TaxPerc", SqlDbType.Money),
                new SqlMetaData("TaxAmt", SqlDbType.Money),
                new SqlMetaData("TaxTotalAmt", SqlDbType.Money),
                new SqlMetaData("TaxAmtF", SqlDbType.Money),
                new SqlMetaData("TaxTotalAmtF", SqlDbType.Money),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("TaxAuthID", SqlDbType.BigInt),
                new SqlMetaData("TaxAuthDesc", SqlDbType.NVarChar, 20)
                );


                // jourId is supplied by the caller and fills the first column unchanged.
                fileRow.SetSqlInt64(0, (SqlInt64)jourId);
                // Uses SalesControlAccount when it is set and otherwise falls back to
                // DefiSalesControlAccount; for example, a null control account with a default of
                // 4000 writes 4000.
                fileRow.SetSqlInt64(1, salesHelper.SalesControlAccount == null ? (long)salesHelper.DefiSalesControlAccount : (long)salesHelper.SalesControlAccount);
                // Takes the tax code of the first sales entity that has a TaxObject; if entities
                // one and two lack one and entity three has code "S", "S" is written, and if none
                // has one the code is null.
                fileRow.SetSqlString(2, (SqlString)salesHelper.SalesEntities.Where(s => s.TaxObject != null).Select(s => s.TaxCode).FirstOrDefault());
                fileRow.SetSqlMoney(3, (SqlMoney)salesHelper.TaxPerc);
                fileRow.SetSqlMoney(4, (SqlMoney)salesHelper.TaxAmt);
                fileRow.SetSqlMoney(5, (SqlMoney)salesHelper.TaxTotalAmt);
                fileRow.SetSqlMoney(6, (SqlMoney)salesHelper.TaxAmtF);
                fileRow.SetSqlMoney(7, (SqlMoney)salesHelper.TaxTotalAmtF);
                fileRow.SetSqlBoolean(8, (SqlBoolean)salesHelper.IsForeign);
                // taxId is the tax authority identifier that goes into the TaxAuthID column.
                fileRow.SetSqlInt64(9, (SqlInt64)taxId);
                fileRow.SetSqlString(10, (SqlString)salesHelper.TaxAuthDesc);

                // The method yields once, so the resulting sequence always holds a single row.
                yield return fileRow;
            }
            finally
            {
            }
        }
    }
}
