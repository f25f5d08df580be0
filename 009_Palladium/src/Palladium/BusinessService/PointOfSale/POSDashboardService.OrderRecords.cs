/*
 * Builds streams of SqlDataRecord rows for table-valued parameters and runs several read-only
 * lookups through stored procedures for the point-of-sale dashboard. Each CreateSqlDataRecords
 * iterator declares its column metadata once and creates a single record. For every input item it
 * overwrites that same record and yields it, so rows are produced lazily and each must be consumed
 * before the next is requested. The order of each SqlMetaData array is the column contract with
 * the receiving table type, and the ordinals passed to the setters follow that order.
 * BinExt_Search opens its own SqlConnection, while the three list lookups configure the shared
 * _dBContext by setting ProcedureName, calling CreateParameters and then executing.
 */
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data.Entity;
using System.IO.Compression;
using System.Linq;
using System.Transactions;
using System.Web;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Yields one row per customer transaction detail, holding a local amount, the amount owing
        /// at the time and their foreign counterparts. Which values are used depends on whether the
        /// detail has a CustPayID and on salesHelperEntity.IsForeign, which is a single flag for
        /// the whole call, so every row takes the same foreign or domestic path.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustTransDT(SalesHelperEntity salesHelperEntity, List<CustTransDTEntity> customerTransactionDTTableEntities)
        {
            int rowNo = 1;

            // Column order here must match the ordinals 0 to 4 used by the setters below and the
            // layout of the receiving table type.
            SqlMetaData[] meta = {
                                new SqlMetaData("ID", SqlDbType.BigInt),
                                new SqlMetaData("Amount", SqlDbType.Money),
                                new SqlMetaData("AmtOwingAtTime", SqlDbType.Money),
                                new SqlMetaData("AmountF", SqlDbType.Money),
                                new SqlMetaData("AmtOwingAtTimeF", SqlDbType.Money)
                        };

            // One record instance is reused for every row, so a caller that stores the yielded
            // references instead of reading them at once would see only the last row's values.
            SqlDataRecord fileRow = new SqlDataRecord(meta);

            // Running total of amounts already emitted. In a domestic call it is written into
            // AmtOwingAtTime for details that have a CustPayID, before that row's own Amount is
            // added. In a foreign call it is summed but never read.
            decimal totalAmount = 0;

            // Because the iterator body runs lazily, ToList copies the list when enumeration
            // starts rather than when the method is called, and the loop walks that copy.
            foreach (CustTransDTEntity customerTransactionDTEntity in customerTransactionDTTableEntities.ToList())
            {

                fileRow.SetSqlInt64(0, Convert.ToInt64(customerTransactionDTEntity.ID));

                // A detail without a CustPayID takes the sale total from salesHelperEntity and
                // ignores its own amount fields.
                if (customerTransactionDTEntity.CustPayID == null)
                {
                    if (salesHelperEntity.IsForeign == true)
                    {
                        // Math.Round on a decimal uses banker's rounding by default. For example,
                        // Total 10.05 with ExchangeValue 0.5 gives 5.025, which becomes 5.02
                        // rather than 5.03.
                        var actualValue = Math.Round(salesHelperEntity.Total * salesHelperEntity.ExchangeValue, 2);
                        var fValue = salesHelperEntity.Total;
                        // The converted local amount fills both local columns, and the unconverted
                        // Total fills both foreign columns.
                        fileRow.SetSqlMoney(1, actualValue);
                        fileRow.SetSqlMoney(2, actualValue);
                        fileRow.SetSqlMoney(3, fValue);
                        fileRow.SetSqlMoney(4, fValue);
                        totalAmount += actualValue;
                    }
                    else
                    {
                        // Domestic sale with no CustPayID: the total fills both local columns, and
                        // the foreign columns are sent as zero rather than NULL.
                        fileRow.SetSqlMoney(1, salesHelperEntity.Total);
                        fileRow.SetSqlMoney(2, salesHelperEntity.Total);
                        fileRow.SetSqlMoney(3, 0);
                        fileRow.SetSqlMoney(4, 0);
                        totalAmount += salesHelperEntity.Total;
                    }
                }
                else
                {
                    // With a CustPayID, the detail's own stored amounts are sent, except in the
                    // domestic branch below, where owing-at-time is recomputed.
                    if (salesHelperEntity.IsForeign == true)
                    {
                        fileRow.SetSqlMoney(1, customerTransactionDTEntity.Amount);
                        fileRow.SetSqlMoney(2, customerTransactionDTEntity.AmtOwingAtTime);
                        fileRow.SetSqlMoney(3, customerTransactionDTEntity.AmountF);
                        fileRow.SetSqlMoney(4, customerTransactionDTEntity.AmtOwingAtTimeF);
                        // The foreign branch accumulates the foreign amount, not the local one,
                        // but this total is not read later in a foreign call.
                        totalAmount += customerTransactionDTEntity.AmountF;
                    }
                    else
                    {
                        fileRow.SetSqlMoney(1, customerTransactionDTEntity.Amount);
                        // The owing value is the sum of all earlier rows, not the detail's stored
                        // AmtOwingAtTime. For example, domestic details with CustPayIDs and
                        // Amounts 40 and 60 get owing values 0 and 40.
                        fileRow.SetSqlMoney(2, totalAmount);
                        fileRow.SetSqlMoney(3, 0);
                        fileRow.SetSqlMoney(4, 0);
                        totalAmount += customerTransactionDTEntity.Amount;
                    }
                }

                rowNo = rowNo + 1;
                // Yields the shared record; its fields are overwritten on the next iteration.
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields one row per split-payment line, with payment type, GL number, totals, foreign
        /// flag, exchange rate and currency.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPOSDrsSplitPmt(List<POSDrsSplitPmtEntity> posDrsSplitPmtList)
        {
            // decExchange is declared as decimal(18,6), so the record holds the rate to six
            // decimal places, while the money columns follow SQL Server's money type.
            SqlMetaData[] meta = {
                                new SqlMetaData("uidSessionID", SqlDbType.UniqueIdentifier),
                                new SqlMetaData("strPaymentTypeName", SqlDbType.NVarChar, 20),
                                new SqlMetaData("intGLNumber", SqlDbType.NVarChar, 30),
                                new SqlMetaData("decTotal", SqlDbType.Money),
                                new SqlMetaData("bitIsForeign", SqlDbType.Bit),
                                new SqlMetaData("decExchange", SqlDbType.Decimal, 18, 6),
                                new SqlMetaData("decTotalF", SqlDbType.Money),
                                new SqlMetaData("strCurrency", SqlDbType.NVarChar, 10)
                        };

            // A single reused record, as in the other builders.
            SqlDataRecord row = new SqlDataRecord(meta);

            foreach (var posDrsSplitPmt in posDrsSplitPmtList)
            {
                row.SetGuid(0, posDrsSplitPmt.uidSessionID);
                row.SetSqlString(1, posDrsSplitPmt.strPaymentTypeName);
                row.SetSqlString(2, posDrsSplitPmt.intGLNumber);
                row.SetSqlMoney(3, posDrsSplitPmt.decTotal);
                row.SetSqlBoolean(4, posDrsSplitPmt.bitIsForeign);
                // A zero exchange rate or zero foreign total is sent as NULL, so a genuine zero
                // cannot reach these two columns. For example, a domestic payment with decExchange
                // 0 and decTotalF 0 sends NULL for both.
                row.SetSqlDecimal(5, posDrsSplitPmt.decExchange == decimal.Zero ? SqlDecimal.Null : posDrsSplitPmt.decExchange);
                row.SetSqlMoney(6, posDrsSplitPmt.decTotalF == decimal.Zero ? SqlMoney.Null : posDrsSplitPmt.decTotalF);
                row.SetSqlString(7, posDrsSplitPmt.strCurrency);
                yield return row;
            }
        }

        /// <summary>
        /// Yields one order-document line row per entity, 59 columns in all. This overload is
        /// chosen over the serial one by the element type of the argument.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<OrderDocDTEntity> OrderDocDTEntityList)
        {
            // TaxObj is declared as Image, which is a binary column. PartExtendedDesc uses length
            // -1, which is SqlMetaData.Max and means nvarchar(max); every other string column has
            // a fixed maximum length.
            SqlMetaData[] meta = {
                                new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50),
                                new SqlMetaData("LineNo", SqlDbType.Int),
                                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 50),
                                new SqlMetaData("Location", SqlDbType.NVarChar, 10),
                                new SqlMetaData("PartDesc", SqlDbType.NVarChar, 500),
                                new SqlMetaData("Qty", SqlDbType.Money),
                                new SqlMetaData("QtyRemaining", SqlDbType.Money),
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
                                new SqlMetaData("LineDiscPerc",SqlDbType.Money),
                                new SqlMetaData("LineDiscAmt",SqlDbType.Money),
                                new SqlMetaData("LineDiscAmtF",SqlDbType.Money),
                                new SqlMetaData("DiscountTax",SqlDbType.Bit),
                                new SqlMetaData("StockQty",SqlDbType.Money),
                                new SqlMetaData("StockUnit", SqlDbType.NVarChar, 15),
                                new SqlMetaData("StockQtyRemain",SqlDbType.Money),
                                new SqlMetaData("SalesName",SqlDbType.NVarChar, 50),
                                new SqlMetaData("PartExtendedDesc",SqlDbType.NVarChar, -1),
                                new SqlMetaData("BuyoutCost",SqlDbType.Money),
                                new SqlMetaData("ItemWeight",SqlDbType.Money),
                                new SqlMetaData("VolumetricWeight",SqlDbType.Money),
                                new SqlMetaData("ContainerItem",SqlDbType.Bit),
                                new SqlMetaData("DelCost",SqlDbType.Bit),
                                new SqlMetaData("BillingMethod",SqlDbType.Int),
                                new SqlMetaData("TransactionFieldID",SqlDbType.UniqueIdentifier),
                                new SqlMetaData("ContainerItemID",SqlDbType.UniqueIdentifier),
                                new SqlMetaData("OrigDocID", SqlDbType.NVarChar, 50)
                        };

            // One record is reused for all lines, so rows must be read as they are yielded.
            SqlDataRecord fileRow = new SqlDataRecord(meta);

            foreach (OrderDocDTEntity i in OrderDocDTEntityList)
            {
                // The ordinals 0 to 58 follow the metadata order above. Inserting a column means
                // adding its metadata at the same position and shifting every later ordinal.
                fileRow.SetSqlString(0, i.OrdDocID);
                fileRow.SetSqlInt32(1, i.LineNo);
                fileRow.SetSqlString(2, i.PartNumber);
                fileRow.SetSqlString(3, i.Location);
                fileRow.SetSqlString(4, i.PartDesc);
                fileRow.SetSqlMoney(5, i.Qty);
                fileRow.SetSqlMoney(6, i.QtyRemaining);
                fileRow.SetSqlString(7, i.Unit);
                fileRow.SetSqlByte(8, i.Type);
                fileRow.SetSqlMoney(9, i.PriceEaExc);
                fileRow.SetSqlMoney(10, i.LineTotExc);
                fileRow.SetSqlMoney(11, i.LineTaxAmt);
                fileRow.SetSqlMoney(12, i.PriceEaInc);
                fileRow.SetSqlMoney(13, i.LineTotInc);
                fileRow.SetSqlString(14, i.TaxCode);
                // Tax object bytes are sent as a binary value in the Image column.
                fileRow.SetSqlBinary(15, i.TaxObj);
                fileRow.SetSqlString(16, i.Currency);
                fileRow.SetSqlBoolean(17, i.IsForeign);
                fileRow.SetSqlMoney(18, i.PriceEaExcF);
                fileRow.SetSqlMoney(19, i.LineTotExcF);
                fileRow.SetSqlMoney(20, i.LineTaxAmtF);
                fileRow.SetSqlMoney(21, i.EaIncTaxF);
                fileRow.SetSqlMoney(22, i.TotIncTaxF);
                fileRow.SetSqlString(23, i.InvField1);
                fileRow.SetSqlString(24, i.InvField2);
                fileRow.SetSqlString(25, i.InvField3);
                fileRow.SetSqlString(26, i.InvField4);
                fileRow.SetSqlString(27, i.InvField5);
                fileRow.SetSqlString(28, i.InvField6);
                fileRow.SetSqlString(29, i.LineField1);
                fileRow.SetSqlString(30, i.LineField2);
                fileRow.SetSqlString(31, i.LineField3);
                fileRow.SetSqlString(32, i.LineField4);
                fileRow.SetSqlString(33, i.LineField5);
                fileRow.SetSqlString(34, i.LineField6);
                fileRow.SetSqlString(35, i.LineField7);
                fileRow.SetSqlString(36, i.LineField8);
                fileRow.SetSqlString(37, i.LineField9);
                fileRow.SetSqlString(38, i.LineField10);
                fileRow.SetSqlString(39, i.LineField11);
                fileRow.SetSqlString(40, i.LineField12);
                fileRow.SetSqlMoney(41, i.LineDiscPerc);
                fileRow.SetSqlMoney(42, i.LineDiscAmt);
                fileRow.SetSqlMoney(43, i.LineDiscAmtF);
                fileRow.SetSqlBoolean(44, i.DiscountTax);
                fileRow.SetSqlMoney(45, i.StockQty);
                fileRow.SetSqlString(46, i.StockUnit);
                fileRow.SetSqlMoney(47, i.StockQtyRemain);
                fileRow.SetSqlString(48, i.SalesName);
                fileRow.SetSqlString(49, i.PartExtendedDesc);
                fileRow.SetSqlMoney(50, i.BuyoutCost);
                fileRow.SetSqlMoney(51, i.ItemWeight);
                fileRow.SetSqlMoney(52, i.VolumetricWeight);
                fileRow.SetSqlBoolean(53, i.ContainerItem);
                fileRow.SetSqlBoolean(54, i.DelCost);
                fileRow.SetSqlInt32(55, i.BillingMethod);
                // TransactionFieldGUID is passed directly, whereas ContainerItemGUID is nullable.
                fileRow.SetSqlGuid(56, i.TransactionFieldGUID);
                // When ContainerItemGUID has no value, ContainerItemID is set to SqlGuid.Null;
                // otherwise the unwrapped Guid is sent.
                fileRow.SetSqlGuid(57, i.ContainerItemGUID != null ? (Guid)i.ContainerItemGUID : SqlGuid.Null);
                fileRow.SetSqlString(58, i.OrigDocID);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields serial and lot rows that carry the same OrdDocID and LineNo columns as the line
        /// rows, plus serial number, quantity, unit and expiry data.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<OrderDocDTSerialEntity> orderDocDTSerialEntityList)
        {
            SqlMetaData[] meta = {
                                new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50),
                                new SqlMetaData("LineNo", SqlDbType.Int),
                                new SqlMetaData("SerialNumber", SqlDbType.NVarChar, 100),
                                new SqlMetaData("Qty", SqlDbType.Money),
                                new SqlMetaData("Unit", SqlDbType.NVarChar, 15),
                                new SqlMetaData("IsExpiryDate", SqlDbType.Bit),
                                new SqlMetaData("ExpiryDate", SqlDbType.SmallDateTime),
                                new SqlMetaData("SerialLotType", SqlDbType.Int),
                        };

            // A reused record, like the other builders.
            SqlDataRecord fileRow = new SqlDataRecord(meta);

            foreach (OrderDocDTSerialEntity i in orderDocDTSerialEntityList)
            {
                fileRow.SetSqlString(0, i.OrdDocID);
                fileRow.SetSqlInt32(1, i.LineNo);
                fileRow.SetSqlString(2, i.SerialNumber);
                fileRow.SetSqlMoney(3, i.Qty);
                fileRow.SetSqlString(4, i.Unit);
                fileRow.SetSqlBoolean(5, i.IsExpiryDate);
                // A missing expiry date is sent as NULL. The column is SmallDateTime, which in SQL
                // Server only covers 1900-01-01 to 2079-06-06 at minute precision.
                fileRow.SetSqlDateTime(6, !i.ExpiryDate.HasValue ? SqlDateTime.Null : Convert.ToDateTime(i.ExpiryDate));
                fileRow.SetSqlInt32(7, i.SerialLotType);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Yields rows for updating remaining quantities on order lines, keyed only by LineNo. No
        /// document ID is carried in these rows.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDTUpdate(List<SOLinesEntity> soLineEntities)
        {
            SqlMetaData[] meta = {
                            new SqlMetaData("LineNo", SqlDbType.Int),
                            new SqlMetaData("QtyRemaining", SqlDbType.Money),
                            new SqlMetaData("StockQtyRemain", SqlDbType.Money)
                        };
            SqlDataRecord lineRow = new SqlDataRecord(meta);

            foreach (SOLinesEntity soLineEntity in soLineEntities)
            {
                lineRow.SetSqlInt32(0, soLineEntity.LineNo);
                // The QtyRemaining column is filled from ReturnQtyRemaining and StockQtyRemain
                // from ReturnQtyRemainingStock, not from fields of the same name.
                lineRow.SetSqlMoney(1, soLineEntity.ReturnQtyRemaining);
                lineRow.SetSqlMoney(2, soLineEntity.ReturnQtyRemainingStock);
                yield return lineRow;
            }
        }

        /// <summary>
        /// Yields one CenterEnt row per entity, with center ID, journal ID, line number, amount,
        /// debits, credits and a comment of up to 200 characters.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCenterEnt(IEnumerable<CenterEntEntity> centerEntData)
        {
            SqlMetaData[] meta = {
                            new SqlMetaData("CenterID", SqlDbType.UniqueIdentifier),
                            new SqlMetaData("JourID", SqlDbType.BigInt),
                            new SqlMetaData("LineNumber", SqlDbType.Int),
                            new SqlMetaData("Amount", SqlDbType.Money),
                            new SqlMetaData("Debits", SqlDbType.Money),
                            new SqlMetaData("Credits", SqlDbType.Money),
                            new SqlMetaData("Comment", SqlDbType.NVarChar, 200)
                        };
            SqlDataRecord lineRow = new SqlDataRecord(meta);

            foreach (CenterEntEntity CenterEnt in centerEntData)
            {
                lineRow.SetSqlGuid(0, CenterEnt.CenterID);
                lineRow.SetSqlInt64(1, CenterEnt.JourID);
                lineRow.SetSqlInt32(2, CenterEnt.LineNumber);
                // Amount, Debits and Credits are copied as given; nothing here checks them against
                // one another.
                lineRow.SetSqlMoney(3, CenterEnt.Amount);
                lineRow.SetSqlMoney(4, CenterEnt.Debits);
                lineRow.SetSqlMoney(5, CenterEnt.Credits);
                lineRow.SetSqlString(6, CenterEnt.Comment);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Looks up bins for a location and part number through POSInvBin_Search and maps each
        /// result row into a new InvBinExt.
        /// </summary>
        public List<InvBinExt> BinExt_Search(InvBinExt invBinExt, string strSearchText = "")
        {
            var _ret = new List<InvBinExt>();

            var conn = new SqlConnection { ConnectionString = manageConnectionString.GetConnection("") };

            try
            {
                conn.Open();

                using (SqlCommand cmd = new SqlCommand("POSInvBin_Search", conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Only non-blank filters are added. An omitted filter leaves that parameter to
                    // whatever default the stored procedure declares.
                    if (!string.IsNullOrWhiteSpace(invBinExt.LocName))
                    {
                        cmd.Parameters.AddWithValue("@SQstrLocationName", invBinExt.LocName);
                    }

                    if (!string.IsNullOrWhiteSpace(invBinExt.PartNumber))
                    {
                        cmd.Parameters.AddWithValue("@SQstrPartNumber", invBinExt.PartNumber);
                    }

                    // The reader is disposed before the finally block closes the connection.
                    using (SqlDataReader dataRead = cmd.ExecuteReader())
                    {
                        // When no rows come back, the method returns an empty list, not null.
                        if (dataRead.HasRows)
                        {
                            while (dataRead.Read())
                            {
                                var inv = new InvBinExt();
                                // Convert.ToString turns a DBNull value into an empty string, so
                                // missing text columns become "".
                                inv.PartNumber = Convert.ToString(dataRead.GetValue(dataRead.GetOrdinal("strPartNumber")));
                                inv.LocName = Convert.ToString(dataRead.GetValue(dataRead.GetOrdinal("strLocName")));
                                // Convert.ToInt64 and Convert.ToInt32 throw InvalidCastException
                                // on DBNull, so a NULL bin ID or item type fails the whole search.
                                inv.BinId = Convert.ToInt64(dataRead.GetValue(dataRead.GetOrdinal("lngBinId")));
                                inv.BinCode = Convert.ToString(dataRead.GetValue(dataRead.GetOrdinal("strBinCode")));
                                inv.Description = Convert.ToString(dataRead.GetValue(dataRead.GetOrdinal("strDescription")));
                                // Decimals go through their string form. Formatting and parsing
                                // both use the current culture, so they round-trip, but a DBNull
                                // becomes "" and makes Convert.ToDecimal throw FormatException.
                                inv.Avail = Convert.ToDecimal(dataRead.GetValue(dataRead.GetOrdinal("decAvail")).ToString());
                                inv.Alloc = Convert.ToDecimal(dataRead.GetValue(dataRead.GetOrdinal("decAlloc")).ToString());
                                inv.OnHand = Convert.ToDecimal(dataRead.GetValue(dataRead.GetOrdinal("decOnHand")).ToString());
                                inv.MaximumQty = Convert.ToDecimal(dataRead.GetValue(dataRead.GetOrdinal("decMaximumQty")).ToString());
                                // A bit value becomes "True" or "False" and is parsed back to a
                                // bool; a DBNull gives "" and throws FormatException.
                                inv.IsAllowed = Convert.ToBoolean(dataRead.GetValue(dataRead.GetOrdinal("bitAllowed")).ToString());
                                inv.IsDefault = Convert.ToBoolean(dataRead.GetValue(dataRead.GetOrdinal("bitDefault")).ToString());
                                inv.IsAllowEditing = Convert.ToBoolean(dataRead.GetValue(dataRead.GetOrdinal("IsAllowEditing")).ToString());
                                inv.ItemType = Convert.ToInt32(dataRead.GetValue(dataRead.GetOrdinal("intItemType")));
                                _ret.Add(inv);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed whether the search succeeds or throws.
                conn.Close();
            }

            return _ret;
        }


        /// <summary>
        /// Get Credit note reasons
        /// </summary>
        public List<string> GetCreditNoteReasons()
        {
            try
            {
                // All three lookups set state on the one _dBContext field before executing. Each
                // relies on ProcedureName and the parameters staying unchanged until
                // GetExecuteSqlCommand and ExecWithStoreProcedure run.
                _dBContext.ProcedureName = "GetCreditNoteReasonsPos";
                _dBContext.CreateParameters();
                // No parameter array is passed here, unlike GetPOSChangeUsers; results are read as
                // a list of strings.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public List<string> GetPOSChangeUsers()
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSChangeUsers";
                _dBContext.CreateParameters();
                // Passes the Parameters collection prepared by CreateParameters as an array, along
                // with the command.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public DefaultNoteOptionPosEntity GetDefaultNotesOptions()
        {
            try
            {
                _dBContext.ProcedureName = "GetDefaultNotesOptionsPos";
                _dBContext.CreateParameters();
                // Takes only the first result and returns the type's default value when the
                // procedure yields no rows.
                return _dBContext.ExecWithStoreProcedure<DefaultNoteOptionPosEntity>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }      
    }
}
