/*
 * Turns in-memory DataTables into sequences of SqlDataRecord rows, which is the shape SqlClient
 * accepts for streaming table-valued parameters. Four private iterator methods share one pattern:
 * build a fixed SqlMetaData schema, create a single SqlDataRecord from it, then for each DataRow
 * overwrite selected ordinals and yield that same record. Nothing runs until the sequence is
 * enumerated, so the source table is read lazily, one row per MoveNext, and should not change
 * until enumeration ends. Because every yield returns the same instance, a consumer must use each
 * record before advancing; copying the sequence into a list would leave every entry showing the
 * last row.
 */
using Microsoft.SqlServer.Server;
using MimeKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Palladium.BusinessService.ControlPanel
{
public partial class DataImporterPastelConvWizardService : BaseService
{
    /// <summary>
    /// Streams one record per row of the supplied table with three columns: an integer code, a
    /// description of up to 100 characters and a bit flag. As an iterator, it does no work, not
    /// even building metadata, until the caller starts enumerating. An empty table yields an empty
    /// sequence.
    /// </summary>
    private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervSupplierCatDT(DataTable utilityPervSupplierCatEntityCollection)
    {
        // Column order here fixes the ordinals used by the Set calls below, so index 0 is SCCode,
        // 1 is SCDesc and 2 is bitEvo. Inserting or reordering an entry shifts every later ordinal
        // and must be matched in the loop.
        SqlMetaData[] metadata = new SqlMetaData[3]
        {
            new SqlMetaData("[SCCode]", SqlDbType.Int),
            new SqlMetaData("[SCDesc]", SqlDbType.NVarChar, 100L),
            new SqlMetaData("[bitEvo]", SqlDbType.Bit)
        };

        // One record is allocated for the whole sequence and refilled per row, which avoids an
        // allocation per row but makes each yielded value valid only until the next MoveNext.
        SqlDataRecord lineRow = new SqlDataRecord(metadata);

        // Rows are read in the DataTable's current Rows order, so output order follows that order
        // with no sorting or filtering.
        foreach (DataRow row in utilityPervSupplierCatEntityCollection.Rows)
        {
            // The value goes through the null-check helper before Convert.ToInt32. If that helper
            // yields a fractional number, Convert rounds to the nearest even integer, so 2.5
            // becomes 2 and 3.5 becomes 4. A value outside the Int32 range raises
            // OverflowException and ends the enumeration.
            lineRow.SetSqlInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(row["SCCode"])));
            // ToString is called on the helper's result, so the record always receives a string
            // here rather than a database null.
            lineRow.SetSqlString(1, CheckForDBNullValueForString(row["SCDesc"]).ToString());
            // bitEvo is converted without a null check. Convert.ToBoolean throws
            // InvalidCastException on DBNull, so a row with a null flag stops the sequence at that
            // row. Non-zero numbers map to true and the strings "True"/"False" are parsed.
            lineRow.SetSqlBoolean(2, Convert.ToBoolean(row["bitEvo"]));
            // The same lineRow object is handed out on every iteration; its fields are overwritten
            // when the loop resumes for the next row.
            yield return lineRow;
        }
    }

    /// <summary>
    /// Builds a twenty-column store record per row of the supplied table and yields it. Only the
    /// store code, description, physical address lines, telephone, fax, email and bitEvo are read
    /// from each DataRow, so the source table needs those columns by name.
    /// </summary>
    private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervMultiStoreDT(DataTable utilityPervMultiStoreEntityCollection)
    {
        // The ordinals used in the loop come from this order: StoreCode 0, Description 1,
        // PhysicalAddress01 to 05 at 9 to 13, Telephone 15, Fax 16, Email 18 and bitEvo 19. NChar
        // entries are fixed-length types and NVarChar entries variable-length, each with the
        // maximum length given as the third argument.
        SqlMetaData[] metadata = new SqlMetaData[20]
        {
            new SqlMetaData("[StoreCode]", SqlDbType.NVarChar, 20L),
            new SqlMetaData("[Description]", SqlDbType.NVarChar, 50L),
            new SqlMetaData("[Blocked]", SqlDbType.Bit),
            new SqlMetaData("[DefaultStore]", SqlDbType.NChar, 3L),
            new SqlMetaData("[PostalAddress01]", SqlDbType.NChar, 30L),
            new SqlMetaData("[PostalAddress02]", SqlDbType.NChar, 30L),
            new SqlMetaData("[PostalAddress03]", SqlDbType.NChar, 30L),
            new SqlMetaData("[PostalAddress04]", SqlDbType.NChar, 30L),
            new SqlMetaData("[PostalAddress05]", SqlDbType.NChar, 30L),
            new SqlMetaData("[PhysicalAddress01]", SqlDbType.NVarChar, 40L),
            new SqlMetaData("[PhysicalAddress02]", SqlDbType.NVarChar, 40L),
            new SqlMetaData("[PhysicalAddress03]", SqlDbType.NVarChar, 40L),
            new SqlMetaData("[PhysicalAddress04]", SqlDbType.NVarChar, 40L),
            new SqlMetaData("[PhysicalAddress05]", SqlDbType.NVarChar, 40L),
            new SqlMetaData("[Contact]", SqlDbType.NChar, 16L),
            new SqlMetaData("[Telephone]", SqlDbType.NVarChar, 20L),
            new SqlMetaData("[Fax]", SqlDbType.NVarChar, 20L),
            new SqlMetaData("[Cellphone]", SqlDbType.NChar, 16L),
            new SqlMetaData("[Email]", SqlDbType.NVarChar, 100L),
            new SqlMetaData("[bitEvo]", SqlDbType.Bit)
        };

        // A single reusable record, as in the other methods, so each yielded value is only current
        // until the caller advances.
        SqlDataRecord lineRow = new SqlDataRecord(metadata);

        foreach (DataRow row in utilityPervMultiStoreEntityCollection.Rows)
        {
            // Every string column in this loop is passed through CheckForDBNullValueForString and
            // then ToString, so a null in the source is turned into whatever that helper returns
            // instead of reaching the record as DBNull.
            lineRow.SetSqlString(0, CheckForDBNullValueForString(row["StoreCode"]).ToString());
            lineRow.SetSqlString(1, CheckForDBNullValueForString(row["Description"]).ToString());
            // The five physical address lines map to consecutive ordinals: PhysicalAddress01 goes
            // to 9 and PhysicalAddress05 to 13, that is, 8 plus the line number.
            lineRow.SetSqlString(9, CheckForDBNullValueForString(row["PhysicalAddress01"]).ToString());
            lineRow.SetSqlString(10, CheckForDBNullValueForString(row["PhysicalAddress02"]).ToString());
            lineRow.SetSqlString(11, CheckForDBNullValueForString(row["PhysicalAddress03"]).ToString());
            lineRow.SetSqlString(12, CheckForDBNullValueForString(row["PhysicalAddress04"]).ToString());
            lineRow.SetSqlString(13, CheckForDBNullValueForString(row["PhysicalAddress05"]).ToString());
            // Telephone and Fax sit at 15 and 16, and Email at 18, matching their positions in the
            // metadata above.
            lineRow.SetSqlString(15, CheckForDBNullValueForString(row["Telephone"]).ToString());
            lineRow.SetSqlString(16, CheckForDBNullValueForString(row["Fax"]).ToString());
            lineRow.SetSqlString(18, CheckForDBNullValueForString(row["Email"]).ToString());
            // The flag is converted without a null check, so DBNull in bitEvo throws
            // InvalidCastException at this row and enumeration stops.
            lineRow.SetSqlBoolean(19, Convert.ToBoolean(row["bitEvo"]));
            // Yields the shared record; the caller must consume it before requesting the next row.
            yield return lineRow;
        }
    }

    /// <summary>
    /// Produces one thirty-four-column currency record per row of the supplied table. From each
    /// DataRow only CurrCode, CurrDesc and bitEvo are read, so those three columns must exist in
    /// the source table.
    /// </summary>
    private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervCurrencyFileDT(DataTable utilityPervCurrencyFileEntityCollection)
    {
        // The array is sized to 34 and then filled slot by slot. Each slot must be assigned before
        // the SqlDataRecord is created, since the record takes its column count and types from
        // this array.
        SqlMetaData[] metadata = new SqlMetaData[34];

        // Index 0 is the integer currency code and index 1 its description of up to 30 characters.
        // The loop writes to these two ordinals.
        metadata[0] = new SqlMetaData("[CurrCode]", SqlDbType.Int);
        metadata[1] = new SqlMetaData("[CurrDesc]", SqlDbType.NVarChar, 30L);
        // Thirteen RateThis columns occupy ordinals 2 to 14, so RateThisNN sits at 1 plus NN;
        // RateThis13, for example, is at 14.
        metadata[2] = new SqlMetaData("[RateThis01]", SqlDbType.Money);
        metadata[3] = new SqlMetaData("[RateThis02]", SqlDbType.Money);
        metadata[4] = new SqlMetaData("[RateThis03]", SqlDbType.Money);
        metadata[5] = new SqlMetaData("[RateThis04]", SqlDbType.Money);
        metadata[6] = new SqlMetaData("[RateThis05]", SqlDbType.Money);
        metadata[7] = new SqlMetaData("[RateThis06]", SqlDbType.Money);
        metadata[8] = new SqlMetaData("[RateThis07]", SqlDbType.Money);
        metadata[9] = new SqlMetaData("[RateThis08]", SqlDbType.Money);
        metadata[10] = new SqlMetaData("[RateThis09]", SqlDbType.Money);
        metadata[11] = new SqlMetaData("[RateThis10]", SqlDbType.Money);
        metadata[12] = new SqlMetaData("[RateThis11]", SqlDbType.Money);
        metadata[13] = new SqlMetaData("[RateThis12]", SqlDbType.Money);
        metadata[14] = new SqlMetaData("[RateThis13]", SqlDbType.Money);
        // Thirteen RateLast columns follow at ordinals 15 to 27, so RateLastNN sits at 14 plus NN;
        // RateLast01 is 15 and RateLast13 is 27.
        metadata[15] = new SqlMetaData("[RateLast01]", SqlDbType.Money);
        metadata[16] = new SqlMetaData("[RateLast02]", SqlDbType.Money);
        metadata[17] = new SqlMetaData("[RateLast03]", SqlDbType.Money);
        metadata[18] = new SqlMetaData("[RateLast04]", SqlDbType.Money);
        metadata[19] = new SqlMetaData("[RateLast05]", SqlDbType.Money);
        metadata[20] = new SqlMetaData("[RateLast06]", SqlDbType.Money);
        metadata[21] = new SqlMetaData("[RateLast07]", SqlDbType.Money);
        metadata[22] = new SqlMetaData("[RateLast08]", SqlDbType.Money);
        metadata[23] = new SqlMetaData("[RateLast09]", SqlDbType.Money);
        metadata[24] = new SqlMetaData("[RateLast10]", SqlDbType.Money);
        metadata[25] = new SqlMetaData("[RateLast11]", SqlDbType.Money);
        metadata[26] = new SqlMetaData("[RateLast12]", SqlDbType.Money);
        metadata[27] = new SqlMetaData("[RateLast13]", SqlDbType.Money);
        // Ordinals 28 to 32 hold the variance account, variance percentage, field format, EU code
        // and entry method, and 33 holds bitEvo, the last ordinal written in the loop.
        metadata[28] = new SqlMetaData("[VarianceAccount]", SqlDbType.NChar, 7L);
        metadata[29] = new SqlMetaData("[VariancePercentage]", SqlDbType.Money);
        metadata[30] = new SqlMetaData("[FieldFormat]", SqlDbType.NChar, 5L);
        metadata[31] = new SqlMetaData("[EUcode]", SqlDbType.NChar, 2L);
        metadata[32] = new SqlMetaData("[EntryMethod]", SqlDbType.NChar, 1L);
        metadata[33] = new SqlMetaData("[bitEvo]", SqlDbType.Bit);

        // One record reused for all rows, with the same consume-before-advancing rule as the other
        // methods.
        SqlDataRecord lineRow = new SqlDataRecord(metadata);

        foreach (DataRow row in utilityPervCurrencyFileEntityCollection.Rows)
        {
            // CurrCode is converted directly with no null-check helper. Convert.ToInt32 throws
            // InvalidCastException on DBNull and FormatException on non-numeric text, and either
            // ends the enumeration at that row.
            lineRow.SetSqlInt32(0, Convert.ToInt32(row["CurrCode"]));
            // The description goes through the string null-check helper, so a null source value
            // does not reach the record as DBNull.
            lineRow.SetSqlString(1, CheckForDBNullValueForString(row["CurrDesc"]).ToString());
            // bitEvo is the last ordinal, 33. A DBNull here throws InvalidCastException during
            // Convert.ToBoolean.
            lineRow.SetSqlBoolean(33, Convert.ToBoolean(row["bitEvo"]));
            yield return lineRow;
        }
    }

    /// <summary>
    /// Converts ledger parameter rows into forty-eight-column records. The account names come
    /// through as strings, and the twenty pairs of year start and end dates are copied one by one
    /// with an explicit null for each missing date. Only SalesAcc, PurchAcc, YearStart01 to
    /// YearStart20, YearEnd01 to YearEnd20 and bitEvo are read by name from each DataRow.
    /// </summary>
    private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervLedgerParaDT(DataTable utilityPervLedgerParaEntityCollection)
    {
        // Layout: ordinal 0 is a money amount, 1 and 2 are account names, 3 to 6 are period dates,
        // 7 to 46 are twenty alternating YearStart/YearEnd pairs, and 47 is bitEvo.
        SqlMetaData[] metadata = new SqlMetaData[48];

        metadata[0] = new SqlMetaData("[LastProfitLossAmt]", SqlDbType.Money);
        metadata[1] = new SqlMetaData("[SalesAcc]", SqlDbType.NVarChar, 100L);
        metadata[2] = new SqlMetaData("[PurchAcc]", SqlDbType.NVarChar, 100L);
        // Ordinals 3 to 6 hold the first and twelfth period boundaries for this and last year,
        // ahead of the yearly pairs.
        metadata[3] = new SqlMetaData("[PerStartThis01]", SqlDbType.DateTime);
        metadata[4] = new SqlMetaData("[PerStartLast01]", SqlDbType.DateTime);
        metadata[5] = new SqlMetaData("[PerEndThis12]", SqlDbType.DateTime);
        metadata[6] = new SqlMetaData("[PerEndLast12]", SqlDbType.DateTime);
        // The yearly pairs follow a fixed pattern: YearStartNN sits at 5 plus 2 times NN and
        // YearEndNN at 6 plus 2 times NN. For example, YearStart01 is 7 and YearEnd01 is 8, and
        // YearStart20 is 45 and YearEnd20 is 46.
        metadata[7] = new SqlMetaData("[YearStart01]", SqlDbType.DateTime);
        metadata[8] = new SqlMetaData("[YearEnd01]", SqlDbType.DateTime);
        metadata[9] = new SqlMetaData("[YearStart02]", SqlDbType.DateTime);
        metadata[10] = new SqlMetaData("[YearEnd02]", SqlDbType.DateTime);
        metadata[11] = new SqlMetaData("[YearStart03]", SqlDbType.DateTime);
        metadata[12] = new SqlMetaData("[YearEnd03]", SqlDbType.DateTime);
        metadata[13] = new SqlMetaData("[YearStart04]", SqlDbType.DateTime);
        metadata[14] = new SqlMetaData("[YearEnd04]", SqlDbType.DateTime);
        metadata[15] = new SqlMetaData("[YearStart05]", SqlDbType.DateTime);
        metadata[16] = new SqlMetaData("[YearEnd05]", SqlDbType.DateTime);
        metadata[17] = new SqlMetaData("[YearStart06]", SqlDbType.DateTime);
        metadata[18] = new SqlMetaData("[YearEnd06]", SqlDbType.DateTime);
        metadata[19] = new SqlMetaData("[YearStart07]", SqlDbType.DateTime);
        metadata[20] = new SqlMetaData("[YearEnd07]", SqlDbType.DateTime);
        metadata[21] = new SqlMetaData("[YearStart08]", SqlDbType.DateTime);
        metadata[22] = new SqlMetaData("[YearEnd08]", SqlDbType.DateTime);
        metadata[23] = new SqlMetaData("[YearStart09]", SqlDbType.DateTime);
        metadata[24] = new SqlMetaData("[YearEnd09]", SqlDbType.DateTime);
        metadata[25] = new SqlMetaData("[YearStart10]", SqlDbType.DateTime);
        metadata[26] = new SqlMetaData("[YearEnd10]", SqlDbType.DateTime);
        metadata[27] = new SqlMetaData("[YearStart11]", SqlDbType.DateTime);
        metadata[28] = new SqlMetaData("[YearEnd11]", SqlDbType.DateTime);
        metadata[29] = new SqlMetaData("[YearStart12]", SqlDbType.DateTime);
        metadata[30] = new SqlMetaData("[YearEnd12]", SqlDbType.DateTime);
        metadata[31] = new SqlMetaData("[YearStart13]", SqlDbType.DateTime);
        metadata[32] = new SqlMetaData("[YearEnd13]", SqlDbType.DateTime);
        metadata[33] = new SqlMetaData("[YearStart14]", SqlDbType.DateTime);
        metadata[34] = new SqlMetaData("[YearEnd14]", SqlDbType.DateTime);
        metadata[35] = new SqlMetaData("[YearStart15]", SqlDbType.DateTime);
        metadata[36] = new SqlMetaData("[YearEnd15]", SqlDbType.DateTime);
        metadata[37] = new SqlMetaData("[YearStart16]", SqlDbType.DateTime);
        metadata[38] = new SqlMetaData("[YearEnd16]", SqlDbType.DateTime);
        metadata[39] = new SqlMetaData("[YearStart17]", SqlDbType.DateTime);
        metadata[40] = new SqlMetaData("[YearEnd17]", SqlDbType.DateTime);
        metadata[41] = new SqlMetaData("[YearStart18]", SqlDbType.DateTime);
        metadata[42] = new SqlMetaData("[YearEnd18]", SqlDbType.DateTime);
        metadata[43] = new SqlMetaData("[YearStart19]", SqlDbType.DateTime);
        metadata[44] = new SqlMetaData("[YearEnd19]", SqlDbType.DateTime);
        metadata[45] = new SqlMetaData("[YearStart20]", SqlDbType.DateTime);
        metadata[46] = new SqlMetaData("[YearEnd20]", SqlDbType.DateTime);
        metadata[47] = new SqlMetaData("[bitEvo]", SqlDbType.Bit);

        // As in the other methods, a single record is refilled per row and yielded, so values are
        // only current until the next MoveNext.
        SqlDataRecord lineRow = new SqlDataRecord(metadata);

        foreach (DataRow row in utilityPervLedgerParaEntityCollection.Rows)
        {
            // This method uses the CLR-typed setters (SetString, SetDateTime, SetBoolean) where
            // the others use the SqlTypes setters. Both write the same column types here. The
            // account names pass through the string null-check helper first.
            lineRow.SetString(1, CheckForDBNullValueForString(row["SalesAcc"]).ToString());
            lineRow.SetString(2, CheckForDBNullValueForString(row["PurchAcc"]).ToString());

            // Each date is copied only when the source is neither DBNull nor an empty string. The
            // second test covers text columns holding "", which would otherwise reach
            // Convert.ToDateTime and throw FormatException. A non-empty string that does not
            // parse, such as a single space, still throws.
            if (!row.IsNull("YearStart01") && !string.IsNullOrEmpty(row["YearStart01"].ToString()))
            {
                lineRow.SetDateTime(7, Convert.ToDateTime(row["YearStart01"]));
            }
            else
            {
                // Because the record is reused, the explicit DBNull matters: without it, a row
                // with no YearStart01 would carry the previous row's date into its own record.
                lineRow.SetDBNull(7);
            }
            // Each end date follows the same guard as its start, at the next ordinal: YearEnd01
            // goes to 8, immediately after YearStart01 at 7.
            if (!row.IsNull("YearEnd01") && !string.IsNullOrEmpty(row["YearEnd01"].ToString()))
            {
                lineRow.SetDateTime(8, Convert.ToDateTime(row["YearEnd01"]));
            }
            else
            {
                lineRow.SetDBNull(8);
            }

            // The second pair begins at ordinal 9, two past the first pair's start, and every
            // later pair steps by two the same way.
            if (!row.IsNull("YearStart02") && !string.IsNullOrEmpty(row["YearStart02"].ToString()))
            {
                lineRow.SetDateTime(9, Convert.ToDateTime(row["YearStart02"]));
            }
            else
            {
                lineRow.SetDBNull(9);
            }
            if (!row.IsNull("YearEnd02") && !string.IsNullOrEmpty(row["YearEnd02"].ToString()))
            {
                lineRow.SetDateTime(10, Convert.ToDateTime(row["YearEnd02"]));
            }
            else
            {
                lineRow.SetDBNull(10);
            }

            // Pair 3 fills ordinals 11 and 12; the null-or-empty check and the DBNull fallback
            // work as in pair 1.
            if (!row.IsNull("YearStart03") && !string.IsNullOrEmpty(row["YearStart03"].ToString()))
            {
                lineRow.SetDateTime(11, Convert.ToDateTime(row["YearStart03"]));
            }
            else
            {
                lineRow.SetDBNull(11);
            }
            if (!row.IsNull("YearEnd03") && !string.IsNullOrEmpty(row["YearEnd03"].ToString()))
            {
                lineRow.SetDateTime(12, Convert.ToDateTime(row["YearEnd03"]));
            }
            else
            {
                lineRow.SetDBNull(12);
            }

            if (!row.IsNull("YearStart04") && !string.IsNullOrEmpty(row["YearStart04"].ToString()))
            {
                lineRow.SetDateTime(13, Convert.ToDateTime(row["YearStart04"]));
            }
            else
            {
                lineRow.SetDBNull(13);
            }
            if (!row.IsNull("YearEnd04") && !string.IsNullOrEmpty(row["YearEnd04"].ToString()))
            {
                lineRow.SetDateTime(14, Convert.ToDateTime(row["YearEnd04"]));
            }
            else
            {
                lineRow.SetDBNull(14);
            }

            if (!row.IsNull("YearStart05") && !string.IsNullOrEmpty(row["YearStart05"].ToString()))
            {
                lineRow.SetDateTime(15, Convert.ToDateTime(row["YearStart05"]));
            }
            else
            {
                lineRow.SetDBNull(15);
            }
            if (!row.IsNull("YearEnd05") && !string.IsNullOrEmpty(row["YearEnd05"].ToString()))
            {
                lineRow.SetDateTime(16, Convert.ToDateTime(row["YearEnd05"]));
            }
            else
            {
                lineRow.SetDBNull(16);
            }

            // Pair 6 fills ordinals 17 and 18: 5 plus 12 for the start and 6 plus 12 for the end.
            if (!row.IsNull("YearStart06") && !string.IsNullOrEmpty(row["YearStart06"].ToString()))
            {
                lineRow.SetDateTime(17, Convert.ToDateTime(row["YearStart06"]));
            }
            else
            {
                lineRow.SetDBNull(17);
            }
            if (!row.IsNull("YearEnd06") && !string.IsNullOrEmpty(row["YearEnd06"].ToString()))
            {
                lineRow.SetDateTime(18, Convert.ToDateTime(row["YearEnd06"]));
            }
            else
            {
                lineRow.SetDBNull(18);
            }

            if (!row.IsNull("YearStart07") && !string.IsNullOrEmpty(row["YearStart07"].ToString()))
            {
                lineRow.SetDateTime(19, Convert.ToDateTime(row["YearStart07"]));
            }
            else
            {
                lineRow.SetDBNull(19);
            }
            if (!row.IsNull("YearEnd07") && !string.IsNullOrEmpty(row["YearEnd07"].ToString()))
            {
                lineRow.SetDateTime(20, Convert.ToDateTime(row["YearEnd07"]));
            }
            else
            {
                lineRow.SetDBNull(20);
            }

            if (!row.IsNull("YearStart08") && !string.IsNullOrEmpty(row["YearStart08"].ToString()))
            {
                lineRow.SetDateTime(21, Convert.ToDateTime(row["YearStart08"]));
            }
            else
            {
                lineRow.SetDBNull(21);
            }
            if (!row.IsNull("YearEnd08") && !string.IsNullOrEmpty(row["YearEnd08"].ToString()))
            {
                lineRow.SetDateTime(22, Convert.ToDateTime(row["YearEnd08"]));
            }
            else
            {
                lineRow.SetDBNull(22);
            }

            if (!row.IsNull("YearStart09") && !string.IsNullOrEmpty(row["YearStart09"].ToString()))
            {
                lineRow.SetDateTime(23, Convert.ToDateTime(row["YearStart09"]));
            }
            else
            {
                lineRow.SetDBNull(23);
            }
            if (!row.IsNull("YearEnd09") && !string.IsNullOrEmpty(row["YearEnd09"].ToString()))
            {
                lineRow.SetDateTime(24, Convert.ToDateTime(row["YearEnd09"]));
            }
            else
            {
                lineRow.SetDBNull(24);
            }

            // Pair 10 fills ordinals 25 and 26. Changing the number of pairs means changing both
            // the metadata array and this sequence of blocks.
            if (!row.IsNull("YearStart10") && !string.IsNullOrEmpty(row["YearStart10"].ToString()))
            {
                lineRow.SetDateTime(25, Convert.ToDateTime(row["YearStart10"]));
            }
            else
            {
                lineRow.SetDBNull(25);
            }
            if (!row.IsNull("YearEnd10") && !string.IsNullOrEmpty(row["YearEnd10"].ToString()))
            {
                lineRow.SetDateTime(26, Convert.ToDateTime(row["YearEnd10"]));
            }
            else
            {
                lineRow.SetDBNull(26);
            }

            if (!row.IsNull("YearStart11") && !string.IsNullOrEmpty(row["YearStart11"].ToString()))
            {
                lineRow.SetDateTime(27, Convert.ToDateTime(row["YearStart11"]));
            }
            else
            {
                lineRow.SetDBNull(27);
            }
            if (!row.IsNull("YearEnd11") && !string.IsNullOrEmpty(row["YearEnd11"].ToString()))
            {
                lineRow.SetDateTime(28, Convert.ToDateTime(row["YearEnd11"]));
            }
            else
            {
                lineRow.SetDBNull(28);
            }

            if (!row.IsNull("YearStart12") && !string.IsNullOrEmpty(row["YearStart12"].ToString()))
            {
                lineRow.SetDateTime(29, Convert.ToDateTime(row["YearStart12"]));
            }
            else
            {
                lineRow.SetDBNull(29);
            }
            if (!row.IsNull("YearEnd12") && !string.IsNullOrEmpty(row["YearEnd12"].ToString()))
            {
                lineRow.SetDateTime(30, Convert.ToDateTime(row["YearEnd12"]));
            }
            else
            {
                lineRow.SetDBNull(30);
            }

            if (!row.IsNull("YearStart13") && !string.IsNullOrEmpty(row["YearStart13"].ToString()))
            {
                lineRow.SetDateTime(31, Convert.ToDateTime(row["YearStart13"]));
            }
            else
            {
                lineRow.SetDBNull(31);
            }
            if (!row.IsNull("YearEnd13") && !string.IsNullOrEmpty(row["YearEnd13"].ToString()))
            {
                lineRow.SetDateTime(32, Convert.ToDateTime(row["YearEnd13"]));
            }
            else
            {
                lineRow.SetDBNull(32);
            }

            if (!row.IsNull("YearStart14") && !string.IsNullOrEmpty(row["YearStart14"].ToString()))
            {
                lineRow.SetDateTime(33, Convert.ToDateTime(row["YearStart14"]));
            }
            else
            {
                lineRow.SetDBNull(33);
            }
            if (!row.IsNull("YearEnd14") && !string.IsNullOrEmpty(row["YearEnd14"].ToString()))
            {
                lineRow.SetDateTime(34, Convert.ToDateTime(row["YearEnd14"]));
            }
            else
            {
                lineRow.SetDBNull(34);
            }

            // Pair 15 fills ordinals 35 and 36, still following the 5 plus 2 times NN rule.
            if (!row.IsNull("YearStart15") && !string.IsNullOrEmpty(row["YearStart15"].ToString()))
            {
                lineRow.SetDateTime(35, Convert.ToDateTime(row["YearStart15"]));
            }
            else
            {
                lineRow.SetDBNull(35);
            }
            if (!row.IsNull("YearEnd15") && !string.IsNullOrEmpty(row["YearEnd15"].ToString()))
            {
                lineRow.SetDateTime(36, Convert.ToDateTime(row["YearEnd15"]));
            }
            else
            {
                lineRow.SetDBNull(36);
            }

            if (!row.IsNull("YearStart16") && !string.IsNullOrEmpty(row["YearStart16"].ToString()))
            {
                lineRow.SetDateTime(37, Convert.ToDateTime(row["YearStart16"]));
            }
            else
            {
                lineRow.SetDBNull(37);
            }
            if (!row.IsNull("YearEnd16") && !string.IsNullOrEmpty(row["YearEnd16"].ToString()))
            {
                lineRow.SetDateTime(38, Convert.ToDateTime(row["YearEnd16"]));
            }
            else
            {
                lineRow.SetDBNull(38);
            }

            if (!row.IsNull("YearStart17") && !string.IsNullOrEmpty(row["YearStart17"].ToString()))
            {
                lineRow.SetDateTime(39, Convert.ToDateTime(row["YearStart17"]));
            }
            else
            {
                lineRow.SetDBNull(39);
            }
            if (!row.IsNull("YearEnd17") && !string.IsNullOrEmpty(row["YearEnd17"].ToString()))
            {
                lineRow.SetDateTime(40, Convert.ToDateTime(row["YearEnd17"]));
            }
            else
            {
                lineRow.SetDBNull(40);
            }

            if (!row.IsNull("YearStart18") && !string.IsNullOrEmpty(row["YearStart18"].ToString()))
            {
                lineRow.SetDateTime(41, Convert.ToDateTime(row["YearStart18"]));
            }
            else
            {
                lineRow.SetDBNull(41);
            }
            if (!row.IsNull("YearEnd18") && !string.IsNullOrEmpty(row["YearEnd18"].ToString()))
            {
                lineRow.SetDateTime(42, Convert.ToDateTime(row["YearEnd18"]));
            }
            else
            {
                lineRow.SetDBNull(42);
            }

            if (!row.IsNull("YearStart19") && !string.IsNullOrEmpty(row["YearStart19"].ToString()))
            {
                lineRow.SetDateTime(43, Convert.ToDateTime(row["YearStart19"]));
            }
            else
            {
                lineRow.SetDBNull(43);
            }
            if (!row.IsNull("YearEnd19") && !string.IsNullOrEmpty(row["YearEnd19"].ToString()))
            {
                lineRow.SetDateTime(44, Convert.ToDateTime(row["YearEnd19"]));
            }
            else
            {
                lineRow.SetDBNull(44);
            }

            // The twentieth and final pair lands at 45 and 46, leaving 47 for bitEvo.
            if (!row.IsNull("YearStart20") && !string.IsNullOrEmpty(row["YearStart20"].ToString()))
            {
                lineRow.SetDateTime(45, Convert.ToDateTime(row["YearStart20"]));
            }
            else
            {
                lineRow.SetDBNull(45);
            }
            if (!row.IsNull("YearEnd20") && !string.IsNullOrEmpty(row["YearEnd20"].ToString()))
            {
                lineRow.SetDateTime(46, Convert.ToDateTime(row["YearEnd20"]));
            }
            else
            {
                lineRow.SetDBNull(46);
            }

            // The flag is converted without a null check, so DBNull here throws
            // InvalidCastException after all dates for the row have been written, and the partly
            // filled record is never yielded.
            lineRow.SetBoolean(47, Convert.ToBoolean(row["bitEvo"]));
            // Yields the shared record once per source row; an empty table yields nothing.
            yield return lineRow;
        }
    }
}
}
