/*
 * Streams ledger master entities to SQL Server as rows of a 277-column table type, one
 * SqlDataRecord per entity, for use as a table-valued parameter. The single iterator method is
 * lazy: the metadata is built and the input is copied with ToList only when a consumer first calls
 * MoveNext. Each entity then fills ordinals 0 to 276 of one shared record before that record is
 * yielded. Values pass through the class's CheckForDBNullValueForDecimal and
 * CheckForDBNullValueForString helpers and then through Convert calls, so conversion errors appear
 * while the sequence is being read, not when the method is called. Unlike the DataTable-based
 * builders in this class, every declared column is written for every entity, so no value carries
 * over from the previous row.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Common;
using Palladium.Entities.ControlPanel;
using System.Collections;
using Microsoft.SqlServer.Server;
using System.Data;
using System.Transactions;
using System.Linq.Expressions;
using System.Security.Cryptography.X509Certificates;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        #region SQL Table Packages
        /// <summary>
        /// Create Method to import UtilityPervLedgerMaster DataTable as SQLServer2008 table type.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervLedgerMasterDT(IEnumerable<UtilityPervLedgerMasterEntity> PervLedgerMasterEntity)
        {
            // Create the row definition representing SQL table type.
            SqlDataRecord lineRow = new SqlDataRecord(

                   new SqlMetaData("[FinancialCategory]", SqlDbType.Int),
                   new SqlMetaData("[AccNumber]", SqlDbType.NVarChar, 50),
                   new SqlMetaData("[AccDesc]", SqlDbType.NVarChar, 50),
                   new SqlMetaData("[ReportWriterCategory]", SqlDbType.SmallInt),
                   new SqlMetaData("[LinkCode]", SqlDbType.Char, 15),
                   new SqlMetaData("[GAAPFinCat]", SqlDbType.Char, 15),
                   new SqlMetaData("[NumberSubAccs]", SqlDbType.SmallInt),
                   new SqlMetaData("[BalanceThis01]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis02]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis03]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis04]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis05]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis06]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis07]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis08]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis09]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis10]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis11]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis12]", SqlDbType.Money),
                   new SqlMetaData("[BalanceThis13]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast01]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast02]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast03]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast04]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast05]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast06]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast07]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast08]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast09]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast10]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast11]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast12]", SqlDbType.Money),
                   new SqlMetaData("[BalanceLast13]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis01]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis02]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis03]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis04]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis05]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis06]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis07]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis08]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis09]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis10]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis11]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis12]", SqlDbType.Money),
                   new SqlMetaData("[BudgetThis13]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext01]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext02]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext03]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext04]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext05]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext06]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext07]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext08]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext09]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext10]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext11]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext12]", SqlDbType.Money),
                   new SqlMetaData("[BudgetNext13]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast01]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast02]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast03]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast04]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast05]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast06]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast07]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast08]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast09]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast10]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast11]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast12]", SqlDbType.Money),
                   new SqlMetaData("[BudgetLast13]", SqlDbType.Money),
                   new SqlMetaData("[Blocked]", SqlDbType.Char, 1),
                   new SqlMetaData("[TaxType]", SqlDbType.SmallInt),
                   new SqlMetaData("[DefaultTax]", SqlDbType.Char, 1),
                   new SqlMetaData("[ActiveAccount]", SqlDbType.Bit),
                      new SqlMetaData("[bIsBalanceSheet]", SqlDbType.Bit),
                      new SqlMetaData("[bIsDebit]", SqlDbType.Bit),
                      new SqlMetaData("[bitEvo]", SqlDbType.Bit),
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

            // The entity set is materialised once with ToList, so the source query runs a single
            // time before any row is streamed. A null argument throws here, and an empty set
            // yields no rows.
            foreach (var entity in PervLedgerMasterEntity.ToList())
            {
                // Field ordinals must follow the SqlMetaData order above. For example, ordinal 0
                // is [FinancialCategory], 7 is [BalanceThis01] and 79 is [Balance01]. Adding or
                // removing a column above shifts every later ordinal.
                lineRow.SetInt32(0, Convert.ToInt32((CheckForDBNullValueForDecimal(entity.FinancialCategory))));
                // The string helper's result feeds the NVarChar(50) column. The ToString call
                // means a null returned by the helper throws NullReferenceException rather than
                // sending a SQL NULL.
                lineRow.SetString(1, CheckForDBNullValueForString(entity.AccNumber).ToString());
                // AccDesc takes ordinal 2 and the same NVarChar(50) declaration as AccNumber.
                // SqlDataRecord checks each setter against the SqlDbType declared at that ordinal,
                // so replacing SetString here with a numeric setter, or moving a numeric column
                // into this slot, throws InvalidCastException when the row is built.
                lineRow.SetString(2, CheckForDBNullValueForString(entity.AccDesc).ToString());
                // The SmallInt column takes Int16, so the decimal must lie between -32768 and
                // 32767 after rounding. Otherwise Convert.ToInt16 throws OverflowException, and
                // the exception surfaces while the rows are enumerated.
                lineRow.SetInt16(3, Convert.ToInt16((CheckForDBNullValueForDecimal(entity.ReportWriterCategory))));
                // [LinkCode] and [GAAPFinCat] are fixed-width Char(15) columns, so SQL Server pads
                // shorter values with trailing spaces.
                lineRow.SetString(4, CheckForDBNullValueForString(entity.LinkCode).ToString());
                // GAAPFinCat fills ordinal 5, the last text column in the seven-column header that
                // ends with NumberSubAccs at ordinal 6. Nothing in this loop calls SetDBNull, and
                // every value setter receives a decimal, a bool or the result of ToString, so this
                // code never asks for NULL in any column; an absent text value becomes whatever
                // text the string helper produces.
                lineRow.SetString(5, CheckForDBNullValueForString(entity.GAAPFinCat).ToString());
                // [NumberSubAccs] is SmallInt. It has the same Int16 range and half-to-even
                // rounding as [ReportWriterCategory].
                lineRow.SetInt16(6, Convert.ToInt16((CheckForDBNullValueForDecimal(entity.NumberSubAccs))));
                // The decimal converts implicitly to SqlMoney, which keeps four decimal places. A
                // value beyond the money range throws OverflowException.
                lineRow.SetSqlMoney(7, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis01))));
                // BalanceThis02 lands at ordinal 8. Each money setter runs Convert.ToDecimal on
                // the helper's result and then relies on the implicit decimal-to-SqlMoney
                // conversion. If the helper returns something Convert cannot turn into a decimal,
                // this line throws FormatException or InvalidCastException.
                lineRow.SetSqlMoney(8, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis02))));
                // BalanceThis03 sits at ordinal 9. The value must lie within the money range,
                // -922,337,203,685,477.5808 to 922,337,203,685,477.5807. A decimal outside that
                // range fails here and ends the enumeration for every later entity too.
                lineRow.SetSqlMoney(9, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis03))));
                lineRow.SetSqlMoney(10, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis04))));
                // BalanceThis05 goes to ordinal 7 + 4 = 11. The first period block starts at 7,
                // not 0, because the seven header columns, FinancialCategory through
                // NumberSubAccs, use ordinals 0 to 6.
                lineRow.SetSqlMoney(11, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis05))));
                lineRow.SetSqlMoney(12, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis06))));
                // BalanceThis07 sits at ordinal 13, the middle of the thirteen BalanceThis periods
                // at ordinals 7 to 19. The ordinals are typed as literals and the setters never
                // compare names. Swapping two adjacent entity properties would still compile and
                // would quietly store each period in its neighbour's column.
                lineRow.SetSqlMoney(13, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis07))));
                lineRow.SetSqlMoney(14, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis08))));
                lineRow.SetSqlMoney(15, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis09))));
                // BalanceThis10 goes to ordinal 16. The Money metadata is declared without
                // precision or scale, unlike a Decimal(18,4) column, so the four-place limit comes
                // from the money type itself and cannot be widened in this declaration.
                lineRow.SetSqlMoney(16, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis10))));
                lineRow.SetSqlMoney(17, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis11))));
                lineRow.SetSqlMoney(18, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis12))));
                // BalanceThis13 closes the first block at ordinal 19, which is 7 + 13 - 1. The
                // next ordinal, 20, starts BalanceLast01 directly, with no gap between the blocks.
                lineRow.SetSqlMoney(19, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceThis13))));
                // Ordinals 20 to 32 hold [BalanceLast01] to [BalanceLast13], so period n sits at
                // ordinal 19 + n.
                lineRow.SetSqlMoney(20, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast01))));
                // BalanceLast02 sits at ordinal 21. Digits past the fourth decimal place do not
                // survive SqlMoney, so a balance of 250.00004 reaches the table type as 250.0000.
                lineRow.SetSqlMoney(21, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast02))));
                lineRow.SetSqlMoney(22, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast03))));
                lineRow.SetSqlMoney(23, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast04))));
                lineRow.SetSqlMoney(24, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast05))));
                // BalanceLast06 goes to ordinal 19 + 6 = 25. When editing this block, a quick
                // check is that each setter's ordinal minus 19 equals the two-digit suffix of the
                // property it reads.
                lineRow.SetSqlMoney(25, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast06))));
                lineRow.SetSqlMoney(26, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast07))));
                lineRow.SetSqlMoney(27, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast08))));
                // BalanceLast09 goes to ordinal 28. Convert.ToDecimal always yields a decimal, so
                // a zero or absent-but-converted balance is sent as 0.0000, never as NULL.
                lineRow.SetSqlMoney(28, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast09))));
                lineRow.SetSqlMoney(29, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast10))));
                lineRow.SetSqlMoney(30, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast11))));
                lineRow.SetSqlMoney(31, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast12))));
                // BalanceLast13 ends the second block at ordinal 32, because 7 + 2 × 13 - 1 = 32.
                lineRow.SetSqlMoney(32, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BalanceLast13))));
                // Ordinals 33 to 45 hold the [BudgetThis] periods, so period n sits at ordinal 32
                // + n.
                lineRow.SetSqlMoney(33, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis01))));
                // BudgetThis02 sits at ordinal 34. The budget blocks use the same Money type and
                // the same helper-then-Convert path as the balance blocks, so the four-decimal and
                // range limits apply to budgets in exactly the same way.
                lineRow.SetSqlMoney(34, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis02))));
                lineRow.SetSqlMoney(35, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis03))));
                lineRow.SetSqlMoney(36, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis04))));
                // BudgetThis05 goes to ordinal 32 + 5 = 37. With N entities the iterator makes 277
                // × N setter calls; for 1,000 accounts that is 277,000 values passed one by one
                // through the shared record.
                lineRow.SetSqlMoney(37, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis05))));
                lineRow.SetSqlMoney(38, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis06))));
                // BudgetThis07 goes to ordinal 39. A conversion that throws anywhere in a row
                // stops the iterator before its yield, so the partly filled record for that entity
                // is never returned. Records for earlier entities have already been handed to the
                // consumer by then.
                lineRow.SetSqlMoney(39, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis07))));
                lineRow.SetSqlMoney(40, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis08))));
                lineRow.SetSqlMoney(41, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis09))));
                // BudgetThis10 goes to ordinal 42. Each period is converted on its own, so one bad
                // value in one entity ends the whole sequence; the method never skips just that
                // field or that row.
                lineRow.SetSqlMoney(42, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis10))));
                lineRow.SetSqlMoney(43, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis11))));
                lineRow.SetSqlMoney(44, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis12))));
                // BudgetThis13 sits at ordinal 45, the end of the third block: 7 + 3 × 13 - 1 =
                // 45.
                lineRow.SetSqlMoney(45, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetThis13))));
                // Ordinals 46 to 58 hold the [BudgetNext] periods, so period n sits at ordinal 45
                // + n.
                lineRow.SetSqlMoney(46, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext01))));
                // BudgetNext02 sits at ordinal 47. Nothing here clamps or checks signs, so a
                // negative budget such as -1,500.25 passes through unchanged as long as it fits
                // the money range.
                lineRow.SetSqlMoney(47, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext02))));
                lineRow.SetSqlMoney(48, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext03))));
                lineRow.SetSqlMoney(49, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext04))));
                // BudgetNext05 goes to ordinal 45 + 5 = 50. Convert.ToDecimal on a value that is
                // already a decimal returns it unchanged, so for decimal values the only narrowing
                // in this chain is the money conversion.
                lineRow.SetSqlMoney(50, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext05))));
                lineRow.SetSqlMoney(51, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext06))));
                // BudgetNext07 goes to ordinal 45 + 7 = 52.
                lineRow.SetSqlMoney(52, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext07))));
                lineRow.SetSqlMoney(53, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext08))));
                lineRow.SetSqlMoney(54, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext09))));
                // BudgetNext10 goes to ordinal 55. The full width adds up as 7 header columns, 65
                // period columns, 3 columns at 72 to 74, 4 flags and 198 balance columns: 7 + 65 +
                // 3 + 4 + 198 = 277.
                lineRow.SetSqlMoney(55, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext10))));
                lineRow.SetSqlMoney(56, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext11))));
                lineRow.SetSqlMoney(57, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext12))));
                // BudgetNext13 sits at ordinal 58 and ends the fourth block: 7 + 4 × 13 - 1 = 58.
                lineRow.SetSqlMoney(58, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetNext13))));
                // Ordinals 59 to 71 hold the [BudgetLast] periods, so period n sits at ordinal 58
                // + n. That closes the five blocks of thirteen money columns that began at ordinal
                // 7.
                lineRow.SetSqlMoney(59, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast01))));
                // BudgetLast02 sits at ordinal 60. A table-valued parameter is matched to its type
                // by column position, not by the SqlMetaData names. If the metadata list were
                // reordered without moving these setters, the budget figures would go into
                // whatever columns then held ordinals 59 to 71.
                lineRow.SetSqlMoney(60, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast02))));
                lineRow.SetSqlMoney(61, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast03))));
                lineRow.SetSqlMoney(62, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast04))));
                // BudgetLast05 goes to ordinal 58 + 5 = 63.
                lineRow.SetSqlMoney(63, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast05))));
                lineRow.SetSqlMoney(64, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast06))));
                // BudgetLast07 goes to ordinal 58 + 7 = 65.
                lineRow.SetSqlMoney(65, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast07))));
                lineRow.SetSqlMoney(66, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast08))));
                lineRow.SetSqlMoney(67, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast09))));
                // BudgetLast10 goes to ordinal 68.
                lineRow.SetSqlMoney(68, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast10))));
                lineRow.SetSqlMoney(69, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast11))));
                lineRow.SetSqlMoney(70, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast12))));
                // BudgetLast13 sits at ordinal 71, the last money column before the text and flag
                // columns. Since 7 + 5 × 13 - 1 = 71, the five thirteen-period blocks take 65 of
                // the 277 columns.
                lineRow.SetSqlMoney(71, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.BudgetLast13))));
                // [Blocked] is Char(1), so a longer value cannot fit the declared column width.
                lineRow.SetString(72, CheckForDBNullValueForString(entity.Blocked).ToString());
                // [TaxType] is SmallInt. It is held to the Int16 range, and an out-of-range value
                // throws OverflowException.
                lineRow.SetInt16(73, Convert.ToInt16((CheckForDBNullValueForDecimal(entity.TaxType))));
                // [DefaultTax] is Char(1), like [Blocked].
                lineRow.SetString(74, CheckForDBNullValueForString(entity.DefaultTax).ToString());
                //     [ActiveAccount]
                lineRow.SetBoolean(75, (bool)entity.ActiveAccount);
                // bIsBalanceSheet goes to the Bit column at ordinal 76. The explicit (bool) cast
                // compiles for both a bool and a nullable bool property. In the nullable case, an
                // entity with no value throws InvalidOperationException here instead of sending
                // NULL. These four flags are the only fields in the loop that skip the null
                // helpers.
                lineRow.SetBoolean(76, (bool)entity.bIsBalanceSheet);
                // bIsDebit sits at ordinal 77. SetBoolean works only if the metadata at that
                // ordinal is Bit. The four flags occupy ordinals 75 to 78 in the same order as
                // their SqlMetaData entries, so moving one without moving the other misplaces a
                // flag or throws.
                lineRow.SetBoolean(77, (bool)entity.bIsDebit);
                // bitEvo sits at ordinal 78, the last flag. Ordinal 79 starts the Balance block,
                // so a column inserted between the flags and Balance01 would shift all 198 money
                // setters that follow.
                lineRow.SetBoolean(78, (bool)entity.bitEvo);
                // Ordinals 79 to 177 hold [Balance01] to [Balance99], so period n sits at ordinal
                // 78 + n. For example, [Balance99] is ordinal 177.
                lineRow.SetSqlMoney(79, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance01))));
                // Balance02 sits at ordinal 80. SetDataTableToLedgerMasterEntites, in this class,
                // fills only FinancialCategory, AccNumber, AccDesc, NumberSubAccs and the four
                // flags. Entities built by that mapper therefore send whatever their balance
                // properties hold when left unassigned, passed through the decimal helper.
                lineRow.SetSqlMoney(80, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance02))));
                lineRow.SetSqlMoney(81, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance03))));
                lineRow.SetSqlMoney(82, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance04))));
                lineRow.SetSqlMoney(83, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance05))));
                // Balance06 goes to ordinal 78 + 6 = 84.
                lineRow.SetSqlMoney(84, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance06))));
                lineRow.SetSqlMoney(85, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance07))));
                lineRow.SetSqlMoney(86, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance08))));
                lineRow.SetSqlMoney(87, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance09))));
                lineRow.SetSqlMoney(88, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance10))));
                // Balance11 goes to ordinal 78 + 11 = 89. The zero-padded suffixes keep the names
                // in numeric order, so Balance11 follows Balance10 both in the metadata list and
                // in these setters.
                lineRow.SetSqlMoney(89, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance11))));
                lineRow.SetSqlMoney(90, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance12))));
                lineRow.SetSqlMoney(91, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance13))));
                lineRow.SetSqlMoney(92, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance14))));
                lineRow.SetSqlMoney(93, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance15))));
                // Balance16 goes to ordinal 94.
                lineRow.SetSqlMoney(94, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance16))));
                lineRow.SetSqlMoney(95, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance17))));
                lineRow.SetSqlMoney(96, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance18))));
                lineRow.SetSqlMoney(97, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance19))));
                lineRow.SetSqlMoney(98, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance20))));
                // Balance21 sits at ordinal 99. From Balance22 onward the ordinals have three
                // digits, while the suffix keeps two digits, so each suffix plus 78 still gives
                // the ordinal: 22 + 78 = 100.
                lineRow.SetSqlMoney(99, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance21))));
                lineRow.SetSqlMoney(100, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance22))));
                lineRow.SetSqlMoney(101, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance23))));
                lineRow.SetSqlMoney(102, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance24))));
                lineRow.SetSqlMoney(103, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance25))));
                // Balance26 goes to ordinal 104.
                lineRow.SetSqlMoney(104, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance26))));
                lineRow.SetSqlMoney(105, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance27))));
                lineRow.SetSqlMoney(106, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance28))));
                lineRow.SetSqlMoney(107, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance29))));
                lineRow.SetSqlMoney(108, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance30))));
                // Balance31 goes to ordinal 109. Each row carries 198 Balance and ForBalance
                // values, which make up most of the record's width.
                lineRow.SetSqlMoney(109, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance31))));
                lineRow.SetSqlMoney(110, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance32))));
                lineRow.SetSqlMoney(111, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance33))));
                lineRow.SetSqlMoney(112, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance34))));
                lineRow.SetSqlMoney(113, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance35))));
                // Balance36 goes to ordinal 114.
                lineRow.SetSqlMoney(114, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance36))));
                lineRow.SetSqlMoney(115, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance37))));
                lineRow.SetSqlMoney(116, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance38))));
                lineRow.SetSqlMoney(117, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance39))));
                lineRow.SetSqlMoney(118, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance40))));
                // Balance41 goes to ordinal 119. Each column is read from its own property, and
                // nothing here sums, carries forward or cross-checks periods, so a value in one
                // period has no effect on any other column.
                lineRow.SetSqlMoney(119, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance41))));
                lineRow.SetSqlMoney(120, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance42))));
                lineRow.SetSqlMoney(121, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance43))));
                lineRow.SetSqlMoney(122, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance44))));
                lineRow.SetSqlMoney(123, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance45))));
                // Balance46 goes to ordinal 124.
                lineRow.SetSqlMoney(124, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance46))));
                lineRow.SetSqlMoney(125, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance47))));
                lineRow.SetSqlMoney(126, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance48))));
                lineRow.SetSqlMoney(127, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance49))));
                lineRow.SetSqlMoney(128, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance50))));
                // Balance51 goes to ordinal 129. The middle of this 99-period block is Balance50
                // at ordinal 128, one line above.
                lineRow.SetSqlMoney(129, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance51))));
                lineRow.SetSqlMoney(130, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance52))));
                lineRow.SetSqlMoney(131, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance53))));
                lineRow.SetSqlMoney(132, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance54))));
                lineRow.SetSqlMoney(133, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance55))));
                // Balance56 goes to ordinal 134.
                lineRow.SetSqlMoney(134, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance56))));
                lineRow.SetSqlMoney(135, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance57))));
                lineRow.SetSqlMoney(136, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance58))));
                lineRow.SetSqlMoney(137, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance59))));
                lineRow.SetSqlMoney(138, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance60))));
                // Balance61 goes to ordinal 139.
                lineRow.SetSqlMoney(139, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance61))));
                lineRow.SetSqlMoney(140, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance62))));
                lineRow.SetSqlMoney(141, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance63))));
                lineRow.SetSqlMoney(142, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance64))));
                lineRow.SetSqlMoney(143, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance65))));
                // Balance66 goes to ordinal 144.
                lineRow.SetSqlMoney(144, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance66))));
                lineRow.SetSqlMoney(145, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance67))));
                lineRow.SetSqlMoney(146, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance68))));
                lineRow.SetSqlMoney(147, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance69))));
                lineRow.SetSqlMoney(148, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance70))));
                // Balance71 goes to ordinal 149.
                lineRow.SetSqlMoney(149, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance71))));
                lineRow.SetSqlMoney(150, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance72))));
                lineRow.SetSqlMoney(151, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance73))));
                lineRow.SetSqlMoney(152, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance74))));
                lineRow.SetSqlMoney(153, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance75))));
                // Balance76 goes to ordinal 154.
                lineRow.SetSqlMoney(154, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance76))));
                lineRow.SetSqlMoney(155, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance77))));
                lineRow.SetSqlMoney(156, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance78))));
                lineRow.SetSqlMoney(157, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance79))));
                lineRow.SetSqlMoney(158, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance80))));
                // Balance81 goes to ordinal 159. The money ceiling applies to every balance: a
                // value of 1,000,000,000,000,000 is above the maximum of about 922 trillion and
                // throws on its setter.
                lineRow.SetSqlMoney(159, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance81))));
                lineRow.SetSqlMoney(160, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance82))));
                lineRow.SetSqlMoney(161, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance83))));
                lineRow.SetSqlMoney(162, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance84))));
                lineRow.SetSqlMoney(163, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance85))));
                // Balance86 goes to ordinal 164.
                lineRow.SetSqlMoney(164, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance86))));
                lineRow.SetSqlMoney(165, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance87))));
                lineRow.SetSqlMoney(166, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance88))));
                lineRow.SetSqlMoney(167, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance89))));
                lineRow.SetSqlMoney(168, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance90))));
                // Balance91 goes to ordinal 169.
                lineRow.SetSqlMoney(169, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance91))));
                lineRow.SetSqlMoney(170, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance92))));
                lineRow.SetSqlMoney(171, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance93))));
                lineRow.SetSqlMoney(172, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance94))));
                lineRow.SetSqlMoney(173, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance95))));
                // Balance96 goes to ordinal 174.
                lineRow.SetSqlMoney(174, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance96))));
                lineRow.SetSqlMoney(175, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance97))));
                lineRow.SetSqlMoney(176, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance98))));
                // Balance99 ends the block at ordinal 177. The next setter starts ForBalance at
                // 178, with no other column between the two blocks.
                lineRow.SetSqlMoney(177, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.Balance99))));
                // ForBalance01 opens the last block at ordinal 178. ForBalance n sits at ordinal
                // 177 + n, so ForBalance99 reaches 276, the last of the 277 declared columns
                // (ordinals 0 to 276).
                lineRow.SetSqlMoney(178, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance01))));
                // ForBalance02 goes to ordinal 179. Each ForBalance ordinal is exactly 99 above
                // the Balance ordinal with the same suffix: Balance02 is at 80 and ForBalance02 is
                // at 179.
                lineRow.SetSqlMoney(179, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance02))));
                lineRow.SetSqlMoney(180, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance03))));
                lineRow.SetSqlMoney(181, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance04))));
                lineRow.SetSqlMoney(182, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance05))));
                // ForBalance06 goes to ordinal 183.
                lineRow.SetSqlMoney(183, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance06))));
                lineRow.SetSqlMoney(184, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance07))));
                lineRow.SetSqlMoney(185, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance08))));
                lineRow.SetSqlMoney(186, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance09))));
                lineRow.SetSqlMoney(187, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance10))));
                // ForBalance11 goes to ordinal 188. The ForBalance values take the same
                // decimal-to-money path as Balance, with no scaling or rate applied in this
                // method.
                lineRow.SetSqlMoney(188, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance11))));
                lineRow.SetSqlMoney(189, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance12))));
                lineRow.SetSqlMoney(190, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance13))));
                lineRow.SetSqlMoney(191, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance14))));
                lineRow.SetSqlMoney(192, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance15))));
                // ForBalance16 goes to ordinal 193.
                lineRow.SetSqlMoney(193, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance16))));
                lineRow.SetSqlMoney(194, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance17))));
                lineRow.SetSqlMoney(195, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance18))));
                lineRow.SetSqlMoney(196, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance19))));
                lineRow.SetSqlMoney(197, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance20))));
                // ForBalance21 goes to ordinal 198.
                lineRow.SetSqlMoney(198, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance21))));
                lineRow.SetSqlMoney(199, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance22))));
                lineRow.SetSqlMoney(200, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance23))));
                lineRow.SetSqlMoney(201, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance24))));
                lineRow.SetSqlMoney(202, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance25))));
                // ForBalance26 goes to ordinal 203.
                lineRow.SetSqlMoney(203, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance26))));
                lineRow.SetSqlMoney(204, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance27))));
                lineRow.SetSqlMoney(205, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance28))));
                lineRow.SetSqlMoney(206, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance29))));
                lineRow.SetSqlMoney(207, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance30))));
                // ForBalance31 goes to ordinal 208.
                lineRow.SetSqlMoney(208, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance31))));
                lineRow.SetSqlMoney(209, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance32))));
                lineRow.SetSqlMoney(210, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance33))));
                lineRow.SetSqlMoney(211, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance34))));
                lineRow.SetSqlMoney(212, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance35))));
                // ForBalance36 goes to ordinal 213.
                lineRow.SetSqlMoney(213, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance36))));
                lineRow.SetSqlMoney(214, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance37))));
                lineRow.SetSqlMoney(215, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance38))));
                lineRow.SetSqlMoney(216, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance39))));
                lineRow.SetSqlMoney(217, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance40))));
                // ForBalance41 goes to ordinal 218. As a pairing check, Balance42 is at 120 and
                // ForBalance42, on the next line, is at 219; the difference of 99 holds for every
                // suffix.
                lineRow.SetSqlMoney(218, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance41))));
                lineRow.SetSqlMoney(219, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance42))));
                lineRow.SetSqlMoney(220, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance43))));
                lineRow.SetSqlMoney(221, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance44))));
                lineRow.SetSqlMoney(222, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance45))));
                // ForBalance46 goes to ordinal 223.
                lineRow.SetSqlMoney(223, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance46))));
                lineRow.SetSqlMoney(224, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance47))));
                lineRow.SetSqlMoney(225, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance48))));
                lineRow.SetSqlMoney(226, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance49))));
                lineRow.SetSqlMoney(227, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance50))));
                // ForBalance51 goes to ordinal 228.
                lineRow.SetSqlMoney(228, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance51))));
                lineRow.SetSqlMoney(229, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance52))));
                lineRow.SetSqlMoney(230, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance53))));
                lineRow.SetSqlMoney(231, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance54))));
                lineRow.SetSqlMoney(232, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance55))));
                // ForBalance56 goes to ordinal 233.
                lineRow.SetSqlMoney(233, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance56))));
                lineRow.SetSqlMoney(234, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance57))));
                lineRow.SetSqlMoney(235, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance58))));
                lineRow.SetSqlMoney(236, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance59))));
                lineRow.SetSqlMoney(237, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance60))));
                // ForBalance61 goes to ordinal 238.
                lineRow.SetSqlMoney(238, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance61))));
                lineRow.SetSqlMoney(239, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance62))));
                lineRow.SetSqlMoney(240, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance63))));
                lineRow.SetSqlMoney(241, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance64))));
                lineRow.SetSqlMoney(242, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance65))));
                // ForBalance66 goes to ordinal 243.
                lineRow.SetSqlMoney(243, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance66))));
                lineRow.SetSqlMoney(244, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance67))));
                lineRow.SetSqlMoney(245, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance68))));
                lineRow.SetSqlMoney(246, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance69))));
                lineRow.SetSqlMoney(247, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance70))));
                // ForBalance71 goes to ordinal 248.
                lineRow.SetSqlMoney(248, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance71))));
                lineRow.SetSqlMoney(249, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance72))));
                lineRow.SetSqlMoney(250, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance73))));
                lineRow.SetSqlMoney(251, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance74))));
                lineRow.SetSqlMoney(252, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance75))));
                // ForBalance76 goes to ordinal 253.
                lineRow.SetSqlMoney(253, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance76))));
                lineRow.SetSqlMoney(254, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance77))));
                lineRow.SetSqlMoney(255, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance78))));
                lineRow.SetSqlMoney(256, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance79))));
                lineRow.SetSqlMoney(257, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance80))));
                // ForBalance81 goes to ordinal 258. The negative money limit,
                // -922,337,203,685,477.5808, also applies here; a foreign balance below it throws
                // just as one above the maximum does.
                lineRow.SetSqlMoney(258, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance81))));
                lineRow.SetSqlMoney(259, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance82))));
                lineRow.SetSqlMoney(260, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance83))));
                lineRow.SetSqlMoney(261, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance84))));
                lineRow.SetSqlMoney(262, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance85))));
                // ForBalance86 goes to ordinal 263.
                lineRow.SetSqlMoney(263, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance86))));
                lineRow.SetSqlMoney(264, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance87))));
                lineRow.SetSqlMoney(265, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance88))));
                lineRow.SetSqlMoney(266, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance89))));
                lineRow.SetSqlMoney(267, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance90))));
                // ForBalance91 goes to ordinal 268.
                lineRow.SetSqlMoney(268, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance91))));
                lineRow.SetSqlMoney(269, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance92))));
                lineRow.SetSqlMoney(270, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance93))));
                lineRow.SetSqlMoney(271, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance94))));
                lineRow.SetSqlMoney(272, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance95))));
                // ForBalance96 goes to ordinal 273.
                lineRow.SetSqlMoney(273, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance96))));
                lineRow.SetSqlMoney(274, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance97))));
                lineRow.SetSqlMoney(275, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance98))));
                // ForBalance99 fills ordinal 276 and completes the row. The loop yields only after
                // this line, so when the consumer reads the shared record, all 277 columns belong
                // to the same entity.
                lineRow.SetSqlMoney(276, Convert.ToDecimal((CheckForDBNullValueForDecimal(entity.ForBalance99))));

                // The same record instance is returned on every iteration. Its field values are
                // valid only until the enumerator moves on to the next entity.
                yield return lineRow;
            }
        }
        #endregion
    }
}
