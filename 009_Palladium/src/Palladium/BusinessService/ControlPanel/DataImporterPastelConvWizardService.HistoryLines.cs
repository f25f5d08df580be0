/*
 * Turns the rows of a DataTable of document lines into SqlDataRecord rows, so they can be streamed
 * to SQL Server as a structured value with a fixed column layout. The single method is an
 * iterator. It builds one record with the full column layout, then for each DataRow copies a
 * subset of named columns into that record by ordinal and yields it. Nullable source fields pass
 * through DBNull checks, so each copied column gets a value. The same record object is yielded for
 * every row, so a consumer must use each record before asking for the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Palladium.BusinessService;
using Palladium.Common;

using Palladium.Entities;
using System.Data;
using System.Data.SqlClient;

using Microsoft.SqlServer.Server;

using System.Data.Entity;


using Palladium.CustomControls;
using Palladium.BusinessService.GeneralLedger;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService 
    {
        /// <summary>
        /// Runs lazily: no metadata is built and no row is read until the caller starts
        /// enumerating, and each MoveNext reads one DataRow. The table must hold every column name
        /// read below, because the DataRow indexer throws ArgumentException for an unknown name.
        /// Its Rows collection must not change during enumeration, or the foreach throws
        /// InvalidOperationException. An empty table yields no records at all.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervHistoryLinesDT(DataTable utilityPervHistoryLinesEntityCollection)
        {
            // The setters below use ordinals into this list, counted from zero in declaration
            // order: for example UserId is 0, DocumentNumber 2, CostPrice 14, bitEvo 46 and
            // fQuantityLineTotInclForeign 91. Inserting, removing or reordering an entry shifts
            // every later ordinal, so the SetSql calls and the receiving table type must change
            // together. Columns this method never sets, such as UserId, DocumentType and
            // CustomerCode, take no value from the source row. A decimal outside the SqlMoney
            // range throws OverflowException when converted for a Money column.
            var lineRow = new SqlDataRecord(
                new SqlMetaData("[UserId]", SqlDbType.TinyInt),
                new SqlMetaData("[DocumentType]", SqlDbType.SmallInt),
                new SqlMetaData("[DocumentNumber]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[ItemCode]", SqlDbType.NVarChar, 400),
                new SqlMetaData("[CustomerCode]", SqlDbType.NChar, 7),
                new SqlMetaData("[SalesmanCode]", SqlDbType.NChar, 5),
                new SqlMetaData("[SearchType]", SqlDbType.TinyInt),
                new SqlMetaData("[PPeriod]", SqlDbType.SmallInt),
                new SqlMetaData("[DDate]", SqlDbType.DateTime),
                new SqlMetaData("[UnitUsed]", SqlDbType.NChar, 4),
                new SqlMetaData("[TaxType]", SqlDbType.SmallInt),
                new SqlMetaData("[DiscountType]", SqlDbType.SmallInt),
                new SqlMetaData("[DiscountPercentage]", SqlDbType.Money),
                new SqlMetaData("[Description]", SqlDbType.NVarChar, 100),
                new SqlMetaData("[CostPrice]", SqlDbType.Money),
                new SqlMetaData("[Qty]", SqlDbType.Money),
                new SqlMetaData("[UnitPrice]", SqlDbType.Money),
                new SqlMetaData("[InclusivePrice]", SqlDbType.Money),
                new SqlMetaData("[FCurrUnitPrice]", SqlDbType.Money),
                new SqlMetaData("[FCurrInclPrice]", SqlDbType.Money),
                new SqlMetaData("[TaxAmt]", SqlDbType.Money),
                new SqlMetaData("[FCurrTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[DiscountAmount]", SqlDbType.Money),
                new SqlMetaData("[FCDiscountAmount]", SqlDbType.Money),
                new SqlMetaData("[CostCode]", SqlDbType.NVarChar, 21),
                new SqlMetaData("[DateTime]", SqlDbType.NChar, 8),
                new SqlMetaData("[WhichUserDef]", SqlDbType.NChar, 1),
                new SqlMetaData("[Physical]", SqlDbType.TinyInt),
                new SqlMetaData("[Fixed]", SqlDbType.TinyInt),
                new SqlMetaData("[ShowQty]", SqlDbType.TinyInt),
                new SqlMetaData("[LinkNum]", SqlDbType.BigInt),
                new SqlMetaData("[LinkedNum]", SqlDbType.Int),
                new SqlMetaData("[GRNQty]", SqlDbType.Money),
                new SqlMetaData("[LinkID]", SqlDbType.Int),
                new SqlMetaData("[MultiStore]", SqlDbType.NVarChar, 20),
                new SqlMetaData("[IsTMBLine]", SqlDbType.TinyInt),
                new SqlMetaData("[LinkDocumentType]", SqlDbType.SmallInt),
                new SqlMetaData("[LinkDocumentNumber]", SqlDbType.NChar, 8),
                new SqlMetaData("[Exported]", SqlDbType.NChar, 1),
                new SqlMetaData("[ExportRef]", SqlDbType.NChar, 4),
                new SqlMetaData("[ExportNum]", SqlDbType.Int),
                new SqlMetaData("[QtyLeft]", SqlDbType.Money),
                new SqlMetaData("[CaseLotCode]", SqlDbType.NChar, 15),
                new SqlMetaData("[CaseLotQty]", SqlDbType.Money),
                new SqlMetaData("[CaseLotRatio]", SqlDbType.Money),
                new SqlMetaData("[CostSyncDone]", SqlDbType.Int),
                new SqlMetaData("[bitEvo]", SqlDbType.Bit),
                new SqlMetaData("[DocType]", SqlDbType.NVarChar, 10),
                new SqlMetaData("[fQtyLinkedUsedUR]", SqlDbType.Money),
                new SqlMetaData("[TaxCode]", SqlDbType.NVarChar, 10),
                new SqlMetaData("[iinvoiceid]", SqlDbType.Int),
                new SqlMetaData("[Docstate]", SqlDbType.NVarChar, 20),
                new SqlMetaData("[fQuantity]", SqlDbType.Money),
                new SqlMetaData("[fQtyChange]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcess]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcess]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessed]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotIncl]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotExcl]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotInclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotExclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTaxAmountNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotIncl]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotExcl]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotInclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotExclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTaxAmountNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotIncl]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotExcl]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotInclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotExclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTaxAmountNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotIncl]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotExcl]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotInclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotExclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTaxAmountNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotIncl]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotExcl]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotInclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotExclNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTaxAmount]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTaxAmountNoDisc]", SqlDbType.Money),
                new SqlMetaData("[fUnitPriceExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fUnitPriceInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fUnitCostForeign]", SqlDbType.Money),
                new SqlMetaData("[fAddCostForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotInclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTotExclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTaxAmountForeign]", SqlDbType.Money),
                new SqlMetaData("[fQuantityLineTaxAmountNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotInclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTotExclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTaxAmountForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyChangeLineTaxAmountNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotInclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTotExclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTaxAmountForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyToProcessLineTaxAmountNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotInclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTotExclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTaxAmountForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyLastProcessLineTaxAmountNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotInclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotExclForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotInclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTotExclNoDiscForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTaxAmountForeign]", SqlDbType.Money),
                new SqlMetaData("[fQtyProcessedLineTaxAmountNoDiscForeign]", SqlDbType.Money)
                );

            // One record is reused for every row and overwritten in place, so the previous row's
            // values are gone once the loop moves on. A caller that buffers the yielded records,
            // for example with ToList, ends up holding one object repeated, all showing the last
            // row's values.
            foreach (DataRow utilityPervHistoryLine in utilityPervHistoryLinesEntityCollection.Rows)
            {
                // This first group of setters covers every ordinal the method writes. The second
                // group writes each shared ordinal again, so for those columns the later value is
                // the one sent. Only ordinals 46 (bitEvo) and 91 (fQuantityLineTotInclForeign)
                // keep the value set here.
                lineRow.SetSqlString(2, CheckForDBNullValueForString(utilityPervHistoryLine["DocumentNumber"]).ToString());
                lineRow.SetSqlString(3, CheckForDBNullValueForString(utilityPervHistoryLine["ItemCode"]).ToString());
                lineRow.SetSqlByte(6, CheckForDBNullValueForByte(utilityPervHistoryLine["SearchType"]));
                // Decimal-typed columns go through the decimal helper and then Convert.ToDecimal,
                // which turns any IConvertible numeric value into a decimal. The result becomes
                // SqlMoney, which keeps four decimal places.
                lineRow.SetSqlMoney(12, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["DiscountPercentage"])));
                lineRow.SetSqlString(13, CheckForDBNullValueForString(utilityPervHistoryLine["Description"]).ToString());
                lineRow.SetSqlMoney(14, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["CostPrice"])));
                lineRow.SetSqlMoney(15, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["Qty"])));
                lineRow.SetSqlMoney(16, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["UnitPrice"])));
                lineRow.SetSqlMoney(18, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["FCurrUnitPrice"])));
                lineRow.SetSqlMoney(20, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["TaxAmt"])));
                lineRow.SetSqlMoney(21, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["FCurrTaxAmount"])));
                lineRow.SetSqlMoney(22, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["DiscountAmount"])));
                lineRow.SetSqlMoney(23, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["FCDiscountAmount"])));
                lineRow.SetSqlString(24, CheckForDBNullValueForString(utilityPervHistoryLine["CostCode"]).ToString());
                lineRow.SetSqlByte(27, CheckForDBNullValueForByte(utilityPervHistoryLine["Physical"]));
                // LinkNum is read through the decimal helper but sent as BigInt. For a numeric
                // value, Convert.ToInt64 rounds a fraction to the nearest whole number with ties
                // to even, so 12.5 becomes 12 and 13.5 becomes 14. It throws OverflowException
                // outside the Int64 range.
                lineRow.SetSqlInt64(30, Convert.ToInt64(CheckForDBNullValueForDecimal(utilityPervHistoryLine["LinkNum"])));
                lineRow.SetSqlString(34, CheckForDBNullValueForString(utilityPervHistoryLine["MultiStore"]).ToString());
                // A DBNull bitEvo is sent as false, like the zero default of the other columns.
                // Numbers map to false when zero and true otherwise. This column is set only in
                // this first pass.
                lineRow.SetSqlBoolean(46, utilityPervHistoryLine["bitEvo"] == DBNull.Value ? false : Convert.ToBoolean(utilityPervHistoryLine["bitEvo"]));
                lineRow.SetSqlString(49, CheckForDBNullValueForString(utilityPervHistoryLine["TaxCode"]).ToString());
                // iinvoiceid follows the same pattern for the Int column, with the same
                // ties-to-even rounding. A value beyond the Int32 range, such as 3,000,000,000,
                // throws OverflowException.
                lineRow.SetSqlInt32(50, Convert.ToInt32(CheckForDBNullValueForDecimal(utilityPervHistoryLine["iinvoiceid"])));
                lineRow.SetSqlMoney(52, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQuantity"])));
                lineRow.SetSqlMoney(56, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQtyProcessed"])));
                lineRow.SetSqlMoney(57, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQuantityLineTotIncl"])));
                // fQuantityLineTotInclForeign is written only in this group. The neighbouring
                // foreign totals, such as fQuantityLineTotExclForeign at ordinal 92, are not set
                // by this method.
                lineRow.SetSqlMoney(91, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQuantityLineTotInclForeign"])));

                // The second group writes the same ordinals again from the same source columns,
                // mostly through the same helpers. Where it differs, an explicit Convert.ToByte
                // wraps the byte helper and an inline DBNull test replaces the decimal helper.
                // These are the values the record holds for the shared ordinals when it is
                // yielded.
                lineRow.SetSqlString(2, CheckForDBNullValueForString(utilityPervHistoryLine["DocumentNumber"]).ToString());
                lineRow.SetSqlString(3, CheckForDBNullValueForString(utilityPervHistoryLine["ItemCode"]).ToString());
                // For a numeric value, Convert.ToByte throws OverflowException below 0 or above
                // 255, the TinyInt range, before SetSqlByte receives it.
                lineRow.SetSqlByte(6, Convert.ToByte(CheckForDBNullValueForByte(utilityPervHistoryLine["SearchType"])));
                lineRow.SetSqlMoney(12, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["DiscountPercentage"])));
                lineRow.SetSqlString(13, CheckForDBNullValueForString(utilityPervHistoryLine["Description"]).ToString());

                // The conditional's branches are int and object, so a DBNull CostPrice becomes the
                // int 0 boxed as object. Convert.ToDecimal then turns it into 0m, so a missing
                // cost is sent as zero rather than a database null. A non-null value is converted
                // from whatever type the DataRow holds; for example, a double 12.5 becomes 12.5m.
                lineRow.SetSqlMoney(14, Convert.ToDecimal(utilityPervHistoryLine["CostPrice"] == DBNull.Value ? 0 : utilityPervHistoryLine["CostPrice"]));
                lineRow.SetSqlMoney(15, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["Qty"])));
                lineRow.SetSqlMoney(16, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["UnitPrice"])));
                lineRow.SetSqlMoney(18, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["FCurrUnitPrice"])));
                // TaxAmt, FCurrTaxAmount, DiscountAmount and FCDiscountAmount use the same inline
                // test, so each missing amount is sent as zero instead of null.
                lineRow.SetSqlMoney(20, Convert.ToDecimal(utilityPervHistoryLine["TaxAmt"] == DBNull.Value ? 0 : utilityPervHistoryLine["TaxAmt"]));
                lineRow.SetSqlMoney(21, Convert.ToDecimal(utilityPervHistoryLine["FCurrTaxAmount"] == DBNull.Value ? 0 : utilityPervHistoryLine["FCurrTaxAmount"]));
                lineRow.SetSqlMoney(22, Convert.ToDecimal(utilityPervHistoryLine["DiscountAmount"] == DBNull.Value ? 0 : utilityPervHistoryLine["DiscountAmount"]));
                lineRow.SetSqlMoney(23, Convert.ToDecimal(utilityPervHistoryLine["FCDiscountAmount"] == DBNull.Value ? 0 :  utilityPervHistoryLine["FCDiscountAmount"]));
                lineRow.SetSqlString(24, CheckForDBNullValueForString(utilityPervHistoryLine["CostCode"]).ToString());
                // Physical gets the same Convert.ToByte wrapper as SearchType, with the same 0 to
                // 255 limit.
                lineRow.SetSqlByte(27, Convert.ToByte(CheckForDBNullValueForByte(utilityPervHistoryLine["Physical"])));
                lineRow.SetSqlInt64(30, Convert.ToInt64(CheckForDBNullValueForDecimal(utilityPervHistoryLine["LinkNum"])));
                lineRow.SetSqlString(34, CheckForDBNullValueForString(utilityPervHistoryLine["MultiStore"]).ToString());
                lineRow.SetSqlString(49, CheckForDBNullValueForString(utilityPervHistoryLine["TaxCode"]).ToString());
                lineRow.SetSqlInt32(50, Convert.ToInt32(CheckForDBNullValueForDecimal(utilityPervHistoryLine["iinvoiceid"])));
                lineRow.SetSqlMoney(52, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQuantity"])));
                lineRow.SetSqlMoney(56, Convert.ToDecimal(CheckForDBNullValueForDecimal(utilityPervHistoryLine["fQtyProcessed"])));
                // fQuantityLineTotIncl also uses the inline DBNull-to-zero test. It is the last
                // ordinal this group writes, so 46 and 91 still hold their first-group values when
                // the record is yielded.
                lineRow.SetSqlMoney(57, Convert.ToDecimal(utilityPervHistoryLine["fQuantityLineTotIncl"] == DBNull.Value ? 0 : utilityPervHistoryLine["fQuantityLineTotIncl"]));

                // Yields the shared record after both groups have run for this row. The caller
                // must read or send it before resuming the iterator, because the next iteration
                // overwrites the same ordinals in place.
                yield return lineRow;
            }
        }
    }
}
