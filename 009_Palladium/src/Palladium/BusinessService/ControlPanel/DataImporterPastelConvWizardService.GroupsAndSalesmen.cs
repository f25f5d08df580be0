/*
 * Turns the rows of two DataTables into streams of SqlDataRecord objects, one for inventory groups
 * and one for salesmen, in the IEnumerable<SqlDataRecord> form that ADO.NET accepts for
 * table-valued parameters. Each method is a lazy iterator. It builds one record with a fixed
 * SqlMetaData column list, copies chosen fields from each DataRow into fixed ordinals, and yields
 * that same record once per row. Text and money fields go through the CheckForDBNull helpers
 * first, while bitEvo is converted directly. The two methods share no state and can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        
        /// <summary>
        /// Nothing in this body runs until the returned sequence is enumerated, so errors such as a
        /// missing column surface during enumeration, not at the call. A table with no rows yields
        /// an empty sequence.
        /// </summary>
        IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervInventoryGroupsDT(DataTable utilityPervFinancialCatEntityCollection)
        {
            // The order of these SqlMetaData entries defines the ordinals used by the setters
            // below. Inserting or reordering a column shifts every later index. For example,
            // StockCostVarianceAcc is the twelfth entry, so it is written at index 11.
            SqlDataRecord lineRow = new SqlDataRecord(
                        new SqlMetaData("[InvGroup]", System.Data.SqlDbType.NVarChar, 20),
                        new SqlMetaData("[Description]", System.Data.SqlDbType.NVarChar, 30),
                        new SqlMetaData("[SalesAcc]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[PurchAcc]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[COSAcc]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[Adjustment]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[StockCtl]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[Variance]", System.Data.SqlDbType.NVarChar, 91),
                        new SqlMetaData("[PurchVariance]", System.Data.SqlDbType.NVarChar, 7),
                        new SqlMetaData("[SalesTaxType]", System.Data.SqlDbType.SmallInt),
                        new SqlMetaData("[PurchTaxType]", System.Data.SqlDbType.SmallInt),
                        new SqlMetaData("[StockCostVarianceAcc]", System.Data.SqlDbType.NVarChar, 100),
                        new SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit)
                      );


            // The single record is overwritten on each pass, so a consumer must read or send each
            // yielded record before advancing. Buffering the sequence, for example with ToList,
            // would leave every element pointing at the values of the last row.
            foreach (DataRow row in utilityPervFinancialCatEntityCollection.Rows)
            {
                // Each text field passes through CheckForDBNullValueForString, and its result is
                // turned into a string with ToString before SetSqlString stores it at the matching
                // ordinal.
                lineRow.SetSqlString(0, CheckForDBNullValueForString(row["InvGroup"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["Description"]).ToString());
                lineRow.SetSqlString(2, CheckForDBNullValueForString(row["SalesAcc"]).ToString());
                lineRow.SetSqlString(3, CheckForDBNullValueForString(row["PurchAcc"]).ToString());
                lineRow.SetSqlString(4, CheckForDBNullValueForString(row["COSAcc"]).ToString());
                lineRow.SetSqlString(5, CheckForDBNullValueForString(row["Adjustment"]).ToString());
                lineRow.SetSqlString(6, CheckForDBNullValueForString(row["StockCtl"]).ToString());
                lineRow.SetSqlString(7, CheckForDBNullValueForString(row["Variance"]).ToString());
                // Index 11 matches the StockCostVarianceAcc entry in the metadata list, and index
                // 12 is bitEvo, the last column.
                lineRow.SetSqlString(11, CheckForDBNullValueForString(row["StockCostVarianceAcc"]).ToString());
                // bitEvo does not go through a null-check helper. The column must hold a value
                // that Convert.ToBoolean accepts, such as a bool, a number or the text "True" or
                // "False". DBNull makes the conversion throw InvalidCastException, and that stops
                // enumeration partway through.
                lineRow.SetSqlBoolean(12, Convert.ToBoolean(row["bitEvo"]));

                // The same record instance is yielded for every row. Only the values set above
                // change between rows.
                yield return lineRow;
            }

        }


        /// <summary>
        /// Works the same way as the inventory-group iterator, but for salesman rows. It is lazy,
        /// yields nothing for an empty table, and reuses one record for the whole sequence.
        /// </summary>
        IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervSalesmanMasterDT(DataTable utilityPervSalesmanMasterEntityCollection)
        {
            // This list has 75 columns, indexed 0 to 74, and the setters below rely on these
            // positions. Code through Spare fill indexes 0 to 3. The four blocks of 13 balances
            // fill indexes 4 to 55. TargetAmount01 to 05 therefore land at 56 to 60,
            // TargetPercentage at 61 to 65, Blocked at 66, Picture at 67, Rep_On_Hold at 68, the
            // address and comment fields at 69 to 73, and bitEvo at 74.
            SqlDataRecord lineRow = new SqlDataRecord(
                            new SqlMetaData("[Code]", System.Data.SqlDbType.NVarChar, 20),
                            new SqlMetaData("[Description]", System.Data.SqlDbType.NVarChar, 30),
                            new SqlMetaData("[ComMethod]", System.Data.SqlDbType.TinyInt),
                            new SqlMetaData("[Spare]", System.Data.SqlDbType.Bit),
                            new SqlMetaData("[Balance01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance06]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance07]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance08]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance09]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance10]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance11]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance12]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Balance13]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance06]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance07]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance08]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance09]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance10]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance11]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance12]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[LastBalance13]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance06]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance07]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance08]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance09]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance10]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance11]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance12]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPBalance13]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance06]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance07]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance08]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance09]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance10]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance11]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance12]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[GPLastBalance13]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetAmount01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetAmount02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetAmount03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetAmount04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetAmount05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetPercentage01]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetPercentage02]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetPercentage03]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetPercentage04]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[TargetPercentage05]", System.Data.SqlDbType.Money),
                            new SqlMetaData("[Blocked]", System.Data.SqlDbType.TinyInt),
                            new SqlMetaData("[Picture]", System.Data.SqlDbType.NChar, 15),
                            new SqlMetaData("[Rep_On_Hold]", System.Data.SqlDbType.NVarChar, 1),
                            new SqlMetaData("[Address1]", System.Data.SqlDbType.NVarChar, 40),
                            new SqlMetaData("[Address2]", System.Data.SqlDbType.NVarChar, 40),
                            new SqlMetaData("[Address3]", System.Data.SqlDbType.NVarChar, 40),
                            new SqlMetaData("[Comment1]", System.Data.SqlDbType.NVarChar, 80),
                            new SqlMetaData("[Comment2]", System.Data.SqlDbType.NVarChar, 80),
                            new SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit)
                          );


            // Each DataRow must contain every column named below. A missing name makes the row
            // indexer throw an ArgumentException while the sequence is being enumerated.
            foreach (DataRow row in utilityPervSalesmanMasterEntityCollection.Rows)
            {
                lineRow.SetSqlString(0, CheckForDBNullValueForString(row["Code"]).ToString());
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["Description"]).ToString());
                // Index 68 is Rep_On_Hold, which the metadata declares as NVarChar with a length
                // of 1.
                lineRow.SetSqlString(68, CheckForDBNullValueForString(row["Rep_On_Hold"]).ToString());
                // The value from CheckForDBNullValueForDecimal goes through Convert.ToDecimal
                // before it is stored as SqlMoney. A decimal outside SqlMoney's range, about plus
                // or minus 922 trillion, throws OverflowException. TargetAmount01 sits at index 56
                // because 4 leading columns plus 4 times 13 balance columns make 56.
                lineRow.SetSqlMoney(56, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TargetAmount01"])));
                lineRow.SetSqlMoney(57, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TargetAmount02"])));
                lineRow.SetSqlMoney(58, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TargetAmount03"])));
                lineRow.SetSqlMoney(59, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TargetAmount04"])));
                lineRow.SetSqlMoney(60, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TargetAmount05"])));
                // Indexes 69 to 73 hold Address1 to Address3, Comment1 and Comment2, in the same
                // order as their metadata entries.
                lineRow.SetSqlString(69, CheckForDBNullValueForString(row["Address1"]).ToString());
                lineRow.SetSqlString(70, CheckForDBNullValueForString(row["Address2"]).ToString());
                lineRow.SetSqlString(71, CheckForDBNullValueForString(row["Address3"]).ToString());
                lineRow.SetSqlString(72, CheckForDBNullValueForString(row["Comment1"]).ToString());
                lineRow.SetSqlString(73, CheckForDBNullValueForString(row["Comment2"]).ToString());
                // As in the inventory-group iterator, bitEvo is converted directly with no null
                // check, so DBNull in this column throws InvalidCastException during enumeration.
                lineRow.SetSqlBoolean(74, Convert.ToBoolean(row["bitEvo"]));

                // Yields the shared record, so the consumer must finish with this row's values
                // before the next iteration overwrites them.
                yield return lineRow;
            }

        }
    }
}
