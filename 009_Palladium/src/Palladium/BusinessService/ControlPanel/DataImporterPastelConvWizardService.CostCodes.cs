/*
 * Turns three kinds of source DataTable into lazily produced sequences of SqlDataRecord, the
 * IEnumerable form that ADO.NET accepts for a structured (table-valued) parameter. Each method
 * builds one record whose SqlMetaData fixes the column order, names and SQL types. It then walks
 * the table's rows, copies each row's fields into that record by ordinal and yields it. The same
 * record object is refilled for every row, so a consumer must finish with one yielded record
 * before advancing; collecting the sequence into a list would leave every entry showing the last
 * row's values. Nothing is read until enumeration starts, so conversion errors or missing columns
 * surface then, not at the call.
 */
using System;
using System.Collections.Generic;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Common;
using Palladium.Model;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;
using System.Data;
using System.Collections;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Yields one three-column record per row of the given table, in the table's row order:
        /// CCCode as int, CCDesc as nvarchar of at most 100, and bitEvo as bit. An empty table
        /// yields nothing. The ordinals 0 to 2 used by the setters below follow this declaration
        /// order, so adding or moving a column here means renumbering every setter after it.
        /// </summary>
        IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPervCustCatDT(DataTable UtilityPervCustCatEntityCollection)
        {
            // Create a record that describes all of item properties
            var lineRow = new SqlDataRecord(
                new SqlMetaData("[CCCode]", SqlDbType.Int)
                , new SqlMetaData("[CCDesc]", SqlDbType.NVarChar, 100)
                , new SqlMetaData("[bitEvo]", SqlDbType.Bit)
            );
            // enumerate through the incoming items and return one row for each one of them
            foreach (var loopRow in UtilityPervCustCatEntityCollection.Rows)
            {
                // Fill record and send it
                lineRow.SetSqlInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(((System.Data.DataRow)(loopRow))["CCCode"])));
                // CCDesc goes through the string null helper and then ToString before the implicit
                // string-to-SqlString conversion, so whatever text the helper returns for a DBNull
                // description is what lands at ordinal 1.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(((System.Data.DataRow)(loopRow))["CCDesc"]).ToString());
                // bitEvo is read without a null helper. Convert.ToBoolean accepts a bool, a number
                // (non-zero is true, 0 is false) or the text "True"/"False", but a DBNull in this
                // column throws InvalidCastException partway through enumeration.
                lineRow.SetBoolean(2, Convert.ToBoolean(((System.Data.DataRow)(loopRow))["bitEvo"]));
                // The same lineRow instance is yielded every time, and the next MoveNext
                // overwrites its fields, so its values must be consumed before the iterator is
                // advanced.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Same pattern for six columns: JobCode, JobDesc and MasterSubProject as varchar, Blocked
        /// and ProjectLevel as int, and bitEvo as bit. The ordinals 0 to 5 in the loop follow this
        /// declaration order, and each setter's type must match the type declared at its ordinal.
        /// </summary>
        IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPervCostCodesDT(DataTable UtilityPervCostCodesEntityCollection)
        {
            // Create a record that describes all of item properties
            var lineRow = new SqlDataRecord(
                new SqlMetaData("[JobCode]", SqlDbType.VarChar, 25)
                , new SqlMetaData("[JobDesc]", SqlDbType.VarChar, 50)
                , new SqlMetaData("[Blocked]", SqlDbType.Int)
                , new SqlMetaData("[MasterSubProject]", SqlDbType.VarChar, 50)
                , new SqlMetaData("[ProjectLevel]", SqlDbType.Int)
                , new SqlMetaData("[bitEvo]", SqlDbType.Bit)
            );
            // enumerate through the incoming items and return one row for each one of them
            foreach (var loopRow in UtilityPervCostCodesEntityCollection.Rows)
            {
                // Fill record and send it
                lineRow.SetSqlString(0, CheckForDBNullValueForString(((System.Data.DataRow)(loopRow))["JobCode"]).ToString());
                // JobDesc, like JobCode before it and MasterSubProject after it, goes through the
                // string null helper and then ToString, so the helper's result for DBNull becomes
                // the text stored in the record.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(((System.Data.DataRow)(loopRow))["JobDesc"]).ToString());
                // Blocked is declared int in the metadata. The value passes through the decimal
                // null helper and then Convert.ToInt32, which throws OverflowException for a value
                // outside the Int32 range and stops enumeration at this row.
                lineRow.SetInt32(2, Convert.ToInt32(CheckForDBNullValueForDecimal(((System.Data.DataRow)(loopRow))["Blocked"])));
                // MasterSubProject sits at ordinal 3, between the two int columns, matching the
                // metadata. Swapping its ordinal with ProjectLevel's would hand a string setter an
                // int column, and the record would reject it with an exception.
                lineRow.SetSqlString(3, CheckForDBNullValueForString(((System.Data.DataRow)(loopRow))["MasterSubProject"]).ToString());
                // ProjectLevel uses the same conversion chain as Blocked. For example, a source
                // value of 3 passes through the null helper, becomes the Int32 3, and is stored at
                // ordinal 4.
                lineRow.SetInt32(4, Convert.ToInt32(CheckForDBNullValueForDecimal(((System.Data.DataRow)(loopRow))["ProjectLevel"])));
                // As in the customer-category records, bitEvo bypasses the null helper, so a
                // DBNull here throws InvalidCastException from Convert.ToBoolean.
                lineRow.SetBoolean(5, Convert.ToBoolean(((System.Data.DataRow)(loopRow))["bitEvo"]));
                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds one 215-column record. AccNumber is at ordinal 0, Balance01 to 13 at 1 to 13, and
        /// LastBalance01 to 13 at 14 to 26. The three bit flags take 27 to 29, Balance14 to 99 take
        /// 30 to 115, and ForBalance01 to 99 take 116 to 214. The money columns are filled by name
        /// in a loop, so this layout matters mainly for the flag ordinals, which are hard-coded
        /// both in the loop's skip test and in the setters after it.
        /// </summary>
        IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCashBookCurrencyDT(DataTable CashBookCurrencyEntity)
        {
            // Create a record that describes all of item properties
            var lineRow = new SqlDataRecord(
                new SqlMetaData("[AccNumber]", SqlDbType.VarChar, 100),
                new SqlMetaData("[Balance01]", SqlDbType.Money),
                new SqlMetaData("[Balance02]", SqlDbType.Money),
                new SqlMetaData("[Balance03]", SqlDbType.Money),
                new SqlMetaData("[Balance04]", SqlDbType.Money),
                new SqlMetaData("[Balance05]", SqlDbType.Money),
                new SqlMetaData("[Balance06]", SqlDbType.Money),
                new SqlMetaData("[Balance07]", SqlDbType.Money),
                new SqlMetaData("[Balance08]", SqlDbType.Money),
                new SqlMetaData("[Balance09]", SqlDbType.Money),
                new SqlMetaData("[Balance10]", SqlDbType.Money),
                new SqlMetaData("[Balance11]", SqlDbType.Money),
                new SqlMetaData("[Balance12]", SqlDbType.Money),
                new SqlMetaData("[Balance13]", SqlDbType.Money),
                new SqlMetaData("[LastBalance01]", SqlDbType.Money),
                new SqlMetaData("[LastBalance02]", SqlDbType.Money),
                new SqlMetaData("[LastBalance03]", SqlDbType.Money),
                new SqlMetaData("[LastBalance04]", SqlDbType.Money),
                new SqlMetaData("[LastBalance05]", SqlDbType.Money),
                new SqlMetaData("[LastBalance06]", SqlDbType.Money),
                new SqlMetaData("[LastBalance07]", SqlDbType.Money),
                new SqlMetaData("[LastBalance08]", SqlDbType.Money),
                new SqlMetaData("[LastBalance09]", SqlDbType.Money),
                new SqlMetaData("[LastBalance10]", SqlDbType.Money),
                new SqlMetaData("[LastBalance11]", SqlDbType.Money),
                new SqlMetaData("[LastBalance12]", SqlDbType.Money),
                new SqlMetaData("[LastBalance13]", SqlDbType.Money),
                new SqlMetaData("[bIsBalanceSheet]", SqlDbType.Bit),
                new SqlMetaData("[bIsDebit]", SqlDbType.Bit),
                new SqlMetaData("[bitEvo]", SqlDbType.Bit),
                new SqlMetaData("[Balance14]", SqlDbType.Money),
                new SqlMetaData("[Balance15]", SqlDbType.Money),
                new SqlMetaData("[Balance16]", SqlDbType.Money),
                new SqlMetaData("[Balance17]", SqlDbType.Money),
                new SqlMetaData("[Balance18]", SqlDbType.Money),
                new SqlMetaData("[Balance19]", SqlDbType.Money),
                new SqlMetaData("[Balance20]", SqlDbType.Money),
                new SqlMetaData("[Balance21]", SqlDbType.Money),
                new SqlMetaData("[Balance22]", SqlDbType.Money),
                new SqlMetaData("[Balance23]", SqlDbType.Money),
                new SqlMetaData("[Balance24]", SqlDbType.Money),
                new SqlMetaData("[Balance25]", SqlDbType.Money),
                new SqlMetaData("[Balance26]", SqlDbType.Money),
                new SqlMetaData("[Balance27]", SqlDbType.Money),
                new SqlMetaData("[Balance28]", SqlDbType.Money),
                new SqlMetaData("[Balance29]", SqlDbType.Money),
                new SqlMetaData("[Balance30]", SqlDbType.Money),
                new SqlMetaData("[Balance31]", SqlDbType.Money),
                new SqlMetaData("[Balance32]", SqlDbType.Money),
                new SqlMetaData("[Balance33]", SqlDbType.Money),
                new SqlMetaData("[Balance34]", SqlDbType.Money),
                new SqlMetaData("[Balance35]", SqlDbType.Money),
                new SqlMetaData("[Balance36]", SqlDbType.Money),
                new SqlMetaData("[Balance37]", SqlDbType.Money),
                new SqlMetaData("[Balance38]", SqlDbType.Money),
                new SqlMetaData("[Balance39]", SqlDbType.Money),
                new SqlMetaData("[Balance40]", SqlDbType.Money),
                new SqlMetaData("[Balance41]", SqlDbType.Money),
                new SqlMetaData("[Balance42]", SqlDbType.Money),
                new SqlMetaData("[Balance43]", SqlDbType.Money),
                new SqlMetaData("[Balance44]", SqlDbType.Money),
                new SqlMetaData("[Balance45]", SqlDbType.Money),
                new SqlMetaData("[Balance46]", SqlDbType.Money),
                new SqlMetaData("[Balance47]", SqlDbType.Money),
                new SqlMetaData("[Balance48]", SqlDbType.Money),
                new SqlMetaData("[Balance49]", SqlDbType.Money),
                new SqlMetaData("[Balance50]", SqlDbType.Money),
                new SqlMetaData("[Balance51]", SqlDbType.Money),
                new SqlMetaData("[Balance52]", SqlDbType.Money),
                new SqlMetaData("[Balance53]", SqlDbType.Money),
                new SqlMetaData("[Balance54]", SqlDbType.Money),
                new SqlMetaData("[Balance55]", SqlDbType.Money),
                new SqlMetaData("[Balance56]", SqlDbType.Money),
                new SqlMetaData("[Balance57]", SqlDbType.Money),
                new SqlMetaData("[Balance58]", SqlDbType.Money),
                new SqlMetaData("[Balance59]", SqlDbType.Money),
                new SqlMetaData("[Balance60]", SqlDbType.Money),
                new SqlMetaData("[Balance61]", SqlDbType.Money),
                new SqlMetaData("[Balance62]", SqlDbType.Money),
                new SqlMetaData("[Balance63]", SqlDbType.Money),
                new SqlMetaData("[Balance64]", SqlDbType.Money),
                new SqlMetaData("[Balance65]", SqlDbType.Money),
                new SqlMetaData("[Balance66]", SqlDbType.Money),
                new SqlMetaData("[Balance67]", SqlDbType.Money),
                new SqlMetaData("[Balance68]", SqlDbType.Money),
                new SqlMetaData("[Balance69]", SqlDbType.Money),
                new SqlMetaData("[Balance70]", SqlDbType.Money),
                new SqlMetaData("[Balance71]", SqlDbType.Money),
                new SqlMetaData("[Balance72]", SqlDbType.Money),
                new SqlMetaData("[Balance73]", SqlDbType.Money),
                new SqlMetaData("[Balance74]", SqlDbType.Money),
                new SqlMetaData("[Balance75]", SqlDbType.Money),
                new SqlMetaData("[Balance76]", SqlDbType.Money),
                new SqlMetaData("[Balance77]", SqlDbType.Money),
                new SqlMetaData("[Balance78]", SqlDbType.Money),
                new SqlMetaData("[Balance79]", SqlDbType.Money),
                new SqlMetaData("[Balance80]", SqlDbType.Money),
                new SqlMetaData("[Balance81]", SqlDbType.Money),
                new SqlMetaData("[Balance82]", SqlDbType.Money),
                new SqlMetaData("[Balance83]", SqlDbType.Money),
                new SqlMetaData("[Balance84]", SqlDbType.Money),
                new SqlMetaData("[Balance85]", SqlDbType.Money),
                new SqlMetaData("[Balance86]", SqlDbType.Money),
                new SqlMetaData("[Balance87]", SqlDbType.Money),
                new SqlMetaData("[Balance88]", SqlDbType.Money),
                new SqlMetaData("[Balance89]", SqlDbType.Money),
                new SqlMetaData("[Balance90]", SqlDbType.Money),
                new SqlMetaData("[Balance91]", SqlDbType.Money),
                new SqlMetaData("[Balance92]", SqlDbType.Money),
                new SqlMetaData("[Balance93]", SqlDbType.Money),
                new SqlMetaData("[Balance94]", SqlDbType.Money),
                new SqlMetaData("[Balance95]", SqlDbType.Money),
                new SqlMetaData("[Balance96]", SqlDbType.Money),
                new SqlMetaData("[Balance97]", SqlDbType.Money),
                new SqlMetaData("[Balance98]", SqlDbType.Money),
                new SqlMetaData("[Balance99]", SqlDbType.Money),
                new SqlMetaData("[ForBalance01]", SqlDbType.Money),
                new SqlMetaData("[ForBalance02]", SqlDbType.Money),
                new SqlMetaData("[ForBalance03]", SqlDbType.Money),
                new SqlMetaData("[ForBalance04]", SqlDbType.Money),
                new SqlMetaData("[ForBalance05]", SqlDbType.Money),
                new SqlMetaData("[ForBalance06]", SqlDbType.Money),
                new SqlMetaData("[ForBalance07]", SqlDbType.Money),
                new SqlMetaData("[ForBalance08]", SqlDbType.Money),
                new SqlMetaData("[ForBalance09]", SqlDbType.Money),
                new SqlMetaData("[ForBalance10]", SqlDbType.Money),
                new SqlMetaData("[ForBalance11]", SqlDbType.Money),
                new SqlMetaData("[ForBalance12]", SqlDbType.Money),
                new SqlMetaData("[ForBalance13]", SqlDbType.Money),
                new SqlMetaData("[ForBalance14]", SqlDbType.Money),
                new SqlMetaData("[ForBalance15]", SqlDbType.Money),
                new SqlMetaData("[ForBalance16]", SqlDbType.Money),
                new SqlMetaData("[ForBalance17]", SqlDbType.Money),
                new SqlMetaData("[ForBalance18]", SqlDbType.Money),
                new SqlMetaData("[ForBalance19]", SqlDbType.Money),
                new SqlMetaData("[ForBalance20]", SqlDbType.Money),
                new SqlMetaData("[ForBalance21]", SqlDbType.Money),
                new SqlMetaData("[ForBalance22]", SqlDbType.Money),
                new SqlMetaData("[ForBalance23]", SqlDbType.Money),
                new SqlMetaData("[ForBalance24]", SqlDbType.Money),
                new SqlMetaData("[ForBalance25]", SqlDbType.Money),
                new SqlMetaData("[ForBalance26]", SqlDbType.Money),
                new SqlMetaData("[ForBalance27]", SqlDbType.Money),
                new SqlMetaData("[ForBalance28]", SqlDbType.Money),
                new SqlMetaData("[ForBalance29]", SqlDbType.Money),
                new SqlMetaData("[ForBalance30]", SqlDbType.Money),
                new SqlMetaData("[ForBalance31]", SqlDbType.Money),
                new SqlMetaData("[ForBalance32]", SqlDbType.Money),
                new SqlMetaData("[ForBalance33]", SqlDbType.Money),
                new SqlMetaData("[ForBalance34]", SqlDbType.Money),
                new SqlMetaData("[ForBalance35]", SqlDbType.Money),
                new SqlMetaData("[ForBalance36]", SqlDbType.Money),
                new SqlMetaData("[ForBalance37]", SqlDbType.Money),
                new SqlMetaData("[ForBalance38]", SqlDbType.Money),
                new SqlMetaData("[ForBalance39]", SqlDbType.Money),
                new SqlMetaData("[ForBalance40]", SqlDbType.Money),
                new SqlMetaData("[ForBalance41]", SqlDbType.Money),
                new SqlMetaData("[ForBalance42]", SqlDbType.Money),
                new SqlMetaData("[ForBalance43]", SqlDbType.Money),
                new SqlMetaData("[ForBalance44]", SqlDbType.Money),
                new SqlMetaData("[ForBalance45]", SqlDbType.Money),
                new SqlMetaData("[ForBalance46]", SqlDbType.Money),
                new SqlMetaData("[ForBalance47]", SqlDbType.Money),
                new SqlMetaData("[ForBalance48]", SqlDbType.Money),
                new SqlMetaData("[ForBalance49]", SqlDbType.Money),
                new SqlMetaData("[ForBalance50]", SqlDbType.Money),
                new SqlMetaData("[ForBalance51]", SqlDbType.Money),
                new SqlMetaData("[ForBalance52]", SqlDbType.Money),
                new SqlMetaData("[ForBalance53]", SqlDbType.Money),
                new SqlMetaData("[ForBalance54]", SqlDbType.Money),
                new SqlMetaData("[ForBalance55]", SqlDbType.Money),
                new SqlMetaData("[ForBalance56]", SqlDbType.Money),
                new SqlMetaData("[ForBalance57]", SqlDbType.Money),
                new SqlMetaData("[ForBalance58]", SqlDbType.Money),
                new SqlMetaData("[ForBalance59]", SqlDbType.Money),
                new SqlMetaData("[ForBalance60]", SqlDbType.Money),
                new SqlMetaData("[ForBalance61]", SqlDbType.Money),
                new SqlMetaData("[ForBalance62]", SqlDbType.Money),
                new SqlMetaData("[ForBalance63]", SqlDbType.Money),
                new SqlMetaData("[ForBalance64]", SqlDbType.Money),
                new SqlMetaData("[ForBalance65]", SqlDbType.Money),
                new SqlMetaData("[ForBalance66]", SqlDbType.Money),
                new SqlMetaData("[ForBalance67]", SqlDbType.Money),
                new SqlMetaData("[ForBalance68]", SqlDbType.Money),
                new SqlMetaData("[ForBalance69]", SqlDbType.Money),
                new SqlMetaData("[ForBalance70]", SqlDbType.Money),
                new SqlMetaData("[ForBalance71]", SqlDbType.Money),
                new SqlMetaData("[ForBalance72]", SqlDbType.Money),
                new SqlMetaData("[ForBalance73]", SqlDbType.Money),
                new SqlMetaData("[ForBalance74]", SqlDbType.Money),
                new SqlMetaData("[ForBalance75]", SqlDbType.Money),
                new SqlMetaData("[ForBalance76]", SqlDbType.Money),
                new SqlMetaData("[ForBalance77]", SqlDbType.Money),
                new SqlMetaData("[ForBalance78]", SqlDbType.Money),
                new SqlMetaData("[ForBalance79]", SqlDbType.Money),
                new SqlMetaData("[ForBalance80]", SqlDbType.Money),
                new SqlMetaData("[ForBalance81]", SqlDbType.Money),
                new SqlMetaData("[ForBalance82]", SqlDbType.Money),
                new SqlMetaData("[ForBalance83]", SqlDbType.Money),
                new SqlMetaData("[ForBalance84]", SqlDbType.Money),
                new SqlMetaData("[ForBalance85]", SqlDbType.Money),
                new SqlMetaData("[ForBalance86]", SqlDbType.Money),
                new SqlMetaData("[ForBalance87]", SqlDbType.Money),
                new SqlMetaData("[ForBalance88]", SqlDbType.Money),
                new SqlMetaData("[ForBalance89]", SqlDbType.Money),
                new SqlMetaData("[ForBalance90]", SqlDbType.Money),
                new SqlMetaData("[ForBalance91]", SqlDbType.Money),
                new SqlMetaData("[ForBalance92]", SqlDbType.Money),
                new SqlMetaData("[ForBalance93]", SqlDbType.Money),
                new SqlMetaData("[ForBalance94]", SqlDbType.Money),
                new SqlMetaData("[ForBalance95]", SqlDbType.Money),
                new SqlMetaData("[ForBalance96]", SqlDbType.Money),
                new SqlMetaData("[ForBalance97]", SqlDbType.Money),
                new SqlMetaData("[ForBalance98]", SqlDbType.Money),
                new SqlMetaData("[ForBalance99]", SqlDbType.Money)
            );
            // enumerate through the incoming items and return one row for each one of them
            foreach (var loopRow in CashBookCurrencyEntity.Rows)
            {
                // Fill record and send it
                lineRow.SetSqlString(0, CheckForDBNullValueForString(((System.Data.DataRow)(loopRow))["AccNumber"]).ToString()); //[AccNumber]
                // Balance, LastBalance and ForBalance columns: every ordinal except the flags at 27 to 29.
                // A column the source table does not have is left null.
                for (int i = 1; i < 215; i++)
                {
                    // The metadata names were declared with their brackets, and GetName returns
                    // them as given, so the brackets are stripped to match the source table's
                    // column names. For example, ordinal 30 gives "[Balance14]", which is trimmed
                    // to "Balance14".
                    string colName = lineRow.GetName(i).Trim('[', ']');
                    // Ordinals 27 to 29 are bit columns and would reject a SqlMoney value. The
                    // Contains test looks at the table's schema, not the row, so the same columns
                    // are skipped on every row, and a skipped ordinal never holds a value carried
                    // over from an earlier row.
                    if ((i >= 27 && i <= 29) || !((System.Data.DataRow)(loopRow)).Table.Columns.Contains(colName)) continue;
                    // Each present column goes through the decimal null helper, then
                    // Convert.ToDecimal, then SqlMoney. A value beyond SqlMoney's range (roughly
                    // plus or minus 922 trillion) throws OverflowException from the SqlMoney
                    // constructor and ends enumeration at this row.
                    lineRow.SetSqlMoney(i, new SqlMoney(Convert.ToDecimal(CheckForDBNullValueForDecimal(((System.Data.DataRow)(loopRow))[colName]))));
                }
                // The flags are set after the loop by fixed ordinal, and these ordinals must stay
                // 27 to 29 to match both the metadata order and the loop's skip test. Unlike the
                // money columns, AccNumber and these three are read without a Contains check, so a
                // source table lacking any of them throws from the DataRow indexer when the first
                // row is read.
                lineRow.SetBoolean(27, Convert.ToBoolean(((System.Data.DataRow)(loopRow))["bIsBalanceSheet"])); //bIsBalanceSheet
                // A DBNull in any of the three flags throws InvalidCastException from
                // Convert.ToBoolean, the same as bitEvo in the other two methods.
                lineRow.SetBoolean(28, Convert.ToBoolean(((System.Data.DataRow)(loopRow))["bIsDebit"])); //bIsDebit
                lineRow.SetBoolean(29, Convert.ToBoolean(((System.Data.DataRow)(loopRow))["bitEvo"])); //bitEvo
                // As in the other methods, this single 215-column record is refilled in place for
                // the next row once the consumer advances, so its values must be read before then.
                yield return lineRow;
            }
        }
    }
}
