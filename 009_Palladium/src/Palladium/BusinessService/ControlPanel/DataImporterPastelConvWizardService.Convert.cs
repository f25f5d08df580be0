/*
 * Turns a DataTable of document header rows into a lazily produced sequence of SqlDataRecord
 * values, which is the form ADO.NET accepts for a structured (table-valued) parameter. One record
 * layout of 87 columns is built from an SqlMetaData list, and the loop then copies each DataRow
 * into that layout by ordinal position. Strings and money values go through the class's
 * CheckForDBNullValueFor helpers before conversion, and the three optional dates become SQL NULL
 * when empty. A single record instance is refilled and yielded for every row, so whoever
 * enumerates must finish with one record before asking for the next.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;
using Palladium.Model;
using Palladium.Common;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        /// <summary>
        /// Because this is an iterator, nothing here runs until the result is enumerated, and the
        /// DataTable is read at that time. A change to the table between the call and the
        /// enumeration therefore shows up in the output. An empty table yields no records.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervHistoryHeaderLinesDT(DataTable utilityPervHistoryHeaderLinesEntityCollection)
        {
            // Ordinals are fixed by this list's order, from 0 for DocumentType to 86 for
            // DocFlagID, and every Set call below addresses a field by that number. Inserting or
            // removing an entry here shifts all later ordinals, so each matching Set index must be
            // renumbered with it. ExchangeRate is decimal(20,6): six digits after the point and up
            // to fourteen before, so a rate such as 1.234567 fits its scale exactly.
            var lineRow = new SqlDataRecord(
                            new SqlMetaData("[DocumentType]", SqlDbType.SmallInt),
                            new SqlMetaData("[DocumentNumber]", SqlDbType.NVarChar, 50),
                            new SqlMetaData("[CustomerCode]", SqlDbType.NVarChar, 20),
                            new SqlMetaData("[DocumentDate]", SqlDbType.DateTime),
                            new SqlMetaData("[OrderNumber]", SqlDbType.NVarChar, 50),
                            new SqlMetaData("[SalesmanCode]", SqlDbType.NVarChar, 20),
                            new SqlMetaData("[UserID]", SqlDbType.TinyInt),
                            new SqlMetaData("[ExclIncl]", SqlDbType.TinyInt),
                            new SqlMetaData("[Message01]", SqlDbType.NVarChar, 255),
                            new SqlMetaData("[Message02]", SqlDbType.NVarChar, 255),
                            new SqlMetaData("[Message03]", SqlDbType.NVarChar, 255),
                            new SqlMetaData("[DelAddress01]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[DelAddress02]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[DelAddress03]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[DelAddress04]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[DelAddress05]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[Terms]", SqlDbType.SmallInt),
                            new SqlMetaData("[ExtraCosts]", SqlDbType.TinyInt),
                            new SqlMetaData("[CostCode]", SqlDbType.NChar, 5),
                            new SqlMetaData("[PPeriod]", SqlDbType.SmallInt),
                            new SqlMetaData("[ClosingDate]", SqlDbType.DateTime),
                            new SqlMetaData("[Telephone]", SqlDbType.NChar, 16),
                            new SqlMetaData("[Fax]", SqlDbType.NChar, 16),
                            new SqlMetaData("[Contact]", SqlDbType.NChar, 16),
                            new SqlMetaData("[CurrencyCode]", SqlDbType.Int),
                            new SqlMetaData("[ExchangeRate]", SqlDbType.Decimal, 20, 6),
                            new SqlMetaData("[DiscountPercent]", SqlDbType.Money),
                            new SqlMetaData("[Total]", SqlDbType.Money),
                            new SqlMetaData("[FCurrTotal]", SqlDbType.Money),
                            new SqlMetaData("[TotalTax]", SqlDbType.Money),
                            new SqlMetaData("[FCurrTotalTax]", SqlDbType.Money),
                            new SqlMetaData("[TotalCost]", SqlDbType.Money),
                            new SqlMetaData("[InvDeleted]", SqlDbType.NChar, 1),
                            new SqlMetaData("[InvPrintStatus]", SqlDbType.NChar, 1),
                            new SqlMetaData("[Onhold]", SqlDbType.TinyInt),
                            new SqlMetaData("[GRNMisc]", SqlDbType.NChar, 1),
                            new SqlMetaData("[Paid]", SqlDbType.TinyInt),
                            new SqlMetaData("[Freight01]", SqlDbType.NChar, 10),
                            new SqlMetaData("[Ship]", SqlDbType.NChar, 16),
                            new SqlMetaData("[IsTMBDoc]", SqlDbType.TinyInt),
                            new SqlMetaData("[Spare]", SqlDbType.NChar, 20),
                            new SqlMetaData("[Exported]", SqlDbType.NChar, 1),
                            new SqlMetaData("[ExportRef]", SqlDbType.NChar, 4),
                            new SqlMetaData("[ExportNum]", SqlDbType.Int),
                            new SqlMetaData("[Emailed]", SqlDbType.NChar, 1),
                            new SqlMetaData("[bitEvo]", SqlDbType.Bit),
                            new SqlMetaData("[DocType]", SqlDbType.NVarChar, 10),
                            new SqlMetaData("[DelAddress06]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[Docstate]", SqlDbType.NVarChar, 20),
                            new SqlMetaData("[InvoiceID]", SqlDbType.Int),
                            new SqlMetaData("[Description]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[OrderDate]", SqlDbType.SmallDateTime),
                            new SqlMetaData("[DueDate]", SqlDbType.SmallDateTime),
                            new SqlMetaData("[DeliveryDate]", SqlDbType.SmallDateTime),
                            new SqlMetaData("[PAddress1]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[PAddress2]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[PAddress3]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[PAddress4]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[PAddress5]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[PAddress6]", SqlDbType.NVarChar, 40),
                            new SqlMetaData("[InvTotIncl]", SqlDbType.Money),
                            new SqlMetaData("[InvTotInclDEx]", SqlDbType.Money),
                            new SqlMetaData("[OrdDiscAmnt]", SqlDbType.Money),
                            new SqlMetaData("[OrdDiscAmntEx]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotExclDEx]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotTaxDEx]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotInclDEx]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotExcl]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotTax]", SqlDbType.Money),
                            new SqlMetaData("[OrdTotIncl]", SqlDbType.Money),
                            new SqlMetaData("[fInvTotInclForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdDiscAmntForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdDiscAmntExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotExclDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotTaxDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotInclDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotExclForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotTaxForeign]", SqlDbType.Money),
                            new SqlMetaData("[fOrdTotInclForeign]", SqlDbType.Money),
                            new SqlMetaData("[fInvDiscAmntForeign]", SqlDbType.Money),
                            new SqlMetaData("[fInvDiscAmntExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fInvTotExclDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fInvTotTaxDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[fInvTotInclDExForeign]", SqlDbType.Money),
                            new SqlMetaData("[DocTypeID]", SqlDbType.Int),
                            new SqlMetaData("[DocStateID]", SqlDbType.Int),
                            new SqlMetaData("[DocFlagID]", SqlDbType.Int)
                            );

            // The loop fills only some ordinals. 0, 6, 7, 16 to 23 and 31 to 44 are declared above
            // but never assigned here, so those columns are sent with whatever the record holds
            // without any Set call.
            foreach (DataRow row in utilityPervHistoryHeaderLinesEntityCollection.Rows)
            {
                // Each string column passes through CheckForDBNullValueForString, and ToString is
                // then called on whatever it returns. Indexing the row by a column name that the
                // DataTable lacks throws ArgumentException, so every name read here must exist in
                // the source table.
                lineRow.SetString(1, CheckForDBNullValueForString(row["DocumentNumber"]).ToString());
                lineRow.SetString(2, CheckForDBNullValueForString(row["CustomerCode"]).ToString());
                // DocumentDate gets no null check, unlike the three dates further down. A DBNull
                // in this column makes Convert.ToDateTime throw InvalidCastException, which ends
                // the enumeration partway through.
                lineRow.SetDateTime(3, Convert.ToDateTime(row["DocumentDate"]));
                lineRow.SetString(4, CheckForDBNullValueForString(row["OrderNumber"]).ToString());
                lineRow.SetString(5, CheckForDBNullValueForString(row["SalesmanCode"]).ToString());

                // Ordinals 6 and 7 (UserID and ExclIncl) are skipped, so writing resumes at 8 with
                // the three message lines and the first five delivery address lines.
                lineRow.SetString(8, CheckForDBNullValueForString(row["Message01"]).ToString());
                lineRow.SetString(9, CheckForDBNullValueForString(row["Message02"]).ToString());
                lineRow.SetString(10, CheckForDBNullValueForString(row["Message03"]).ToString());
                lineRow.SetString(11, CheckForDBNullValueForString(row["DelAddress01"]).ToString());
                lineRow.SetString(12, CheckForDBNullValueForString(row["DelAddress02"]).ToString());
                lineRow.SetString(13, CheckForDBNullValueForString(row["DelAddress03"]).ToString());
                lineRow.SetString(14, CheckForDBNullValueForString(row["DelAddress04"]).ToString());
                lineRow.SetString(15, CheckForDBNullValueForString(row["DelAddress05"]).ToString());

                // CurrencyCode is converted directly without a helper. Convert.ToInt32 on DBNull
                // throws InvalidCastException, and a value outside the int range throws
                // OverflowException.
                lineRow.SetInt32(24, Convert.ToInt32(row["CurrencyCode"]));
                // Money and rate values go through CheckForDBNullValueForDecimal and then
                // Convert.ToDecimal. Ordinals 25 to 30 run contiguously, and the cost and status
                // columns after them (31 to 44) are left unset.
                lineRow.SetDecimal(25, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["ExchangeRate"])));
                lineRow.SetDecimal(26, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["DiscountPercent"])));
                lineRow.SetDecimal(27, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["Total"])));
                lineRow.SetDecimal(28, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["FCurrTotal"])));
                lineRow.SetDecimal(29, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["TotalTax"])));
                lineRow.SetDecimal(30, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["FCurrTotalTax"])));

                // bitEvo is read through Convert.ToBoolean with no null helper, so DBNull throws
                // here. A string value converts only if it is "True" or "False", ignoring case.
                lineRow.SetBoolean(45, Convert.ToBoolean(row["bitEvo"]));
                lineRow.SetString(46, CheckForDBNullValueForString(row["DocType"]).ToString());
                lineRow.SetString(47, CheckForDBNullValueForString(row["DelAddress06"]).ToString());
                lineRow.SetString(48, CheckForDBNullValueForString(row["Docstate"]).ToString());
                lineRow.SetInt32(49, Convert.ToInt32(row["InvoiceID"]));
                lineRow.SetString(50, CheckForDBNullValueForString(row["Description"]).ToString());
                // An optional date becomes SQL NULL when the cell is DBNull or its text is empty.
                // Checking both conditions keeps Convert.ToDateTime away from blank strings, which
                // it would otherwise fail to parse. For example, a cell holding "" takes the else
                // branch and writes NULL at ordinal 51. The branch must always set the field,
                // because the record is reused and would otherwise keep the previous row's date.
                if ((!row.IsNull("OrderDate")) && (!string.IsNullOrEmpty(row["OrderDate"].ToString())))
                {
                    lineRow.SetDateTime(51, Convert.ToDateTime(row["OrderDate"]));
                }
                else
                {
                    lineRow.SetDBNull(51);
                }

                // DueDate follows the same rule as OrderDate and writes to ordinal 52, which is
                // declared as SmallDateTime.
                if ((!row.IsNull("DueDate")) && (!string.IsNullOrEmpty(row["DueDate"].ToString())))
                {
                    lineRow.SetDateTime(52, Convert.ToDateTime(row["DueDate"]));
                }
                else
                {
                    lineRow.SetDBNull(52);
                }

                // DeliveryDate follows the same rule and writes to ordinal 53. It is the last of
                // the three optional dates, and all three are declared as SmallDateTime.
                if ((!row.IsNull("DeliveryDate")) && (!string.IsNullOrEmpty(row["DeliveryDate"].ToString())))
                {
                    lineRow.SetDateTime(53, Convert.ToDateTime(row["DeliveryDate"]));
                }
                else
                {
                    lineRow.SetDBNull(53);
                }

                // The six postal address lines fill ordinals 54 to 59 in order, each declared as
                // nvarchar(40).
                lineRow.SetString(54, CheckForDBNullValueForString(row["PAddress1"]).ToString());
                lineRow.SetString(55, CheckForDBNullValueForString(row["PAddress2"]).ToString());
                lineRow.SetString(56, CheckForDBNullValueForString(row["PAddress3"]).ToString());
                lineRow.SetString(57, CheckForDBNullValueForString(row["PAddress4"]).ToString());
                lineRow.SetString(58, CheckForDBNullValueForString(row["PAddress5"]).ToString());
                lineRow.SetString(59, CheckForDBNullValueForString(row["PAddress6"]).ToString());
                // From here to ordinal 83, every column is a money value sent through
                // CheckForDBNullValueForDecimal. The list order must match the metadata exactly:
                // InvTotIncl is 60, and the "Foreign" amounts start at 70.
                lineRow.SetDecimal(60, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["InvTotIncl"])));
                lineRow.SetDecimal(61, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["InvTotInclDEx"])));
                lineRow.SetDecimal(62, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdDiscAmnt"])));
                lineRow.SetDecimal(63, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdDiscAmntEx"])));
                lineRow.SetDecimal(64, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotExclDEx"])));
                lineRow.SetDecimal(65, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotTaxDEx"])));
                lineRow.SetDecimal(66, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotInclDEx"])));
                lineRow.SetDecimal(67, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotExcl"])));
                lineRow.SetDecimal(68, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotTax"])));
                lineRow.SetDecimal(69, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["OrdTotIncl"])));
                // The foreign-currency totals fill ordinals 70 to 83. The column read for each
                // ordinal must keep the same name as the metadata entry at that position, or the
                // values land in the wrong columns.
                lineRow.SetDecimal(70, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvTotInclForeign"])));
                lineRow.SetDecimal(71, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdDiscAmntForeign"])));
                lineRow.SetDecimal(72, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdDiscAmntExForeign"])));
                lineRow.SetDecimal(73, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotExclDExForeign"])));
                lineRow.SetDecimal(74, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotTaxDExForeign"])));
                lineRow.SetDecimal(75, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotInclDExForeign"])));
                lineRow.SetDecimal(76, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotExclForeign"])));
                lineRow.SetDecimal(77, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotTaxForeign"])));
                lineRow.SetDecimal(78, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fOrdTotInclForeign"])));
                lineRow.SetDecimal(79, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvDiscAmntForeign"])));
                lineRow.SetDecimal(80, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvDiscAmntExForeign"])));
                lineRow.SetDecimal(81, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvTotExclDExForeign"])));
                lineRow.SetDecimal(82, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvTotTaxDExForeign"])));
                lineRow.SetDecimal(83, Convert.ToDecimal(CheckForDBNullValueForDecimal(row["fInvTotInclDExForeign"])));
                // The three ID columns use a plain Convert.ToInt32, so a DBNull in any of them
                // throws instead of producing NULL.
                lineRow.SetInt32(84, Convert.ToInt32(row["DocTypeID"]));
                lineRow.SetInt32(85, Convert.ToInt32(row["DocStateID"]));
                lineRow.SetInt32(86, Convert.ToInt32(row["DocFlagID"]));



                // The same lineRow object is returned on every pass and overwritten on the next.
                // Collecting the sequence (for example with ToList) would give N references to one
                // record, all showing the last row's values.
                yield return lineRow;
            }

        }

    }
}
