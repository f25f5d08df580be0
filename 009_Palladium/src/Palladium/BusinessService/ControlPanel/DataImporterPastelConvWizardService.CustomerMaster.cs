/*
 * Streams the rows of a DataTable of customer master data out as SqlDataRecord objects that share
 * one fixed 243-column layout, the lazily enumerated form ADO.NET accepts as a structured
 * (table-valued) parameter value. A single record is created from the column metadata. For every
 * DataRow the iterator overwrites 29 of its fields by ordinal and yields that same object again,
 * so whatever reads the sequence must consume each record before asking for the next. Most values
 * pass through the class's CheckForDBNullValueForDecimal or CheckForDBNullValueForString helpers
 * before conversion, while CreateDate and TermsCode are turned into SQL NULL inline.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Because the body contains yield return, nothing runs when the method is called. Metadata
        /// construction, row reads and every conversion happen during enumeration, so a null table
        /// (NullReferenceException on Rows), a missing column name (ArgumentException from the
        /// DataRow indexer) or a bad value surfaces where the sequence is consumed. A table with
        /// zero rows yields an empty sequence, and ADO.NET throws ArgumentException when an empty
        /// SqlDataRecord enumeration is sent as a structured parameter value.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateUtilityPervCustMasterDT(DataTable UtilityPervCustMasterEntityCollection)
        {
            // Each SqlMetaData entry's position is the ordinal the setters below use, so
            // inserting, removing or reordering an entry shifts every later ordinal. Category is
            // 0, the thirteen BalanceThis columns take 3 to 15, and PostAddress01 lands on 55 and
            // CreateDate on 125 only because of the exact count of entries before them. A setter
            // whose type does not match the SqlDbType declared here fails, and string columns
            // carry the declared maximum length.
            SqlDataRecord lineRow = new SqlDataRecord(
                new SqlMetaData("[Category]", SqlDbType.Int),
                new SqlMetaData("[CustomerCode]", SqlDbType.NVarChar, 20),
                new SqlMetaData("[CustomerDesc]", SqlDbType.NVarChar, 150),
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
                new SqlMetaData("[SalesThis01]", SqlDbType.Money),
                new SqlMetaData("[SalesThis02]", SqlDbType.Money),
                new SqlMetaData("[SalesThis03]", SqlDbType.Money),
                new SqlMetaData("[SalesThis04]", SqlDbType.Money),
                new SqlMetaData("[SalesThis05]", SqlDbType.Money),
                new SqlMetaData("[SalesThis06]", SqlDbType.Money),
                new SqlMetaData("[SalesThis07]", SqlDbType.Money),
                new SqlMetaData("[SalesThis08]", SqlDbType.Money),
                new SqlMetaData("[SalesThis09]", SqlDbType.Money),
                new SqlMetaData("[SalesThis10]", SqlDbType.Money),
                new SqlMetaData("[SalesThis11]", SqlDbType.Money),
                new SqlMetaData("[SalesThis12]", SqlDbType.Money),
                new SqlMetaData("[SalesThis13]", SqlDbType.Money),
                new SqlMetaData("[SalesLast01]", SqlDbType.Money),
                new SqlMetaData("[SalesLast02]", SqlDbType.Money),
                new SqlMetaData("[SalesLast03]", SqlDbType.Money),
                new SqlMetaData("[SalesLast04]", SqlDbType.Money),
                new SqlMetaData("[SalesLast05]", SqlDbType.Money),
                new SqlMetaData("[SalesLast06]", SqlDbType.Money),
                new SqlMetaData("[SalesLast07]", SqlDbType.Money),
                new SqlMetaData("[SalesLast08]", SqlDbType.Money),
                new SqlMetaData("[SalesLast09]", SqlDbType.Money),
                new SqlMetaData("[SalesLast10]", SqlDbType.Money),
                new SqlMetaData("[SalesLast11]", SqlDbType.Money),
                new SqlMetaData("[SalesLast12]", SqlDbType.Money),
                new SqlMetaData("[SalesLast13]", SqlDbType.Money),
                new SqlMetaData("[PostAddress01]", SqlDbType.VarChar, 40),
                new SqlMetaData("[PostAddress02]", SqlDbType.VarChar, 40),
                new SqlMetaData("[PostAddress03]", SqlDbType.VarChar, 40),
                new SqlMetaData("[PostAddress04]", SqlDbType.VarChar, 40),
                new SqlMetaData("[PostAddress05]", SqlDbType.VarChar, 40),
                new SqlMetaData("[TaxCode]", SqlDbType.SmallInt),
                new SqlMetaData("[ExemptRef]", SqlDbType.Char, 16),
                new SqlMetaData("[SettlementTerms]", SqlDbType.SmallInt),
                new SqlMetaData("[PaymentTerms]", SqlDbType.Int),
                new SqlMetaData("[Discount]", SqlDbType.SmallInt),
                new SqlMetaData("[LastCrDate]", SqlDbType.DateTime),
                new SqlMetaData("[LastCrAmount]", SqlDbType.Money),
                new SqlMetaData("[Blocked]", SqlDbType.TinyInt),
                new SqlMetaData("[OpenItem]", SqlDbType.Bit),
                new SqlMetaData("[OverRideTax]", SqlDbType.TinyInt),
                new SqlMetaData("[MonthOrDay]", SqlDbType.Bit),
                new SqlMetaData("[IncExc]", SqlDbType.Bit),
                new SqlMetaData("[CountryCode]", SqlDbType.Char, 3),
                new SqlMetaData("[CurrencyCode]", SqlDbType.Int),
                new SqlMetaData("[CreditLimit]", SqlDbType.Int),
                new SqlMetaData("[InterestAfter]", SqlDbType.SmallInt),
                new SqlMetaData("[PriceRegime]", SqlDbType.SmallInt),
                new SqlMetaData("[UseAgedMessages]", SqlDbType.SmallInt),
                new SqlMetaData("[CurrBalanceThis01]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis02]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis03]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis04]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis05]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis06]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis07]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis08]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis09]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis10]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis11]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis12]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceThis13]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast01]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast02]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast03]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast04]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast05]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast06]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast07]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast08]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast09]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast10]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast11]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast12]", SqlDbType.Money),
                new SqlMetaData("[CurrBalanceLast13]", SqlDbType.Money),
                new SqlMetaData("[UserDefined01]", SqlDbType.Char, 16),
                new SqlMetaData("[UserDefined02]", SqlDbType.Char, 16),
                new SqlMetaData("[UserDefined03]", SqlDbType.Char, 16),
                new SqlMetaData("[UserDefined04]", SqlDbType.Char, 16),
                new SqlMetaData("[UserDefined05]", SqlDbType.Char, 16),
                new SqlMetaData("[Ageing01]", SqlDbType.Money),
                new SqlMetaData("[Ageing02]", SqlDbType.Money),
                new SqlMetaData("[Ageing03]", SqlDbType.Money),
                new SqlMetaData("[Ageing04]", SqlDbType.Money),
                new SqlMetaData("[Ageing05]", SqlDbType.Money),
                new SqlMetaData("[StatPrintorEmail]", SqlDbType.SmallInt),
                new SqlMetaData("[DocPrintorEmail]", SqlDbType.SmallInt),
                new SqlMetaData("[InterestPer]", SqlDbType.Char, 13),
                new SqlMetaData("[Freight01]", SqlDbType.Char, 10),
                new SqlMetaData("[Ship]", SqlDbType.Char, 16),
                new SqlMetaData("[LinkWeb]", SqlDbType.Char, 1),
                new SqlMetaData("[LoyaltyProg]", SqlDbType.Char, 5),
                new SqlMetaData("[LCardNumber]", SqlDbType.Char, 16),
                new SqlMetaData("[UpdatedOn]", SqlDbType.Char, 19),
                new SqlMetaData("[CashAccount]", SqlDbType.Bit),
                new SqlMetaData("[AcceptMail]", SqlDbType.Bit),
                new SqlMetaData("[CreateDate]", SqlDbType.DateTime),
                new SqlMetaData("[On_Hold]", SqlDbType.Bit),
                new SqlMetaData("[BFOpenType]", SqlDbType.Int),
                new SqlMetaData("[Credit_Limit]", SqlDbType.Money),
                new SqlMetaData("[PostPC]", SqlDbType.Char, 15),
                new SqlMetaData("[Contact_Person]", SqlDbType.Char, 30),
                new SqlMetaData("[Physical1]", SqlDbType.Char, 40),
                new SqlMetaData("[Physical2]", SqlDbType.Char, 40),
                new SqlMetaData("[Physical3]", SqlDbType.Char, 40),
                new SqlMetaData("[Physical4]", SqlDbType.Char, 40),
                new SqlMetaData("[Physical5]", SqlDbType.Char, 40),
                new SqlMetaData("[PhysicalPC]", SqlDbType.Char, 15),
                new SqlMetaData("[Addressee]", SqlDbType.Char, 30),
                new SqlMetaData("[Telephone]", SqlDbType.Char, 25),
                new SqlMetaData("[Telephone2]", SqlDbType.Char, 25),
                new SqlMetaData("[Fax1]", SqlDbType.Char, 25),
                new SqlMetaData("[Fax2]", SqlDbType.Char, 25),
                new SqlMetaData("[TermsCode]", SqlDbType.Char, 20),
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
                new SqlMetaData("[Balance99]", SqlDbType.Money));


            // Rows are visited in the table's current order, which becomes the order of the
            // yielded records. A row in the Deleted state throws DeletedRowInaccessibleException
            // as soon as its values are read by name.
            foreach (DataRow row in UtilityPervCustMasterEntityCollection.Rows)
            {
                // Category goes through the decimal helper and then Convert.ToInt32. If the helper
                // hands back a fractional number, Convert rounds to the nearest integer with ties
                // to even, so 2.5 gives 2 and 3.5 gives 4. A value outside the Int32 range throws
                // OverflowException.
                lineRow.SetSqlInt32(0, Convert.ToInt32(CheckForDBNullValueForDecimal(row["Category"])));
                // The helper's result is turned into text with ToString and sent as NVarChar(20).
                // CustomerCode and CustomerDesc, at NVarChar(150), are the only Unicode text
                // columns in the layout; the address, contact and phone fields are VarChar or
                // Char.
                lineRow.SetSqlString(1, CheckForDBNullValueForString(row["CustomerCode"]).ToString());
                lineRow.SetSqlString(2, CheckForDBNullValueForString(row["CustomerDesc"]).ToString());

                //Postal Address
                lineRow.SetSqlString(55, CheckForDBNullValueForString(row["PostAddress01"]).ToString());
                // PostAddress01 to PostAddress05 occupy ordinals 55 to 59, in the same order as
                // their metadata entries, each declared VarChar(40).
                lineRow.SetSqlString(56, CheckForDBNullValueForString(row["PostAddress02"]).ToString());
                lineRow.SetSqlString(57, CheckForDBNullValueForString(row["PostAddress03"]).ToString());
                lineRow.SetSqlString(58, CheckForDBNullValueForString(row["PostAddress04"]).ToString());
                lineRow.SetSqlString(59, CheckForDBNullValueForString(row["PostAddress05"]).ToString());

                // TaxCode is declared SmallInt, hence Convert.ToInt16 and SetSqlInt16. A value
                // above 32767 or below -32768 throws OverflowException, and fractional values
                // round as they do for Category.
                lineRow.SetSqlInt16(60, Convert.ToInt16(CheckForDBNullValueForDecimal(row["TaxCode"])));
                // Ordinals 61 to 72 (ExemptRef through CountryCode) are skipped, so those columns
                // are never written in this loop and keep the record's initial content for every
                // row. CurrencyCode at 73 is the only field set between TaxCode and CreateDate,
                // and 74 to 124 are skipped too.
                lineRow.SetSqlInt32(73, Convert.ToInt32(CheckForDBNullValueForDecimal(row["CurrencyCode"])));

                // CreateDate becomes NULL when the cell is DBNull or its text form is empty. Text
                // that is only spaces, or that is not a date, passes this test and then makes
                // Convert.ToDateTime throw FormatException.
                if (!row.IsNull("CreateDate") && !String.IsNullOrEmpty(row["CreateDate"].ToString()))
                {
                    // When the column already holds a DateTime, the conversion just unboxes it.
                    // When it holds text, Convert.ToDateTime parses it with the current thread
                    // culture, so the same string can read differently under different regional
                    // settings.
                    lineRow.SetDateTime(125, Convert.ToDateTime(row["CreateDate"]));
                }
                else
                {
                    // The explicit SetDBNull is needed because one record object is reused for
                    // every row. Without this branch, a previous row's CreateDate would be carried
                    // silently into this row.
                    lineRow.SetDBNull(125);
                }

                // On_Hold has no null guard, so the column must hold a value in every row. A
                // DBNull cell makes Convert.ToBoolean throw InvalidCastException. Numeric cells
                // convert with zero as false and anything else as true, and string cells must read
                // True or False in any case.
                lineRow.SetBoolean(126, Convert.ToBoolean(row["On_Hold"]));
                // BFOpenType follows the same helper-then-Convert.ToInt32 path as Category,
                // including the ties-to-even rounding of fractional values.
                lineRow.SetSqlInt32(127, Convert.ToInt32(CheckForDBNullValueForDecimal(row["BFOpenType"])));
                // Credit_Limit at 128 is a Money column distinct from CreditLimit at 74, which is
                // declared Int and is not written here. The decimal is converted implicitly to
                // SqlMoney, which throws OverflowException for magnitudes beyond about 922
                // trillion.
                lineRow.SetSqlMoney(128, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["Credit_Limit"])));
                // PostPC and Contact_Person are fixed-length Char(15) and Char(30) columns, so the
                // server holds shorter values space-padded to full width.
                lineRow.SetSqlString(129, CheckForDBNullValueForString(row["PostPC"]).ToString());
                lineRow.SetSqlString(130, CheckForDBNullValueForString(row["Contact_Person"]).ToString());

                //Physical Address
                lineRow.SetSqlString(131, CheckForDBNullValueForString(row["Physical1"]).ToString());
                // Physical1 to Physical5 and PhysicalPC fill ordinals 131 to 136. They mirror the
                // postal block but are declared Char(40) and Char(15) rather than VarChar.
                lineRow.SetSqlString(132, CheckForDBNullValueForString(row["Physical2"]).ToString());
                lineRow.SetSqlString(133, CheckForDBNullValueForString(row["Physical3"]).ToString());
                lineRow.SetSqlString(134, CheckForDBNullValueForString(row["Physical4"]).ToString());
                lineRow.SetSqlString(135, CheckForDBNullValueForString(row["Physical5"]).ToString());
                lineRow.SetSqlString(136, CheckForDBNullValueForString(row["PhysicalPC"]).ToString());

                // Addressee, the two telephone numbers and the two fax numbers continue the
                // contiguous run 137 to 141. Every ordinal from 125 to 143 is written on each row,
                // unlike the sparse assignments earlier.
                lineRow.SetSqlString(137, CheckForDBNullValueForString(row["Addressee"]).ToString());
                lineRow.SetSqlString(138, CheckForDBNullValueForString(row["Telephone"]).ToString());
                lineRow.SetSqlString(139, CheckForDBNullValueForString(row["Telephone2"]).ToString());
                lineRow.SetSqlString(140, CheckForDBNullValueForString(row["Fax1"]).ToString());
                lineRow.SetSqlString(141, CheckForDBNullValueForString(row["Fax2"]).ToString());

                // TermsCode is read directly rather than through the string helper. An empty
                // string is treated the same as DBNull, so a blank terms code arrives as SQL NULL.
                if (!row.IsNull("TermsCode") && !String.IsNullOrEmpty(row["TermsCode"].ToString()))
                {
                    // Convert.ToString passes the cell's text unchanged, without trimming, into
                    // the Char(20) column.
                    lineRow.SetSqlString(142, Convert.ToString(row["TermsCode"]));
                }
                else
                {
                    // As with CreateDate, this explicit null is required because the shared record
                    // would otherwise keep the previous row's terms code.
                    lineRow.SetDBNull(142);
                }

                // bitEvo, the last field set, follows the same rules as On_Hold: a DBNull cell
                // throws InvalidCastException and zero converts to false. Ordinals 144 to 242, the
                // Balance01 to Balance99 block, are never assigned.
                lineRow.SetBoolean(143, Convert.ToBoolean(row["bitEvo"]));
                // The same SqlDataRecord instance is yielded on every pass and overwritten on the
                // next. Collecting the sequence into a list would give repeated references to one
                // record holding the last row's values, so it has to be read one record at a time,
                // the way ADO.NET streams a structured parameter.
                yield return lineRow;
            }
        }

    }
}
