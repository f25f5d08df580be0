/*
 * Converts rows from three DataTables into lazy streams of SqlDataRecord, which is the form
 * ADO.NET accepts as the value of a structured (table-valued) parameter. The three kinds of rows
 * are financial categories, tax parameters with forty percentage slots, and forty tax
 * descriptions. Each method builds one SqlDataRecord whose column layout is fixed by its
 * SqlMetaData list. For every DataRow it overwrites that same record's fields by ordinal and
 * yields it, so the consumer must read each record before moving to the next. The methods share no
 * state, and null handling for most fields goes through the CheckForDBNullValue helpers, while
 * each bitEvo-style flag is converted directly.
 */
namespace Palladium.BusinessService.ControlPanel
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlTypes;
    using Palladium.Common;
    using Palladium.Entities;
    using Palladium.Model;
    using System.Web;
    using System.Data.Entity;
    using System.Web.UI.WebControls;
    using Microsoft.SqlServer.Server;
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Produces one five-column record per financial-category row (FinCode, FinDesc and three
        /// bit flags). Because this is an iterator, nothing runs when the method is called. The
        /// DataTable is read, and any conversion exception is thrown, only while the result is
        /// enumerated, for example when a command that uses it executes. The ordinals used in the
        /// loop must stay in step with the order of the SqlMetaData list below: adding or
        /// reordering a column means renumbering every later SetSql call.
        /// </summary>
        System.Collections.Generic.IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>
        CreateSqlDataRecordsForUtilityPervFinancialCatDT(DataTable utilityPervFinancialCatEntityCollection)
        {

            // create the records to send as a result set.
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                   new Microsoft.SqlServer.Server.SqlMetaData("[FinCode]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[FinDesc]", System.Data.SqlDbType.NVarChar, 100),
                   new Microsoft.SqlServer.Server.SqlMetaData("[bIsBalanceSheet]", System.Data.SqlDbType.Bit),
                   new Microsoft.SqlServer.Server.SqlMetaData("[bIsDebit]", System.Data.SqlDbType.Bit),
                   new Microsoft.SqlServer.Server.SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit));
            // An empty DataTable yields no records at all. Reading a column name that the table
            // lacks makes the DataRow indexer throw ArgumentException at that row.
            foreach (DataRow record in utilityPervFinancialCatEntityCollection.Rows)
            {
                // The helper's result goes through Convert.ToInt32, which rounds a fractional
                // numeric value to the nearest integer, with halves going to the even neighbour:
                // 7.5 becomes 8 and 6.5 becomes 6. A value outside the Int32 range throws
                // OverflowException.
                lineRow.SetSqlInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(record["FinCode"])));
                // The helper's result is turned into a string with ToString and stored through
                // SqlString's implicit conversion into the NVarChar(100) column at ordinal 1.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(record["FinDesc"])
                    .ToString());
                // Unlike FinCode and FinDesc, the three flags are not passed through a DBNull
                // helper. A DBNull in bIsBalanceSheet, bIsDebit or bitEvo therefore makes
                // Convert.ToBoolean throw InvalidCastException. A numeric 0 or 1 converts to false
                // or true, and strings must read "True" or "False".
                lineRow.SetSqlBoolean(2, Convert.ToBoolean(record["bIsBalanceSheet"]));
                lineRow.SetSqlBoolean(3, Convert.ToBoolean(record["bIsDebit"]));
                lineRow.SetSqlBoolean(4, Convert.ToBoolean(record["bitEvo"]));
                // The same lineRow instance is yielded on every pass and then overwritten by the
                // next row. Buffering the results, for example with ToList, would give N
                // references that all show the last row's values.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Produces one 45-column record per tax-parameter row, at ordinals 0 to 44. The columns
        /// are the ID, two account strings up to 100 characters, a DefaultExclusive byte, then
        /// TaxPercent01 to TaxPercent40 as Int. The bitEvo bit column sits between TaxPercent20 and
        /// TaxPercent21, so the percentage ordinals are not one continuous run. Any change to this
        /// metadata list must be mirrored in the SetSql ordinals in the loop.
        /// </summary>
        System.Collections.Generic.IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>
        CreateSqlDataRecordsForPervTaxParaDT(DataTable UtilityPervTaxParaCatEntityCollection)
        {

            // create the records to send as a result set.
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                   new Microsoft.SqlServer.Server.SqlMetaData("[ID]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxControlAcc]", System.Data.SqlDbType.NVarChar, 100),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxProvisionAcc]", System.Data.SqlDbType.NVarChar, 100),
                   new Microsoft.SqlServer.Server.SqlMetaData("[DefaultExclusive]", System.Data.SqlDbType.TinyInt),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent01]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent02]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent03]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent04]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent05]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent06]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent07]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent08]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent09]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent10]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent11]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent12]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent13]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent14]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent15]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent16]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent17]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent18]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent19]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent20]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent21]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent22]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent23]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent24]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent25]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent26]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent27]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent28]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent29]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent30]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent31]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent32]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent33]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent34]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent35]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent36]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent37]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent38]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent39]", System.Data.SqlDbType.Int),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxPercent40]", System.Data.SqlDbType.Int));
            // Deferred execution applies as in the financial-category method: rows are read one at
            // a time during enumeration, and an empty table produces an empty sequence.
            foreach (DataRow record in UtilityPervTaxParaCatEntityCollection.Rows)
            {
                // ID is read through the same decimal helper as the percentages and then rounded
                // into Int32 by Convert.ToInt32. A value beyond about 2.1 billion throws
                // OverflowException.
                lineRow.SetSqlInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(record["ID"])));
                // TaxControlAcc and TaxProvisionAcc go to ordinals 1 and 2 as NVarChar(100), after
                // the string helper and ToString.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(record["TaxControlAcc"])
                    .ToString());
                lineRow.SetSqlString(2, CheckForDBNullValueForString(record["TaxProvisionAcc"])
                    .ToString());
                // DefaultExclusive feeds a TinyInt column, so Convert.ToByte accepts only 0 to
                // 255. A value of 256 or -1 throws OverflowException, and a fractional numeric
                // value is rounded, so 1.5 becomes 2.
                lineRow.SetSqlByte(3, Convert.ToByte(CheckForDBNullValueForByte(record["DefaultExclusive"])));
                // For TaxPercent01 to TaxPercent20 the ordinal is the slot number plus 3. So
                // TaxPercent01 lands at 4, TaxPercent10 at 13 and TaxPercent20 at 23. Each value
                // is rounded to a whole number, so a stored 14.5 arrives as 14 and 15.5 as 16,
                // with no fractional part kept.
                lineRow.SetSqlInt32(4, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent01"])));
                lineRow.SetSqlInt32(5, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent02"])));
                lineRow.SetSqlInt32(6, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent03"])));
                lineRow.SetSqlInt32(7, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent04"])));
                lineRow.SetSqlInt32(8, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent05"])));
                lineRow.SetSqlInt32(9, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent06"])));
                lineRow.SetSqlInt32(10, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent07"])));
                lineRow.SetSqlInt32(11, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent08"])));
                lineRow.SetSqlInt32(12, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent09"])));
                lineRow.SetSqlInt32(13, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent10"])));
                lineRow.SetSqlInt32(14, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent11"])));
                lineRow.SetSqlInt32(15, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent12"])));
                lineRow.SetSqlInt32(16, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent13"])));
                lineRow.SetSqlInt32(17, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent14"])));
                lineRow.SetSqlInt32(18, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent15"])));
                lineRow.SetSqlInt32(19, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent16"])));
                lineRow.SetSqlInt32(20, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent17"])));
                lineRow.SetSqlInt32(21, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent18"])));
                lineRow.SetSqlInt32(22, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent19"])));
                lineRow.SetSqlInt32(23, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent20"])));
                // bitEvo occupies ordinal 24, immediately after TaxPercent20, matching its place
                // in the metadata list. It has no DBNull guard, so a null flag throws
                // InvalidCastException.
                lineRow.SetSqlBoolean(24, Convert.ToBoolean(record["bitEvo"]));
                // From here the ordinal is the slot number plus 4 because bitEvo took ordinal 24.
                // So TaxPercent21 lands at 25, TaxPercent30 at 34 and TaxPercent40 at the last
                // ordinal, 44. Writing TaxPercent21 to ordinal 24 instead would try to put an Int
                // into the Bit column.
                lineRow.SetSqlInt32(25, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent21"])));
                lineRow.SetSqlInt32(26, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent22"])));
                lineRow.SetSqlInt32(27, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent23"])));
                lineRow.SetSqlInt32(28, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent24"])));
                lineRow.SetSqlInt32(29, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent25"])));
                lineRow.SetSqlInt32(30, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent26"])));
                lineRow.SetSqlInt32(31, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent27"])));
                lineRow.SetSqlInt32(32, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent28"])));
                lineRow.SetSqlInt32(33, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent29"])));
                lineRow.SetSqlInt32(34, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent30"])));
                lineRow.SetSqlInt32(35, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent31"])));
                lineRow.SetSqlInt32(36, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent32"])));
                lineRow.SetSqlInt32(37, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent33"])));
                lineRow.SetSqlInt32(38, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent34"])));
                lineRow.SetSqlInt32(39, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent35"])));
                lineRow.SetSqlInt32(40, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent36"])));
                lineRow.SetSqlInt32(41, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent37"])));
                lineRow.SetSqlInt32(42, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent38"])));
                lineRow.SetSqlInt32(43, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent39"])));
                lineRow.SetSqlInt32(44, Convert.ToInt32(CheckForDBNullValueForDecimal(record["TaxPercent40"])));
                // As in the other methods, one shared record is yielded per row, so each must be
                // consumed before the enumerator advances.
                yield return lineRow;
            }
        }

        /// <summary>
        /// Produces one 41-column record per tax-description row, at ordinals 0 to 40. The columns
        /// are TaxDesc01 to TaxDesc40 as VarChar(50), with the bitEvo bit column inserted between
        /// the twentieth and twenty-first descriptions. The record is created once and reused for
        /// every row, and rows are read only as the sequence is enumerated.
        /// </summary>
        System.Collections.Generic.IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>
            CreateSqlDataRecordsForPervTaxDescDT(DataTable UtilityPervPervTaxDescEntityCollection)
        {

            // create the records to send as a result set.
            var lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc01]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc02cc]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc03]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc04]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc05]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc06]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc07]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc08]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc09]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc10]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc11]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc12]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc13]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc14]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc15]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc16]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc17]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc18]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc19]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc20]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[bitEvo]", System.Data.SqlDbType.Bit),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc21]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc22]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc23]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc24]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc25]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc26]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc27]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc28]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc29]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc30]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc31]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc32]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc33]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc34]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc35]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc36]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc37]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc38]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc39]", System.Data.SqlDbType.VarChar, 50),
                   new Microsoft.SqlServer.Server.SqlMetaData("[TaxDesc40]", System.Data.SqlDbType.VarChar, 50));
            // Zero rows in the table give zero records. A table missing any of the forty TaxDesc
            // columns or bitEvo throws ArgumentException on the first row read.
            foreach (DataRow record in UtilityPervPervTaxDescEntityCollection.Rows)
            {
                // For TaxDesc01 to TaxDesc20 the ordinal is the slot number minus 1. So TaxDesc01
                // goes to 0, TaxDesc10 to 9 and TaxDesc20 to 19. Each value passes through the
                // string helper and ToString before the implicit SqlString conversion.
                lineRow.SetSqlString(0, CheckForDBNullValueForString(record["TaxDesc01"])
                        .ToString());
                // The value is read from the DataTable column TaxDesc02 and written by ordinal 1,
                // whose metadata entry is declared as [TaxDesc02cc]. Because the write is by
                // position, the two names do not have to agree for this call to succeed.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(record["TaxDesc02"])
                        .ToString());
                lineRow.SetSqlString(2, CheckForDBNullValueForString(record["TaxDesc03"])
                        .ToString());
                lineRow.SetSqlString(3, CheckForDBNullValueForString(record["TaxDesc04"])
                        .ToString());
                lineRow.SetSqlString(4, CheckForDBNullValueForString(record["TaxDesc05"])
                        .ToString());
                lineRow.SetSqlString(5, CheckForDBNullValueForString(record["TaxDesc06"])
                        .ToString());
                lineRow.SetSqlString(6, CheckForDBNullValueForString(record["TaxDesc07"])
                        .ToString());
                lineRow.SetSqlString(7, CheckForDBNullValueForString(record["TaxDesc08"])
                        .ToString());
                lineRow.SetSqlString(8, CheckForDBNullValueForString(record["TaxDesc09"])
                        .ToString());
                lineRow.SetSqlString(9, CheckForDBNullValueForString(record["TaxDesc10"])
                        .ToString());
                lineRow.SetSqlString(10, CheckForDBNullValueForString(record["TaxDesc11"])
                        .ToString());
                lineRow.SetSqlString(11, CheckForDBNullValueForString(record["TaxDesc12"])
                        .ToString());
                lineRow.SetSqlString(12, CheckForDBNullValueForString(record["TaxDesc13"])
                        .ToString());
                lineRow.SetSqlString(13, CheckForDBNullValueForString(record["TaxDesc14"])
                        .ToString());
                lineRow.SetSqlString(14, CheckForDBNullValueForString(record["TaxDesc15"])
                        .ToString());
                lineRow.SetSqlString(15, CheckForDBNullValueForString(record["TaxDesc16"])
                        .ToString());
                lineRow.SetSqlString(16, CheckForDBNullValueForString(record["TaxDesc17"])
                        .ToString());
                lineRow.SetSqlString(17, CheckForDBNullValueForString(record["TaxDesc18"])
                        .ToString());
                lineRow.SetSqlString(18, CheckForDBNullValueForString(record["TaxDesc19"])
                        .ToString());
                lineRow.SetSqlString(19, CheckForDBNullValueForString(record["TaxDesc20"])
                        .ToString());
                // bitEvo takes ordinal 20, the slot TaxDesc21 would otherwise have used. As in the
                // other tables, a DBNull here throws InvalidCastException because the value goes
                // straight to Convert.ToBoolean.
                lineRow.SetSqlBoolean(20, Convert.ToBoolean(record["bitEvo"]));
                // After bitEvo the ordinal equals the slot number. So TaxDesc21 goes to 21,
                // TaxDesc30 to 30 and TaxDesc40 to 40, which is one more than a layout without the
                // flag column would use.
                lineRow.SetSqlString(21, CheckForDBNullValueForString(record["TaxDesc21"])
                        .ToString());
                lineRow.SetSqlString(22, CheckForDBNullValueForString(record["TaxDesc22"])
                        .ToString());
                lineRow.SetSqlString(23, CheckForDBNullValueForString(record["TaxDesc23"])
                        .ToString());
                lineRow.SetSqlString(24, CheckForDBNullValueForString(record["TaxDesc24"])
                        .ToString());
                lineRow.SetSqlString(25, CheckForDBNullValueForString(record["TaxDesc25"])
                        .ToString());
                lineRow.SetSqlString(26, CheckForDBNullValueForString(record["TaxDesc26"])
                        .ToString());
                lineRow.SetSqlString(27, CheckForDBNullValueForString(record["TaxDesc27"])
                        .ToString());
                lineRow.SetSqlString(28, CheckForDBNullValueForString(record["TaxDesc28"])
                        .ToString());
                lineRow.SetSqlString(29, CheckForDBNullValueForString(record["TaxDesc29"])
                        .ToString());
                lineRow.SetSqlString(30, CheckForDBNullValueForString(record["TaxDesc30"])
                        .ToString());
                lineRow.SetSqlString(31, CheckForDBNullValueForString(record["TaxDesc31"])
                        .ToString());
                lineRow.SetSqlString(32, CheckForDBNullValueForString(record["TaxDesc32"])
                        .ToString());
                lineRow.SetSqlString(33, CheckForDBNullValueForString(record["TaxDesc33"])
                        .ToString());
                lineRow.SetSqlString(34, CheckForDBNullValueForString(record["TaxDesc34"])
                        .ToString());
                lineRow.SetSqlString(35, CheckForDBNullValueForString(record["TaxDesc35"])
                        .ToString());
                lineRow.SetSqlString(36, CheckForDBNullValueForString(record["TaxDesc36"])
                        .ToString());
                lineRow.SetSqlString(37, CheckForDBNullValueForString(record["TaxDesc37"])
                        .ToString());
                lineRow.SetSqlString(38, CheckForDBNullValueForString(record["TaxDesc38"])
                        .ToString());
                lineRow.SetSqlString(39, CheckForDBNullValueForString(record["TaxDesc39"])
                        .ToString());
                // TaxDesc40 fills ordinal 40, the last of the 41 columns, so every metadata column
                // is set on each pass. No value from an earlier row is left behind in the shared
                // record.
                lineRow.SetSqlString(40, CheckForDBNullValueForString(record["TaxDesc40"])
                        .ToString());
                // The yielded record is the same object on every iteration and is overwritten when
                // the enumerator resumes. Callers must read each record before requesting the next
                // one.
                yield return lineRow;
            }
        }
    }
}
