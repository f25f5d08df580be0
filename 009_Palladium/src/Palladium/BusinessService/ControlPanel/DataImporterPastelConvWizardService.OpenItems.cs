/*
 * Turns DataTable rows from the Pastel conversion import into streams of SqlDataRecord values
 * shaped for table-valued parameters, one stream for delivery addresses and one for open items.
 * Each builder declares a fixed column schema and creates a single record. For every DataRow it
 * overwrites that record's fields and yields it, so the same object comes back each time and a
 * consumer must read or copy it before asking for the next row. The null-check helpers turn DBNull
 * into empty strings or zero, so the typed setters do not receive DBNull for the text and money
 * fields. Because the builders are iterators, nothing runs until the result is enumerated.
 */
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// This is the class that contains the Business Layer logic
    /// </summary>    
    public partial class DataImporterPastelConvWizardService : BaseService
    {
        #region Private Methods... 
        /// <summary>
        ///         
        /// Create an SqlParameter
        /// </summary>
        /// <param name="utilityPervDeliveryAddressesEntityCollection">collection containing page data to import</param>
        /// <returns>Collection SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervDeliveryAddressesDT(DataTable utilityPervDeliveryAddressesEntityCollection)
        {
            // The position of each entry here, not its name, is the ordinal the setters below
            // write to, so the order must match the columns of the target table type.
            SqlMetaData[] columns = new SqlMetaData[]
                {
                            
                           new SqlMetaData("[CustomerCode]",            SqlDbType.NVarChar, 20),
                           new SqlMetaData("[CustDelivCode]",           SqlDbType.NVarChar, 20),
                           new SqlMetaData("[SalesmanCode]",            SqlDbType.NVarChar, 20),
                           new SqlMetaData("[Contact]",                 SqlDbType.NVarChar, 30),
                           new SqlMetaData("[Telephone]",               SqlDbType.NVarChar, 25),
                           new SqlMetaData("[Cell]",                    SqlDbType.NVarChar, 25),
                           new SqlMetaData("[Fax]",                     SqlDbType.NVarChar, 25),
                           new SqlMetaData("[DelAddress01]",            SqlDbType.NVarChar, 40),
                           new SqlMetaData("[DelAddress02]",            SqlDbType.NVarChar, 40),
                           new SqlMetaData("[DelAddress03]",            SqlDbType.NVarChar, 40),
                           new SqlMetaData("[DelAddress04]",            SqlDbType.NVarChar, 40),
                           new SqlMetaData("[DelAddress05]",            SqlDbType.NVarChar, 40),
                           new SqlMetaData("[Email]",                   SqlDbType.NVarChar, 200),
                           new SqlMetaData("[Spare]",                   SqlDbType.NVarChar, 10),
                           new SqlMetaData("[bitEvo]",                  SqlDbType.Bit)
                };

            // One record serves the whole table and each iteration overwrites it before yielding,
            // so collecting the yielded references into a list would give many references to one
            // object holding the last row's values.
            SqlDataRecord lineRow = new SqlDataRecord(columns);
            // With an empty table the loop never runs and the sequence is empty.
            foreach (DataRow objRow in utilityPervDeliveryAddressesEntityCollection.Rows)
            {
                

               // DBNull or null in any of these text columns becomes an empty string, so these
               // fields are sent as empty text rather than SQL NULL.
               lineRow.SetSqlString    (0, CheckForDBNullValueForString(objRow["CustomerCode"]));
               lineRow.SetSqlString    (1, CheckForDBNullValueForString(objRow["CustDelivCode"]));
               lineRow.SetSqlString    (2, CheckForDBNullValueForString(objRow["SalesmanCode"]));
               lineRow.SetSqlString    (3, CheckForDBNullValueForString(objRow["Contact"]));
               lineRow.SetSqlString    (4, CheckForDBNullValueForString(objRow["Telephone"]));
               lineRow.SetSqlString    (5, CheckForDBNullValueForString(objRow["Cell"]));
               lineRow.SetSqlString    (6, CheckForDBNullValueForString(objRow["Fax"]));
               lineRow.SetSqlString    (7, CheckForDBNullValueForString(objRow["DelAddress01"]));
               lineRow.SetSqlString    (8, CheckForDBNullValueForString(objRow["DelAddress02"]));
               lineRow.SetSqlString    (9, CheckForDBNullValueForString(objRow["DelAddress03"]));
               lineRow.SetSqlString    (10, CheckForDBNullValueForString(objRow["DelAddress04"]));
               lineRow.SetSqlString    (11, CheckForDBNullValueForString(objRow["DelAddress05"]));
               lineRow.SetSqlString    (12, CheckForDBNullValueForString(objRow["Email"]));
               // Spare is always sent as an empty string and no source column is read for it.
               lineRow.SetSqlString    (13, "");
               // Convert.ToBoolean accepts a bool or a number, where nonzero is true; a DBNull in
               // bitEvo throws InvalidCastException and ends the enumeration at that row.
               lineRow.SetSqlBoolean   (14, Convert.ToBoolean(objRow["bitEvo"]));


                // Execution pauses here until the consumer asks for the next row, and the next
                // iteration then changes this same record.
                yield return lineRow;
            }
        }

        /// <summary>
        ///         
        /// Create an SqlParameter
        /// </summary>
        /// <param name="utilityPervOpenItemEntityCollection">collection containing page data to import</param>
        /// <returns>Collection SqlDataRecord</returns>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForUtilityPervOpenItemDT(DataTable utilityPervOpenItemEntityCollection)
        {
            // The loop fills only ordinals 0, 3, 6, 7, 11, 17, 23, 24, 32 to 34 and 42 to 44 of
            // these 45 columns; the rest are never written, so every yielded row carries the
            // record's initial value for them.
            SqlMetaData[] columns = new SqlMetaData[]
                {
                            
                    new SqlMetaData("[DC]",                     SqlDbType.NChar, 1),
                    new SqlMetaData("[Original]",               SqlDbType.NChar, 1),
                    new SqlMetaData("[CSCode]",                 SqlDbType.NChar, 6),
                    new SqlMetaData("[MatchRef]",               SqlDbType.NVarChar, 50),
                    new SqlMetaData("[LineFlag]",               SqlDbType.SmallInt),
                    new SqlMetaData("[BatchID]",                SqlDbType.Int),
                    new SqlMetaData("[PPeriod]",                SqlDbType.Int),
                    new SqlMetaData("[dDate]",                  SqlDbType.DateTime),
                    new SqlMetaData("[EntryType]",              SqlDbType.SmallInt),
                    new SqlMetaData("[Ref]",                    SqlDbType.NChar, 25),
                    new SqlMetaData("[Amount]",                 SqlDbType.Money),
                    new SqlMetaData("[TaxAmt]",                 SqlDbType.Money),
                    new SqlMetaData("[CurrAmt]",                SqlDbType.Money),
                    new SqlMetaData("[CurrTaxAmt]",             SqlDbType.Money),
                    new SqlMetaData("[TaxType]",                SqlDbType.SmallInt),
                    new SqlMetaData("[Discount]",               SqlDbType.Char, 1),
                    new SqlMetaData("[TaxMethodUsed]",          SqlDbType.Char, 1),
                    new SqlMetaData("[Description]",            SqlDbType.NVarChar, 100),
                    new SqlMetaData("[UserDef]",                SqlDbType.Char, 1),
                    new SqlMetaData("[Spare]",                  SqlDbType.Char, 9),
                    new SqlMetaData("[Exported]",               SqlDbType.Char, 1),
                    new SqlMetaData("[ExportRef]",              SqlDbType.Char, 4),
                    new SqlMetaData("[ExportNum]",              SqlDbType.Int),
                    new SqlMetaData("[bitEvo]",                 SqlDbType.Bit),
                    new SqlMetaData("[Account]",                 SqlDbType.NVarChar, 20),
                    new SqlMetaData("[Age1]",                   SqlDbType.Money),
                    new SqlMetaData("[Age2]",                   SqlDbType.Money),
                    new SqlMetaData("[Age3]",                   SqlDbType.Money),
                    new SqlMetaData("[Age4]",                   SqlDbType.Money),
                    new SqlMetaData("[Age5]",                   SqlDbType.Money),
                    new SqlMetaData("[Age6]",                   SqlDbType.Money),
                    new SqlMetaData("[Age7]",                   SqlDbType.Money),
                    new SqlMetaData("[AccountBalance]",         SqlDbType.Money),
                    new SqlMetaData("[UADebits]",                SqlDbType.Money),
                    new SqlMetaData("[UACredits]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge1]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge2]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge3]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge4]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge5]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge6]",                 SqlDbType.Money),
                    new SqlMetaData("[FCAge7]",                 SqlDbType.Money),
                    new SqlMetaData("[AccountBalanceForeign]",  SqlDbType.Money),
                    new SqlMetaData("[UADebitsForeign]",        SqlDbType.Money),
                    new SqlMetaData("[UACreditsForeign]",       SqlDbType.Money)
                    


                };

            // As above, one record is reused and overwritten for every row.
            SqlDataRecord lineRow = new SqlDataRecord(columns);
            foreach (DataRow objRow in utilityPervOpenItemEntityCollection.Rows)
            {
                lineRow.SetSqlString    (0, CheckForDBNullValueForString(objRow["DC"]));
                lineRow.SetSqlString    (3, CheckForDBNullValueForString(objRow["MatchRef"]));
                // A missing period becomes 0; any other value goes through Convert.ToInt32, so the
                // string "3" gives 3 and a non-numeric string throws FormatException.
                lineRow.SetSqlInt32     (6, Convert.ToInt32(objRow["PPeriod"] == DBNull.Value ? 0 : objRow["PPeriod"]));
                // The date is written only when the cell is non-null and its text is not empty,
                // otherwise ordinal 7 is set to SQL NULL; because the record is reused, this else
                // branch is what clears a date left by the previous row.
                if (!objRow.IsNull("dDate") && !String.IsNullOrEmpty(objRow["dDate"].ToString()))
                {
                    lineRow.SetDateTime(7, Convert.ToDateTime(objRow["dDate"]));
                }
                else
                {
                    lineRow.SetDBNull(7);
                }

                // The helper returns a boxed int 0 for DBNull, which Convert.ToDecimal turns into
                // 0m; any other value is converted directly, so a double 12.5 gives 12.5m.
                lineRow.SetSqlMoney     (11, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["TaxAmt"])));
                // Description falls back to an empty string. The bitEvo step below uses a plain
                // (int) unboxing cast, so that cell must hold exactly an Int32: a DBNull, bool or
                // long there throws InvalidCastException, and only 1 maps to true, so 2 or -1 give
                // false.
                lineRow.SetSqlString    (17, CheckForDBNullValueForString(objRow["Description"]));
                //Get the 1 = true from the datatable
                bool value = ((int)objRow["bitEvo"] == 1);
                //Set the actual SQLBoolean
                lineRow.SetSqlBoolean   (23, value);
                lineRow.SetSqlString    (24, CheckForDBNullValueForString(objRow["Account"]));
                // The local and foreign balance, debit and credit totals all use the same
                // DBNull-to-zero conversion, while the aging bucket columns between them are left
                // unset.
                lineRow.SetSqlMoney     (32, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["AccountBalance"])));
                lineRow.SetSqlMoney     (33, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["UADebits"])));
                lineRow.SetSqlMoney     (34, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["UACredits"])));
                lineRow.SetSqlMoney     (42, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["AccountBalanceForeign"])));
                lineRow.SetSqlMoney     (43, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["UADebitsForeign"])));
                lineRow.SetSqlMoney     (44, Convert.ToDecimal(CheckForDBNullValueForDecimal(objRow["UACreditsForeign"])));

                yield return lineRow;
            }
        }

        /// <summary>
        /// Check for DBNull Value Decimal
        /// </summary>
        /// <param name="obj">object to convert</param>
        /// <returns>decimal or object</returns>
        private object CheckForDBNullValueForDecimal(object obj)
        {
            // DBNull maps to the int 0 rather than a decimal, so callers still convert the result;
            // a null reference is returned unchanged, and Convert.ToDecimal then also gives 0 for
            // it.
            if (obj == DBNull.Value)
            {
                return 0;
            }
            else
            {
                return obj;
            }
        }

        /// <summary>
        /// Check for DBNull Value String
        /// </summary>
        /// <param name="obj">object to convert</param>
        /// <returns>String or Object</returns>
        private String CheckForDBNullValueForString(object obj)
        {
            // Both DBNull and a null reference give an empty string; anything else uses its own
            // ToString, so a decimal 5.50 gives "5.50".
            return (obj == DBNull.Value || obj == null ? String.Empty : obj.ToString());
        }

        /// <summary>
        /// Check for DBNull Value Byte
        /// </summary>
        /// <param name="obj">Object to convert</param>
        /// <returns>Byte or Object</returns>
        private Byte CheckForDBNullValueForByte(object obj)
        {
            // DBNull and null both give 0.
            if (obj == DBNull.Value || obj == null)
            {
                return 0;
            }
            else if (obj is Byte)
            {
                // A value that is already a Byte is unboxed directly, without conversion.
                return (Byte)obj;
            }
            else
            {
                // Other values go through Convert.ToByte: an int 200 gives 200, while 300 or -1
                // throw OverflowException and a non-numeric string throws FormatException.
                return Convert.ToByte(obj);
            }
        }
        #endregion
    }
}
