/*
 * Copies one row of an imported table into the database through the InsertDataOfUtilityTable
 * stored procedure, and a record-type number decides which columns become parameters. The single
 * method works on the shared _dBContext field in a fixed order: it names the procedure, starts a
 * fresh parameter list, adds the record-type number, adds that type's columns from row i of the
 * first table, then executes and saves. The procedure name and the parameter list are kept on
 * _dBContext between these steps, so whatever that object holds at execute time is what gets sent.
 * Most columns pass through untouched, date columns are parsed with a fallback to the current
 * time, and one email value is cut to 50 characters.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Palladium.Model.DBContext;
using System.Resources;
using System.Text.RegularExpressions;
using System.Transactions;


namespace Palladium.BusinessService.ControlPanel
{
    public partial class DataImporterPastelConvWizardService : BaseService
    {       

        #region Methods

        #region Data Conversion Sections

        /// <summary>
        /// Sends one row of the first table of myDataSetH to the InsertDataOfUtilityTable
        /// procedure, then saves. intChkNo chooses which set of columns is read and sent, and i is
        /// the row index. Every column named in the chosen case must exist in Tables[0]. The
        /// DataRow indexer throws ArgumentException for an unknown column name, and an i outside
        /// Rows throws IndexOutOfRangeException, so nothing is executed or saved for that row. Only
        /// one row is handled per call; callers loop over rows themselves.
        /// </summary>
        private void InsertDataOfUtilityTable(int intChkNo, DataSet myDataSetH, int i)
        {
            // Any exception from reading the row, building the parameters, executing or saving
            // reaches the catch below and goes back to the caller. A failure in one row stops only
            // this call, and rows sent in earlier calls keep whatever Save already did for them.
            try
            {
                // The procedure name is set before CreateParameters so the command built by
                // GetExecuteSqlCommand further down names this procedure.
                _dBContext.ProcedureName = "InsertDataOfUtilityTable";

                // CreateParameters comes first so this call's parameter list starts on its own and
                // is then filled only with the columns of the chosen case.
                _dBContext.CreateParameters();
                // intChkNo is always sent, even when it matches no case. For such a value only
                // this one parameter reaches the procedure.
                _dBContext.AddParameters("intChkNo", intChkNo); 

                // Each case reads a fixed set of column names that the procedure expects for that
                // record type. Adding a column to one case without the procedure accepting a
                // parameter of that name will make the execute fail. Removing one the procedure
                // requires has the same effect.
                switch (intChkNo)
                {
                    // Account rows send twelve this-year and twelve last-year balances. The
                    // suffixes 01 to 12 are kept in order, one per period.
                    case 0: //Accout Group

                        // A DataRow cell read by name holds DBNull.Value when the source has no
                        // value. Any non-null cell, DBNull included, is passed through unchanged.
                        // The same pattern is used for every plain column below.
                        _dBContext.AddParameters("FinancialCategory", myDataSetH.Tables[0].Rows[i]["FinancialCategory"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["FinancialCategory"]);
                        // Each line reads the cell twice, once for the null test and once for the
                        // value. Both reads return the same object, so the parameter always equals
                        // the cell content, and the second lookup costs only a second name search.
                        _dBContext.AddParameters("AccNumber", myDataSetH.Tables[0].Rows[i]["AccNumber"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["AccNumber"]);
                        // Looking up a DataRow column by name falls back to a case-insensitive
                        // match when no exact match exists, so small differences in the case of a
                        // source column name do not stop these reads.
                        _dBContext.AddParameters("AccDesc", myDataSetH.Tables[0].Rows[i]["AccDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["AccDesc"]);

                        // No conversion happens here. The parameter receives whatever type the
                        // DataColumn holds, so a text column that contains a number reaches
                        // AddParameters as a string, and any conversion happens after this method.
                        _dBContext.AddParameters("NumberSubAccs", myDataSetH.Tables[0].Rows[i]["NumberSubAccs"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["NumberSubAccs"]);

                        // The twelve this-year balances go in period order 01 to 12, with names
                        // matching the source columns one to one.
                        _dBContext.AddParameters("BalanceThis01", myDataSetH.Tables[0].Rows[i]["BalanceThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis01"]);
                        // Each suffix is a two-digit string. A source table that has BalanceThis2
                        // instead of BalanceThis02 fails at this lookup with ArgumentException,
                        // before the execute is reached.
                        _dBContext.AddParameters("BalanceThis02", myDataSetH.Tables[0].Rows[i]["BalanceThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis02"]);
                        // If a lookup in this case throws, the parameters already added for this
                        // row are never sent, because the execute after the switch is skipped
                        // along with everything else.
                        _dBContext.AddParameters("BalanceThis03", myDataSetH.Tables[0].Rows[i]["BalanceThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis03"]);
                        _dBContext.AddParameters("BalanceThis04", myDataSetH.Tables[0].Rows[i]["BalanceThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis04"]);
                        _dBContext.AddParameters("BalanceThis05", myDataSetH.Tables[0].Rows[i]["BalanceThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis05"]);
                        _dBContext.AddParameters("BalanceThis06", myDataSetH.Tables[0].Rows[i]["BalanceThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis06"]);
                        // No check on sign, scale or range is made on a balance here. A negative,
                        // zero or very large value is handed on exactly as the cell stores it.
                        _dBContext.AddParameters("BalanceThis07", myDataSetH.Tables[0].Rows[i]["BalanceThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis07"]);
                        _dBContext.AddParameters("BalanceThis08", myDataSetH.Tables[0].Rows[i]["BalanceThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis08"]);
                        _dBContext.AddParameters("BalanceThis09", myDataSetH.Tables[0].Rows[i]["BalanceThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis09"]);
                        _dBContext.AddParameters("BalanceThis10", myDataSetH.Tables[0].Rows[i]["BalanceThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis10"]);
                        _dBContext.AddParameters("BalanceThis11", myDataSetH.Tables[0].Rows[i]["BalanceThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis11"]);
                        // With BalanceThis12 the this-year set is complete, so every account row
                        // sends twelve this-year values, each of them DBNull wherever its cell is
                        // empty.
                        _dBContext.AddParameters("BalanceThis12", myDataSetH.Tables[0].Rows[i]["BalanceThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis12"]);

                        // The twelve last-year balances follow in the same 01 to 12 order.
                        _dBContext.AddParameters("BalanceLast01", myDataSetH.Tables[0].Rows[i]["BalanceLast01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast01"]);
                        // Last-year values come from columns that are separate from the this-year
                        // ones, so a source table for this type must carry all 24 balance columns
                        // even when the older year holds no data.
                        _dBContext.AddParameters("BalanceLast02", myDataSetH.Tables[0].Rows[i]["BalanceLast02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast02"]);
                        _dBContext.AddParameters("BalanceLast03", myDataSetH.Tables[0].Rows[i]["BalanceLast03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast03"]);
                        _dBContext.AddParameters("BalanceLast04", myDataSetH.Tables[0].Rows[i]["BalanceLast04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast04"]);
                        _dBContext.AddParameters("BalanceLast05", myDataSetH.Tables[0].Rows[i]["BalanceLast05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast05"]);
                        // A balance keeps the precision of its column. A decimal cell with four
                        // places sends four places, and this method does no rounding.
                        _dBContext.AddParameters("BalanceLast06", myDataSetH.Tables[0].Rows[i]["BalanceLast06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast06"]);
                        _dBContext.AddParameters("BalanceLast07", myDataSetH.Tables[0].Rows[i]["BalanceLast07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast07"]);
                        _dBContext.AddParameters("BalanceLast08", myDataSetH.Tables[0].Rows[i]["BalanceLast08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast08"]);
                        _dBContext.AddParameters("BalanceLast09", myDataSetH.Tables[0].Rows[i]["BalanceLast09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast09"]);
                        _dBContext.AddParameters("BalanceLast10", myDataSetH.Tables[0].Rows[i]["BalanceLast10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast10"]);
                        _dBContext.AddParameters("BalanceLast11", myDataSetH.Tables[0].Rows[i]["BalanceLast11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast11"]);
                        // With this line the account case has added 28 column parameters, so
                        // together with intChkNo the procedure receives 29 values for each account
                        // row.
                        _dBContext.AddParameters("BalanceLast12", myDataSetH.Tables[0].Rows[i]["BalanceLast12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast12"]);
                        // C# does not let one case fall through into the next, so every case here
                        // ends in break, and control goes straight from the last parameter of the
                        // case to the execute after the switch.
                        break;
                    // Case 1 sends only a code and a description for the financial category.
                    case 1 :

                        // FinCode and FinDesc are the only columns read for this record type, so
                        // its source table needs only these two names. Any extra columns in it are
                        // ignored.
                        _dBContext.AddParameters("FinCode", myDataSetH.Tables[0].Rows[i]["FinCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["FinCode"]);
                        _dBContext.AddParameters("FinDesc", myDataSetH.Tables[0].Rows[i]["FinDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["FinDesc"]);
                        // Two column parameters plus intChkNo make three values in total for a
                        // financial category row.
                        break;
                    // Tax rows send the row ID, the two tax account links, the exclusive flag and
                    // ten percentages. The suffixes 01 to 10 tie each percentage to its slot.
                    case 2:

                        // ID is read from the source row and sent as it is. The row index i is
                        // only used to pick the row and never becomes a parameter.
                        _dBContext.AddParameters("ID", myDataSetH.Tables[0].Rows[i]["ID"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ID"]);
                        // Both account links are sent as raw cell values. Nothing in this method
                        // checks that they match any account number sent by the account case.
                        _dBContext.AddParameters("TaxControlAcc", myDataSetH.Tables[0].Rows[i]["TaxControlAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxControlAcc"]);
                        _dBContext.AddParameters("TaxProvisionAcc", myDataSetH.Tables[0].Rows[i]["TaxProvisionAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxProvisionAcc"]);
                        // DefaultExclusive keeps the column's own type, so a bit column sends a
                        // bool, a numeric column sends its number and a text column sends its
                        // text.
                        _dBContext.AddParameters("DefaultExclusive", myDataSetH.Tables[0].Rows[i]["DefaultExclusive"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DefaultExclusive"]);
                        // Percentages are not scaled here. A cell holding 15 reaches the procedure
                        // as 15, not as 0.15.
                        _dBContext.AddParameters("TaxPercent01", myDataSetH.Tables[0].Rows[i]["TaxPercent01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent01"]);
                        _dBContext.AddParameters("TaxPercent02", myDataSetH.Tables[0].Rows[i]["TaxPercent02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent02"]);
                        _dBContext.AddParameters("TaxPercent03", myDataSetH.Tables[0].Rows[i]["TaxPercent03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent03"]);
                        _dBContext.AddParameters("TaxPercent04", myDataSetH.Tables[0].Rows[i]["TaxPercent04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent04"]);
                        // A slot left empty in the source sends DBNull for that percentage, not
                        // zero, because empty cells pass through unchanged.
                        _dBContext.AddParameters("TaxPercent05", myDataSetH.Tables[0].Rows[i]["TaxPercent05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent05"]);
                        _dBContext.AddParameters("TaxPercent06", myDataSetH.Tables[0].Rows[i]["TaxPercent06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent06"]);
                        _dBContext.AddParameters("TaxPercent07", myDataSetH.Tables[0].Rows[i]["TaxPercent07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent07"]);
                        _dBContext.AddParameters("TaxPercent08", myDataSetH.Tables[0].Rows[i]["TaxPercent08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent08"]);
                        _dBContext.AddParameters("TaxPercent09", myDataSetH.Tables[0].Rows[i]["TaxPercent09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent09"]);
                        // This is the tenth percentage. Together with ID, the two accounts and the
                        // flag, the tax case adds 14 column parameters.
                        _dBContext.AddParameters("TaxPercent10", myDataSetH.Tables[0].Rows[i]["TaxPercent10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxPercent10"]);

                        break;
                    // Case 3 sends only the ten tax descriptions, in slots 01 to 10, which line up
                    // with the percentage slots of case 2.
                    case 3:

                        // This case reads no ID or other key column, only the ten descriptions, so
                        // each of its rows sends intChkNo plus the ten text slots and nothing
                        // more.
                        _dBContext.AddParameters("TaxDesc01", myDataSetH.Tables[0].Rows[i]["TaxDesc01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc01"]);
                        _dBContext.AddParameters("TaxDesc02", myDataSetH.Tables[0].Rows[i]["TaxDesc02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc02"]);
                        _dBContext.AddParameters("TaxDesc03", myDataSetH.Tables[0].Rows[i]["TaxDesc03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc03"]);
                        _dBContext.AddParameters("TaxDesc04", myDataSetH.Tables[0].Rows[i]["TaxDesc04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc04"]);
                        // An empty description slot goes through as DBNull or as an empty string,
                        // depending on what the cell holds. The two are not merged here.
                        _dBContext.AddParameters("TaxDesc05", myDataSetH.Tables[0].Rows[i]["TaxDesc05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc05"]);
                        _dBContext.AddParameters("TaxDesc06", myDataSetH.Tables[0].Rows[i]["TaxDesc06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc06"]);
                        _dBContext.AddParameters("TaxDesc07", myDataSetH.Tables[0].Rows[i]["TaxDesc07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc07"]);
                        _dBContext.AddParameters("TaxDesc08", myDataSetH.Tables[0].Rows[i]["TaxDesc08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc08"]);
                        _dBContext.AddParameters("TaxDesc09", myDataSetH.Tables[0].Rows[i]["TaxDesc09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc09"]);
                        // Ten descriptions plus intChkNo give eleven values for this record type.
                        _dBContext.AddParameters("TaxDesc10", myDataSetH.Tables[0].Rows[i]["TaxDesc10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxDesc10"]);
                        break;
                    // Customer rows: balances, address, tax and terms, the two derived dates,
                    // currency balances and user fields. This is the largest parameter set, and
                    // every one of its columns must be present in the source table.
                    case 4:

                        // Category opens the customer set. The same column name is also read by
                        // cases 8 and 10, each time from the source table of that call.
                        _dBContext.AddParameters("Category", myDataSetH.Tables[0].Rows[i]["Category"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Category"]);
                        // CustomerCode is also the first key read by case 6, so customer rows and
                        // delivery rows name the customer with the same parameter name.
                        _dBContext.AddParameters("CustomerCode", myDataSetH.Tables[0].Rows[i]["CustomerCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CustomerCode"]);
                        _dBContext.AddParameters("CustomerDesc", myDataSetH.Tables[0].Rows[i]["CustomerDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CustomerDesc"]);
                        // This-year balances, periods 01 to 12, in the same shape as the account
                        // case.
                        _dBContext.AddParameters("BalanceThis01", myDataSetH.Tables[0].Rows[i]["BalanceThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis01"]);
                        // These twelve names repeat those of case 0. CreateParameters starts each
                        // call with a fresh list, so the same name used in another case cannot
                        // clash within one call.
                        _dBContext.AddParameters("BalanceThis02", myDataSetH.Tables[0].Rows[i]["BalanceThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis02"]);
                        _dBContext.AddParameters("BalanceThis03", myDataSetH.Tables[0].Rows[i]["BalanceThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis03"]);
                        _dBContext.AddParameters("BalanceThis04", myDataSetH.Tables[0].Rows[i]["BalanceThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis04"]);
                        _dBContext.AddParameters("BalanceThis05", myDataSetH.Tables[0].Rows[i]["BalanceThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis05"]);
                        _dBContext.AddParameters("BalanceThis06", myDataSetH.Tables[0].Rows[i]["BalanceThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis06"]);
                        _dBContext.AddParameters("BalanceThis07", myDataSetH.Tables[0].Rows[i]["BalanceThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis07"]);
                        _dBContext.AddParameters("BalanceThis08", myDataSetH.Tables[0].Rows[i]["BalanceThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis08"]);
                        _dBContext.AddParameters("BalanceThis09", myDataSetH.Tables[0].Rows[i]["BalanceThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis09"]);
                        _dBContext.AddParameters("BalanceThis10", myDataSetH.Tables[0].Rows[i]["BalanceThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis10"]);
                        _dBContext.AddParameters("BalanceThis11", myDataSetH.Tables[0].Rows[i]["BalanceThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis11"]);
                        _dBContext.AddParameters("BalanceThis12", myDataSetH.Tables[0].Rows[i]["BalanceThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis12"]);

                        // Last-year balances, periods 01 to 12.
                        _dBContext.AddParameters("BalanceLast01", myDataSetH.Tables[0].Rows[i]["BalanceLast01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast01"]);
                        // Empty and zero balances are not merged here. An empty cell arrives as
                        // DBNull and a zero cell arrives as its number.
                        _dBContext.AddParameters("BalanceLast02", myDataSetH.Tables[0].Rows[i]["BalanceLast02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast02"]);
                        _dBContext.AddParameters("BalanceLast03", myDataSetH.Tables[0].Rows[i]["BalanceLast03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast03"]);
                        _dBContext.AddParameters("BalanceLast04", myDataSetH.Tables[0].Rows[i]["BalanceLast04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast04"]);
                        _dBContext.AddParameters("BalanceLast05", myDataSetH.Tables[0].Rows[i]["BalanceLast05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast05"]);
                        _dBContext.AddParameters("BalanceLast06", myDataSetH.Tables[0].Rows[i]["BalanceLast06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast06"]);
                        _dBContext.AddParameters("BalanceLast07", myDataSetH.Tables[0].Rows[i]["BalanceLast07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast07"]);
                        _dBContext.AddParameters("BalanceLast08", myDataSetH.Tables[0].Rows[i]["BalanceLast08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast08"]);
                        _dBContext.AddParameters("BalanceLast09", myDataSetH.Tables[0].Rows[i]["BalanceLast09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast09"]);
                        _dBContext.AddParameters("BalanceLast10", myDataSetH.Tables[0].Rows[i]["BalanceLast10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast10"]);
                        _dBContext.AddParameters("BalanceLast11", myDataSetH.Tables[0].Rows[i]["BalanceLast11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast11"]);
                        // With the last-year set done, the customer case has added 27 parameters:
                        // three identity columns and 24 balances.
                        _dBContext.AddParameters("BalanceLast12", myDataSetH.Tables[0].Rows[i]["BalanceLast12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast12"]);

                        // Five postal address lines, sent as they stand without trimming or length
                        // checks.
                        _dBContext.AddParameters("PostAddress01", myDataSetH.Tables[0].Rows[i]["PostAddress01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress01"]);
                        // Address lines keep their source order. An empty line in the middle is
                        // sent as DBNull or as an empty string, whichever the cell holds, and the
                        // lines after it are not moved up.
                        _dBContext.AddParameters("PostAddress02", myDataSetH.Tables[0].Rows[i]["PostAddress02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress02"]);
                        _dBContext.AddParameters("PostAddress03", myDataSetH.Tables[0].Rows[i]["PostAddress03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress03"]);
                        _dBContext.AddParameters("PostAddress04", myDataSetH.Tables[0].Rows[i]["PostAddress04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress04"]);
                        _dBContext.AddParameters("PostAddress05", myDataSetH.Tables[0].Rows[i]["PostAddress05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress05"]);

                        // TaxCode is passed as raw cell content and is not checked here against
                        // the ten tax slots sent by cases 2 and 3.
                        _dBContext.AddParameters("TaxCode", myDataSetH.Tables[0].Rows[i]["TaxCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxCode"]);
                        // ExemptRef is sent even when TaxCode is empty. No rule in this method
                        // ties the two values together.
                        _dBContext.AddParameters("ExemptRef", myDataSetH.Tables[0].Rows[i]["ExemptRef"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ExemptRef"]); 
                        // PaymentTerms is not converted, so a numeric column sends a number and a
                        // text column sends text.
                        _dBContext.AddParameters("PaymentTerms", myDataSetH.Tables[0].Rows[i]["PaymentTerms"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PaymentTerms"]);


                        // The last credit date is never sent as null. An empty cell, which
                        // includes DBNull because its ToString gives an empty string, or text that
                        // DateTime.TryParse cannot read, is replaced by the current local time.
                        // Parsing follows the current culture, so the same text can read
                        // differently on machines with other date settings. For example, 03/04 can
                        // be taken as 3 April or as 4 March.
                        DateTime myDate = new DateTime();
                        // This empty check runs before parsing so a blank cell takes the fallback
                        // directly. TryParse on an empty string would fail and also set myDate to
                        // its default value.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["LastCrDate"].ToString()))
                            myDate = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["LastCrDate"].ToString(), out myDate) == false)
                            myDate = System.DateTime.Now;

                        // myDate is always set by this point, either to a parsed value or to the
                        // current time.
                        _dBContext.AddParameters("LastCrDate",myDate);

                        // Blocked is passed as raw cell content and can be DBNull, unlike
                        // LastCrDate just above, which is always a DateTime.
                        _dBContext.AddParameters("Blocked", myDataSetH.Tables[0].Rows[i]["Blocked"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Blocked"]);
                        // OpenItem is also read by case 8 and follows the same pass-through rule
                        // there.
                        _dBContext.AddParameters("OpenItem", myDataSetH.Tables[0].Rows[i]["OpenItem"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["OpenItem"]);
                        // CurrencyCode is sent raw. The currency balances below are read and sent
                        // whatever the code is, even when it is empty.
                        _dBContext.AddParameters("CurrencyCode", myDataSetH.Tables[0].Rows[i]["CurrencyCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrencyCode"]);
                        // CreditLimit is read only in this case. The supplier case 8 sends no
                        // credit limit parameter.
                        _dBContext.AddParameters("CreditLimit", myDataSetH.Tables[0].Rows[i]["CreditLimit"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CreditLimit"]);

                        // Balances in the customer's currency, this year, periods 01 to 12.
                        _dBContext.AddParameters("CurrBalanceThis01", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis01"]);
                        // The currency balances use the same 01 to 12 suffixes with a Curr prefix,
                        // so the source table needs 24 more columns for them on top of the 24 base
                        // balances.
                        _dBContext.AddParameters("CurrBalanceThis02", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis02"]);
                        _dBContext.AddParameters("CurrBalanceThis03", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis03"]);
                        _dBContext.AddParameters("CurrBalanceThis04", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis04"]);
                        _dBContext.AddParameters("CurrBalanceThis05", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis05"]);
                        // A currency balance is sent even when the base balance for the same
                        // period is empty, because the two sets are read independently.
                        _dBContext.AddParameters("CurrBalanceThis06", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis06"]);
                        _dBContext.AddParameters("CurrBalanceThis07", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis07"]);
                        _dBContext.AddParameters("CurrBalanceThis08", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis08"]);
                        _dBContext.AddParameters("CurrBalanceThis09", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis09"]);
                        _dBContext.AddParameters("CurrBalanceThis10", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis10"]);
                        _dBContext.AddParameters("CurrBalanceThis11", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis11"]);
                        _dBContext.AddParameters("CurrBalanceThis12", myDataSetH.Tables[0].Rows[i]["CurrBalanceThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceThis12"]);

                        // Balances in the customer's currency, last year, periods 01 to 12.
                        _dBContext.AddParameters("CurrBalanceLast01", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast01"]);
                        _dBContext.AddParameters("CurrBalanceLast02", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast02"]);
                        _dBContext.AddParameters("CurrBalanceLast03", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast03"]);
                        _dBContext.AddParameters("CurrBalanceLast04", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast04"]);
                        _dBContext.AddParameters("CurrBalanceLast05", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast05"]);
                        _dBContext.AddParameters("CurrBalanceLast06", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast06"]);
                        _dBContext.AddParameters("CurrBalanceLast07", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast07"]);
                        _dBContext.AddParameters("CurrBalanceLast08", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast08"]);
                        _dBContext.AddParameters("CurrBalanceLast09", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast09"]);
                        _dBContext.AddParameters("CurrBalanceLast10", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast10"]);
                        _dBContext.AddParameters("CurrBalanceLast11", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast11"]);
                        // This completes 48 balance parameters for a customer: 24 in the base set
                        // and 24 in the currency set.
                        _dBContext.AddParameters("CurrBalanceLast12", myDataSetH.Tables[0].Rows[i]["CurrBalanceLast12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrBalanceLast12"]);

                        // Five user-defined fields, passed through as they are.
                        _dBContext.AddParameters("UserDefined01", myDataSetH.Tables[0].Rows[i]["UserDefined01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined01"]);
                        // User-defined fields are neither trimmed nor length-checked, so the
                        // procedure receives the full cell text, surrounding spaces included.
                        _dBContext.AddParameters("UserDefined02", myDataSetH.Tables[0].Rows[i]["UserDefined02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined02"]);
                        _dBContext.AddParameters("UserDefined03", myDataSetH.Tables[0].Rows[i]["UserDefined03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined03"]);
                        _dBContext.AddParameters("UserDefined04", myDataSetH.Tables[0].Rows[i]["UserDefined04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined04"]);
                        _dBContext.AddParameters("UserDefined05", myDataSetH.Tables[0].Rows[i]["UserDefined05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined05"]);
                        // UpdatedOn is passed as raw cell content and is not parsed, unlike the
                        // two dates next to it.
                        _dBContext.AddParameters("UpdatedOn", myDataSetH.Tables[0].Rows[i]["UpdatedOn"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UpdatedOn"]);

                        // The create date uses the same rule as the last credit date: empty or
                        // unreadable text becomes the current time. Rows without a create date
                        // therefore get the time of the import.
                        DateTime CreateDate = new DateTime();
                        // Testing ToString for an empty string catches both DBNull and a cell that
                        // holds an empty string. A cell of spaces only is not empty here, so it
                        // goes on to TryParse, which rejects it, and it then falls back to the
                        // current time as well.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["CreateDate"].ToString()))
                            CreateDate = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["CreateDate"].ToString(), out CreateDate) == false)
                            CreateDate = System.DateTime.Now;


                        // CreateDate always holds a value here, so the procedure never receives
                        // null for it from this case.
                        _dBContext.AddParameters("CreateDate", CreateDate);

                        // At this break the customer case has added 71 column parameters, so
                        // together with intChkNo the procedure receives 72 values for each
                        // customer row.
                        break;
                        
                     // Case 5 sends a code and a description only.
                     case 5:
                           // CCCode and CCDesc are the whole set for this type. Unlike case 7, no
                           // Blocked flag is sent.
                           _dBContext.AddParameters("CCCode", myDataSetH.Tables[0].Rows[i]["CCCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CCCode"]);
                           _dBContext.AddParameters("CCDesc", myDataSetH.Tables[0].Rows[i]["CCDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CCDesc"]);  
                        break;
                     // Delivery address rows are keyed by customer code plus a delivery code. They
                     // also carry the salesman, contact and phone numbers.
                     case 6:
                           // The customer code and the delivery code together identify a delivery
                           // row. Both are sent raw, so any leading or trailing spaces in the
                           // source are kept.
                           _dBContext.AddParameters("CustomerCode", myDataSetH.Tables[0].Rows[i]["CustomerCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CustomerCode"]);
                           _dBContext.AddParameters("CustDelivCode", myDataSetH.Tables[0].Rows[i]["CustDelivCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CustDelivCode"]);
                           // SalesmanCode is not looked up or checked here. The raw code goes to
                           // the procedure.
                           _dBContext.AddParameters("SalesmanCode", myDataSetH.Tables[0].Rows[i]["SalesmanCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SalesmanCode"]);
                           // Contact, Telephone and Fax are read under the same names as in case
                           // 8, so only the mobile number column differs between the two contact
                           // sets.
                           _dBContext.AddParameters("Contact", myDataSetH.Tables[0].Rows[i]["Contact"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Contact"]);
                           _dBContext.AddParameters("Telephone", myDataSetH.Tables[0].Rows[i]["Telephone"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Telephone"]);
                           // The mobile number of a delivery row comes from a column named Cell
                           // and is sent under that same parameter name.
                           _dBContext.AddParameters("Cell", myDataSetH.Tables[0].Rows[i]["Cell"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Cell"]);
                           _dBContext.AddParameters("Fax", myDataSetH.Tables[0].Rows[i]["Fax"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Fax"]); 
                     
                           // Five delivery address lines, passed through unchanged.
                           _dBContext.AddParameters("DelAddress01", myDataSetH.Tables[0].Rows[i]["DelAddress01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DelAddress01"]);
                           // Delivery lines use the DelAddress prefix, separate from the
                           // PostAddress names of cases 4 and 8, so one source table may hold both
                           // sets without their names clashing.
                           _dBContext.AddParameters("DelAddress02", myDataSetH.Tables[0].Rows[i]["DelAddress02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DelAddress02"]);
                           _dBContext.AddParameters("DelAddress03", myDataSetH.Tables[0].Rows[i]["DelAddress03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DelAddress03"]);
                           _dBContext.AddParameters("DelAddress04", myDataSetH.Tables[0].Rows[i]["DelAddress04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DelAddress04"]);
                           _dBContext.AddParameters("DelAddress05", myDataSetH.Tables[0].Rows[i]["DelAddress05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["DelAddress05"]);
                     
                           // Email is read as text, so a DBNull cell becomes an empty string here
                           // and is sent as an empty string, not as DBNull.
                           string email = myDataSetH.Tables[0].Rows[i]["Email"].ToString();
                           // Only the first 50 characters are kept. For example, a 62-character
                           // address is cut to 50 and the last 12 are dropped. An address of 50
                           // characters or fewer is sent whole.
                           _dBContext.AddParameters("Email", email.Length > 50 ? email.Substring(0, 50) : email);
                        // Including Email, the delivery case adds 13 column parameters. The
                        // 50-character cut counts UTF-16 code units, not visible characters.
                        break;
                     // Case 7 sends a code, a description and the blocked flag.
                     case 7:
                           // Code, Description and Blocked are names that other cases also use:
                           // Description in 10, 12 and 13, and Blocked in 4, 8, 10 and 18. Each
                           // call reads them from its own source table.
                           _dBContext.AddParameters("Code", myDataSetH.Tables[0].Rows[i]["Code"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Code"]);
                           _dBContext.AddParameters("Description", myDataSetH.Tables[0].Rows[i]["Description"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Description"]);
                           _dBContext.AddParameters("Blocked", myDataSetH.Tables[0].Rows[i]["Blocked"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Blocked"]);
                        break;
                     // Supplier rows follow the customer layout: balances, address, tax, terms and
                     // dates. They also carry contact fields and an email that is sent without
                     // truncation.
                     case 8:

                        // SupplCode and SupplDesc take the place of the customer code and
                        // description, while Category is read under the same name as in case 4.
                        _dBContext.AddParameters("Category", myDataSetH.Tables[0].Rows[i]["Category"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Category"]);
                        _dBContext.AddParameters("SupplCode", myDataSetH.Tables[0].Rows[i]["SupplCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SupplCode"]);
                        _dBContext.AddParameters("SupplDesc", myDataSetH.Tables[0].Rows[i]["SupplDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SupplDesc"]);
                        // This-year balances, periods 01 to 12.
                        _dBContext.AddParameters("BalanceThis01", myDataSetH.Tables[0].Rows[i]["BalanceThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis01"]);
                        _dBContext.AddParameters("BalanceThis02", myDataSetH.Tables[0].Rows[i]["BalanceThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis02"]);
                        _dBContext.AddParameters("BalanceThis03", myDataSetH.Tables[0].Rows[i]["BalanceThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis03"]);
                        _dBContext.AddParameters("BalanceThis04", myDataSetH.Tables[0].Rows[i]["BalanceThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis04"]);
                        _dBContext.AddParameters("BalanceThis05", myDataSetH.Tables[0].Rows[i]["BalanceThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis05"]);
                        _dBContext.AddParameters("BalanceThis06", myDataSetH.Tables[0].Rows[i]["BalanceThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis06"]);
                        _dBContext.AddParameters("BalanceThis07", myDataSetH.Tables[0].Rows[i]["BalanceThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis07"]);
                        _dBContext.AddParameters("BalanceThis08", myDataSetH.Tables[0].Rows[i]["BalanceThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis08"]);
                        _dBContext.AddParameters("BalanceThis09", myDataSetH.Tables[0].Rows[i]["BalanceThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis09"]);
                        _dBContext.AddParameters("BalanceThis10", myDataSetH.Tables[0].Rows[i]["BalanceThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis10"]);
                        _dBContext.AddParameters("BalanceThis11", myDataSetH.Tables[0].Rows[i]["BalanceThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis11"]);
                        _dBContext.AddParameters("BalanceThis12", myDataSetH.Tables[0].Rows[i]["BalanceThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceThis12"]);

                        // Last-year balances, periods 01 to 12.
                        _dBContext.AddParameters("BalanceLast01", myDataSetH.Tables[0].Rows[i]["BalanceLast01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast01"]);
                        // These last-year balances use the same twelve names as the account and
                        // customer cases.
                        _dBContext.AddParameters("BalanceLast02", myDataSetH.Tables[0].Rows[i]["BalanceLast02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast02"]);
                        _dBContext.AddParameters("BalanceLast03", myDataSetH.Tables[0].Rows[i]["BalanceLast03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast03"]);
                        _dBContext.AddParameters("BalanceLast04", myDataSetH.Tables[0].Rows[i]["BalanceLast04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast04"]);
                        _dBContext.AddParameters("BalanceLast05", myDataSetH.Tables[0].Rows[i]["BalanceLast05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast05"]);
                        _dBContext.AddParameters("BalanceLast06", myDataSetH.Tables[0].Rows[i]["BalanceLast06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast06"]);
                        _dBContext.AddParameters("BalanceLast07", myDataSetH.Tables[0].Rows[i]["BalanceLast07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast07"]);
                        _dBContext.AddParameters("BalanceLast08", myDataSetH.Tables[0].Rows[i]["BalanceLast08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast08"]);
                        _dBContext.AddParameters("BalanceLast09", myDataSetH.Tables[0].Rows[i]["BalanceLast09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast09"]);
                        _dBContext.AddParameters("BalanceLast10", myDataSetH.Tables[0].Rows[i]["BalanceLast10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast10"]);
                        _dBContext.AddParameters("BalanceLast11", myDataSetH.Tables[0].Rows[i]["BalanceLast11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast11"]);
                        _dBContext.AddParameters("BalanceLast12", myDataSetH.Tables[0].Rows[i]["BalanceLast12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["BalanceLast12"]);

                        // Five postal address lines.
                        _dBContext.AddParameters("PostAddress01", myDataSetH.Tables[0].Rows[i]["PostAddress01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress01"]);
                        _dBContext.AddParameters("PostAddress02", myDataSetH.Tables[0].Rows[i]["PostAddress02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress02"]);
                        _dBContext.AddParameters("PostAddress03", myDataSetH.Tables[0].Rows[i]["PostAddress03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress03"]);
                        _dBContext.AddParameters("PostAddress04", myDataSetH.Tables[0].Rows[i]["PostAddress04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress04"]);
                        _dBContext.AddParameters("PostAddress05", myDataSetH.Tables[0].Rows[i]["PostAddress05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PostAddress05"]);

                        // Tax code, exemption reference and terms follow the customer order
                        // exactly, and both cases fill these three parameters from columns with
                        // the same names.
                        _dBContext.AddParameters("TaxCode", myDataSetH.Tables[0].Rows[i]["TaxCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["TaxCode"]);
                        _dBContext.AddParameters("ExemptRef", myDataSetH.Tables[0].Rows[i]["ExemptRef"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ExemptRef"]);
                        _dBContext.AddParameters("PaymentTerms", myDataSetH.Tables[0].Rows[i]["PaymentTerms"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PaymentTerms"]);


                         // Same date rule as the customer case. An empty or unreadable last credit
                         // date becomes the current local time, parsed with the current culture.
                         DateTime myDate1 = new DateTime();
                        // The same two-step test as for the customer dates. Blank text skips
                        // parsing. For text that cannot be parsed, TryParse first resets myDate1
                        // to its default, and the fallback then replaces that default.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["LastCrDate"].ToString()))
                            myDate1 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["LastCrDate"].ToString(), out myDate1) == false)
                            myDate1 = System.DateTime.Now;

                        // myDate1 always holds a value here.
                        _dBContext.AddParameters("LastCrDate", myDate1);

                        // Blocked, OpenItem and CurrencyCode are the same three pass-through
                        // values as in the customer case, but here no CreditLimit follows them.
                        _dBContext.AddParameters("Blocked", myDataSetH.Tables[0].Rows[i]["Blocked"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Blocked"]);
                        _dBContext.AddParameters("OpenItem", myDataSetH.Tables[0].Rows[i]["OpenItem"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["OpenItem"]);
                        _dBContext.AddParameters("CurrencyCode", myDataSetH.Tables[0].Rows[i]["CurrencyCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrencyCode"]);

                        // The phone column here is read as Cellphone, while the delivery case
                        // reads Cell. Each name must match the column in its own source table.
                        _dBContext.AddParameters("Contact", myDataSetH.Tables[0].Rows[i]["Contact"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Contact"]);
                        // Telephone and Fax match the names used in case 6. Contact, Telephone,
                        // Cellphone and Fax add four parameters that the customer case does not
                        // send.
                        _dBContext.AddParameters("Telephone", myDataSetH.Tables[0].Rows[i]["Telephone"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Telephone"]);
                        _dBContext.AddParameters("Cellphone", myDataSetH.Tables[0].Rows[i]["Cellphone"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Cellphone"]);
                        _dBContext.AddParameters("Fax", myDataSetH.Tables[0].Rows[i]["Fax"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Fax"]);

                        // Five user-defined fields, passed through unchanged.
                        _dBContext.AddParameters("UserDefined01", myDataSetH.Tables[0].Rows[i]["UserDefined01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined01"]);
                        _dBContext.AddParameters("UserDefined02", myDataSetH.Tables[0].Rows[i]["UserDefined02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined02"]);
                        _dBContext.AddParameters("UserDefined03", myDataSetH.Tables[0].Rows[i]["UserDefined03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined03"]);
                        _dBContext.AddParameters("UserDefined04", myDataSetH.Tables[0].Rows[i]["UserDefined04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined04"]);
                        _dBContext.AddParameters("UserDefined05", myDataSetH.Tables[0].Rows[i]["UserDefined05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefined05"]);

                        // Email is passed as raw cell content. Unlike the delivery case, there is
                        // no 50-character cut here.
                        _dBContext.AddParameters("Email", myDataSetH.Tables[0].Rows[i]["Email"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Email"]);
                        // UpdatedOn is sent raw here too. A DateTime held in that column therefore
                        // reaches the procedure with its full value, milliseconds included.
                        _dBContext.AddParameters("UpdatedOn", myDataSetH.Tables[0].Rows[i]["UpdatedOn"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UpdatedOn"]);


                         // CreateDate comes from its own column, with the same fallback to the
                         // current time when it is empty or unreadable.
                         DateTime myDate2 = new DateTime();
                        // When the cell holds a DateTime instead of text, ToString formats it with
                        // the current culture's default pattern, which has no fractional seconds,
                        // and TryParse reads it back. A value with 250 milliseconds therefore
                        // returns with 0 milliseconds.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["CreateDate"].ToString()))
                            myDate2 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["CreateDate"].ToString(), out myDate2) == false)
                            myDate2 = System.DateTime.Now;


                        // myDate2 always holds a value here.
                        _dBContext.AddParameters("CreateDate", myDate2);


                        // The supplier case adds 51 column parameters. It has no CreditLimit and
                        // no currency balances, but it has four contact fields and Email.
                        break;
                         
                    // Case 9 sends a code and a description only.
                    case 9:
                           // SCCode and SCDesc are the full set for this type, with no blocked
                           // flag or key beyond the code.
                           _dBContext.AddParameters("SCCode", myDataSetH.Tables[0].Rows[i]["SCCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SCCode"]);
                           _dBContext.AddParameters("SCDesc", myDataSetH.Tables[0].Rows[i]["SCDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SCDesc"]);  
                        break;
                    // Stock item rows send the category, code, description, flags, barcode, unit
                    // size and three text and three numeric user fields. No dates are derived
                    // here.
                    case 10:

                        // Category, ItemCode and Description open the stock item set. ItemCode is
                        // also half of the key read by case 16.
                        _dBContext.AddParameters("Category", myDataSetH.Tables[0].Rows[i]["Category"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Category"]);
                        _dBContext.AddParameters("ItemCode", myDataSetH.Tables[0].Rows[i]["ItemCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ItemCode"]);
                        _dBContext.AddParameters("Description", myDataSetH.Tables[0].Rows[i]["Description"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Description"]);

                        _dBContext.AddParameters("Blocked", myDataSetH.Tables[0].Rows[i]["Blocked"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Blocked"]);
                        // Barcode passes through untouched, so leading zeros survive only when the
                        // source column stores it as text.
                        _dBContext.AddParameters("Barcode", myDataSetH.Tables[0].Rows[i]["Barcode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Barcode"]);

                        // Physical is sent in the column's own type, like the other flag columns
                        // in this method.
                        _dBContext.AddParameters("Physical", myDataSetH.Tables[0].Rows[i]["Physical"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Physical"]);
                        _dBContext.AddParameters("UnitSize", myDataSetH.Tables[0].Rows[i]["UnitSize"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UnitSize"]);
                        // Three text user fields and three numeric user fields are read under
                        // separate prefixes.
                        _dBContext.AddParameters("UserDefText01", myDataSetH.Tables[0].Rows[i]["UserDefText01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefText01"]);
                        _dBContext.AddParameters("UserDefText02", myDataSetH.Tables[0].Rows[i]["UserDefText02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefText02"]);
                        _dBContext.AddParameters("UserDefText03", myDataSetH.Tables[0].Rows[i]["UserDefText03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefText03"]);
                        _dBContext.AddParameters("UserDefNum01", myDataSetH.Tables[0].Rows[i]["UserDefNum01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefNum01"]);
                        // Nothing here makes the UserDefNum values numeric, so a text column sends
                        // text and any conversion happens after this method.
                        _dBContext.AddParameters("UserDefNum02", myDataSetH.Tables[0].Rows[i]["UserDefNum02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefNum02"]);
                        _dBContext.AddParameters("UserDefNum03", myDataSetH.Tables[0].Rows[i]["UserDefNum03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["UserDefNum03"]);
                        // The stock item case adds 13 column parameters in total.
                        break;
                    // Case 11 sends a code and a description only.
                    case 11:
                           _dBContext.AddParameters("ICCode", myDataSetH.Tables[0].Rows[i]["ICCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ICCode"]);
                           _dBContext.AddParameters("ICDesc", myDataSetH.Tables[0].Rows[i]["ICDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ICDesc"]);  
                          break;
                    // Inventory group rows send the group, its description and four linked
                    // accounts.
                    case 12:

                        // InvGroup is the key for this type. The four account columns after
                        // Description are sent as raw values and are not checked against account
                        // rows.
                        _dBContext.AddParameters("InvGroup", myDataSetH.Tables[0].Rows[i]["InvGroup"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["InvGroup"]);
                        // This line reads the Description column and adds it under the parameter
                        // name Description.
                        _dBContext.AddParameters("Description", myDataSetH.Tables[0].Rows[i]["Description"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Description"]);
                        // SalesAcc and PurchAcc are also read by case 15, each time from the
                        // source table of that call.
                        _dBContext.AddParameters("SalesAcc", myDataSetH.Tables[0].Rows[i]["SalesAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SalesAcc"]);
                        _dBContext.AddParameters("PurchAcc", myDataSetH.Tables[0].Rows[i]["PurchAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PurchAcc"]);
                        _dBContext.AddParameters("COSAcc", myDataSetH.Tables[0].Rows[i]["COSAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["COSAcc"]);
                        // Variance is read under that exact name, without the Acc suffix of the
                        // three columns before it, so the source column must be named the same
                        // way.
                        _dBContext.AddParameters("Variance", myDataSetH.Tables[0].Rows[i]["Variance"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Variance"]);
                        // An inventory group row sends six column parameters in all.
                        break;
                    // Store rows send a code and a description.
                    case  13:

                        // StoreCode is also the first key read by case 16, which sends it together
                        // with ItemCode.
                        _dBContext.AddParameters("StoreCode", myDataSetH.Tables[0].Rows[i]["StoreCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["StoreCode"]);
                        _dBContext.AddParameters("Description", myDataSetH.Tables[0].Rows[i]["Description"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Description"]);
                        // A store row sends two column parameters plus intChkNo.
                        break;
                    // Currency rows send a code and a description.
                    case 14:
                         _dBContext.AddParameters("CurrCode", myDataSetH.Tables[0].Rows[i]["CurrCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrCode"]);
                         _dBContext.AddParameters("CurrDesc", myDataSetH.Tables[0].Rows[i]["CurrDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CurrDesc"]);  
                        break;
                    // Period rows send the last profit/loss amount, two accounts and four boundary
                    // dates. These are the start of period 1 and the end of period 12, for this
                    // year and last year.
                    case 15:

                        // LastProfitLossAmt is passed raw, so the amount keeps whatever sign and
                        // precision the source cell holds.
                        _dBContext.AddParameters("LastProfitLossAmt", myDataSetH.Tables[0].Rows[i]["LastProfitLossAmt"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastProfitLossAmt"]);
                        _dBContext.AddParameters("SalesAcc", myDataSetH.Tables[0].Rows[i]["SalesAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["SalesAcc"]);
                        // These two accounts are not checked here against the accounts sent by
                        // case 0.
                        _dBContext.AddParameters("PurchAcc", myDataSetH.Tables[0].Rows[i]["PurchAcc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["PurchAcc"]);



                        // Each period boundary date falls back to the current time when it is
                        // empty or unreadable. A row with every boundary missing therefore sends
                        // four equal dates, all close to the moment of import.
                        DateTime PerStartThis01 = new DateTime();
                        // Only four boundaries are read. This case sends no start dates for
                        // periods 2 to 12 and no end dates for periods 1 to 11.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["PerStartThis01"].ToString()))
                            PerStartThis01 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["PerStartThis01"].ToString(), out PerStartThis01) == false)
                            PerStartThis01 = System.DateTime.Now;

                        // Each fallback reads the clock separately, so two empty boundaries get
                        // values that may differ by a few ticks, not one shared instant.
                        _dBContext.AddParameters("PerStartThis01", PerStartThis01);

                         // Start of the first period of last year, using the same fallback rule.
                         DateTime PerStartLast01 = new DateTime();
                        // Text with a date and no time parses to midnight of that day, so a start
                        // boundary read from plain dates begins at 00:00.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["PerStartLast01"].ToString()))
                            PerStartLast01 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["PerStartLast01"].ToString(), out PerStartLast01) == false)
                            PerStartLast01 = System.DateTime.Now;

                        // PerStartLast01 is parsed independently of PerStartThis01. Nothing here
                        // checks that last year starts before this year.
                        _dBContext.AddParameters("PerStartLast01", PerStartLast01);


                        // End of period 12 of this year, using the same fallback rule.
                        DateTime PerEndThis12 = new DateTime();
                        // Text with a time and no date parses to that time on the current date,
                        // because TryParse fills a missing date from today.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["PerEndThis12"].ToString()))
                            PerEndThis12 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["PerEndThis12"].ToString(), out PerEndThis12) == false)
                            PerEndThis12 = System.DateTime.Now;

                        // No ordering check is made between start and end dates, so an end date
                        // earlier than its start is passed on as read.
                        _dBContext.AddParameters("PerEndThis12", PerEndThis12);


                         // End of period 12 of last year, using the same fallback rule.
                         DateTime PerEndLast12 = new DateTime();
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["PerEndLast12"].ToString()))
                            PerEndLast12 = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["PerEndLast12"].ToString(), out PerEndLast12) == false)
                            PerEndLast12 = System.DateTime.Now;

                        // After these four dates the period case has added seven column
                        // parameters.
                        _dBContext.AddParameters("PerEndLast12", PerEndLast12);

                        break;
                    // Store stock rows are keyed by store code plus item code. They carry two
                    // derived dates, the opening quantity, period-12 cost and per-period buy,
                    // adjust and sell quantities.
                    case 16:

                        // StoreCode and ItemCode together key the row, and neither one is checked
                        // here against the codes sent by cases 13 or 10.
                        _dBContext.AddParameters("StoreCode", myDataSetH.Tables[0].Rows[i]["StoreCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["StoreCode"]);
                        _dBContext.AddParameters("ItemCode", myDataSetH.Tables[0].Rows[i]["ItemCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["ItemCode"]);



                        // Last invoice date follows the usual rule: an empty or unreadable value
                        // becomes the current local time.
                        DateTime LastInvDate = new DateTime();
                        // Unlike the quantity columns, these two dates are never DBNull when sent,
                        // because every path sets them to a DateTime.
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["LastInvDate"].ToString()))
                            LastInvDate = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["LastInvDate"].ToString(), out LastInvDate) == false)
                            LastInvDate = System.DateTime.Now;

                        _dBContext.AddParameters("LastInvDate", LastInvDate);

                        // Last purchase date follows the same rule.
                        DateTime LastPurchDate = new DateTime();
                        if (string.IsNullOrEmpty(myDataSetH.Tables[0].Rows[i]["LastPurchDate"].ToString()))
                            LastPurchDate = System.DateTime.Now;
                        else if (DateTime.TryParse(myDataSetH.Tables[0].Rows[i]["LastPurchDate"].ToString(), out LastPurchDate) == false)
                            LastPurchDate = System.DateTime.Now;

                        // Text without an offset parses to a DateTime of Kind Unspecified, while
                        // the DateTime.Now fallback has Kind Local. Both are added the same way.
                        _dBContext.AddParameters("LastPurchDate", LastPurchDate);


                        // Opening quantity and cost are passed as raw cell content, with no
                        // parsing or rounding.
                        _dBContext.AddParameters("OpeningQty", myDataSetH.Tables[0].Rows[i]["OpeningQty"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["OpeningQty"]);
                        // CostThis12 is the only cost read for this row. No cost is sent for
                        // periods 1 to 11.
                        _dBContext.AddParameters("CostThis12", myDataSetH.Tables[0].Rows[i]["CostThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["CostThis12"]);
                        // Buy quantities for this year, periods 01 to 12.
                        _dBContext.AddParameters("QtyBuyThis01", myDataSetH.Tables[0].Rows[i]["QtyBuyThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis01"]);
                        _dBContext.AddParameters("QtyBuyThis02", myDataSetH.Tables[0].Rows[i]["QtyBuyThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis02"]);
                        _dBContext.AddParameters("QtyBuyThis03", myDataSetH.Tables[0].Rows[i]["QtyBuyThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis03"]);
                        _dBContext.AddParameters("QtyBuyThis04", myDataSetH.Tables[0].Rows[i]["QtyBuyThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis04"]);
                        _dBContext.AddParameters("QtyBuyThis05", myDataSetH.Tables[0].Rows[i]["QtyBuyThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis05"]);
                        _dBContext.AddParameters("QtyBuyThis06", myDataSetH.Tables[0].Rows[i]["QtyBuyThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis06"]);
                        _dBContext.AddParameters("QtyBuyThis07", myDataSetH.Tables[0].Rows[i]["QtyBuyThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis07"]);
                        _dBContext.AddParameters("QtyBuyThis08", myDataSetH.Tables[0].Rows[i]["QtyBuyThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis08"]);
                        _dBContext.AddParameters("QtyBuyThis09", myDataSetH.Tables[0].Rows[i]["QtyBuyThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis09"]);
                        _dBContext.AddParameters("QtyBuyThis10", myDataSetH.Tables[0].Rows[i]["QtyBuyThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis10"]);
                        _dBContext.AddParameters("QtyBuyThis11", myDataSetH.Tables[0].Rows[i]["QtyBuyThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis11"]);
                        // The twelve buy quantities end here. Adjust and sell follow in the same
                        // 01 to 12 shape, for 36 per-period values in all.
                        _dBContext.AddParameters("QtyBuyThis12", myDataSetH.Tables[0].Rows[i]["QtyBuyThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyThis12"]);
                        // Adjustment quantities for this year, periods 01 to 12.
                        _dBContext.AddParameters("QtyAdjustThis01", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis01"]);
                        _dBContext.AddParameters("QtyAdjustThis02", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis02"]);
                        _dBContext.AddParameters("QtyAdjustThis03", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis03"]);
                        _dBContext.AddParameters("QtyAdjustThis04", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis04"]);
                        _dBContext.AddParameters("QtyAdjustThis05", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis05"]);
                        _dBContext.AddParameters("QtyAdjustThis06", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis06"]);
                        _dBContext.AddParameters("QtyAdjustThis07", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis07"]);
                        // Adjustment quantities are sent with their sign as stored, so a negative
                        // adjustment stays negative.
                        _dBContext.AddParameters("QtyAdjustThis08", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis08"]);
                        _dBContext.AddParameters("QtyAdjustThis09", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis09"]);
                        _dBContext.AddParameters("QtyAdjustThis10", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis10"]);
                        _dBContext.AddParameters("QtyAdjustThis11", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis11"]);
                        _dBContext.AddParameters("QtyAdjustThis12", myDataSetH.Tables[0].Rows[i]["QtyAdjustThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustThis12"]);
                        // Sell quantities for this year, periods 01 to 12.
                        _dBContext.AddParameters("QtySellThis01", myDataSetH.Tables[0].Rows[i]["QtySellThis01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis01"]);
                        _dBContext.AddParameters("QtySellThis02", myDataSetH.Tables[0].Rows[i]["QtySellThis02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis02"]);
                        _dBContext.AddParameters("QtySellThis03", myDataSetH.Tables[0].Rows[i]["QtySellThis03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis03"]);
                        _dBContext.AddParameters("QtySellThis04", myDataSetH.Tables[0].Rows[i]["QtySellThis04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis04"]);
                        _dBContext.AddParameters("QtySellThis05", myDataSetH.Tables[0].Rows[i]["QtySellThis05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis05"]);
                        _dBContext.AddParameters("QtySellThis06", myDataSetH.Tables[0].Rows[i]["QtySellThis06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis06"]);
                        _dBContext.AddParameters("QtySellThis07", myDataSetH.Tables[0].Rows[i]["QtySellThis07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis07"]);
                        _dBContext.AddParameters("QtySellThis08", myDataSetH.Tables[0].Rows[i]["QtySellThis08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis08"]);
                        _dBContext.AddParameters("QtySellThis09", myDataSetH.Tables[0].Rows[i]["QtySellThis09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis09"]);
                        _dBContext.AddParameters("QtySellThis10", myDataSetH.Tables[0].Rows[i]["QtySellThis10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis10"]);
                        _dBContext.AddParameters("QtySellThis11", myDataSetH.Tables[0].Rows[i]["QtySellThis11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis11"]);
                        _dBContext.AddParameters("QtySellThis12", myDataSetH.Tables[0].Rows[i]["QtySellThis12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellThis12"]);

                        // Last year is sent as one total each for buy, adjust and sell, not per
                        // period.
                        _dBContext.AddParameters("QtyBuyLast", myDataSetH.Tables[0].Rows[i]["QtyBuyLast"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyBuyLast"]);
                        // QtyAdjustLast and QtySellLast, like QtyBuyLast, have no period suffix. A
                        // source that holds only per-period last-year columns fails on these
                        // lookups with ArgumentException.
                        _dBContext.AddParameters("QtyAdjustLast", myDataSetH.Tables[0].Rows[i]["QtyAdjustLast"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtyAdjustLast"]);
                        _dBContext.AddParameters("QtySellLast", myDataSetH.Tables[0].Rows[i]["QtySellLast"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["QtySellLast"]);

                        // The store stock case adds 45 column parameters: two keys, two dates,
                        // opening quantity, cost, 36 per-period quantities and three last-year
                        // totals.
                        break;
                    // Budget rows are keyed by account number. They send twelve this-year values
                    // named Balance and twelve last-year values named LastBalance, which is a
                    // different naming scheme from the BalanceThis and BalanceLast names in cases
                    // 0, 4 and 8.
                    case 17:

                        // AccNumber is the only key read. Budget rows send no category or
                        // description, unlike the account rows of case 0.
                        _dBContext.AddParameters("AccNumber", myDataSetH.Tables[0].Rows[i]["AccNumber"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["AccNumber"]);
                        // Balance01 reads a column named Balance01. That is a different column
                        // from BalanceThis01, even in a source table that has both.
                        _dBContext.AddParameters("Balance01", myDataSetH.Tables[0].Rows[i]["Balance01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance01"]);
                        _dBContext.AddParameters("Balance02", myDataSetH.Tables[0].Rows[i]["Balance02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance02"]);
                        _dBContext.AddParameters("Balance03", myDataSetH.Tables[0].Rows[i]["Balance03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance03"]);
                        _dBContext.AddParameters("Balance04", myDataSetH.Tables[0].Rows[i]["Balance04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance04"]);
                        _dBContext.AddParameters("Balance05", myDataSetH.Tables[0].Rows[i]["Balance05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance05"]);
                        _dBContext.AddParameters("Balance06", myDataSetH.Tables[0].Rows[i]["Balance06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance06"]);
                        _dBContext.AddParameters("Balance07", myDataSetH.Tables[0].Rows[i]["Balance07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance07"]);
                        _dBContext.AddParameters("Balance08", myDataSetH.Tables[0].Rows[i]["Balance08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance08"]);
                        _dBContext.AddParameters("Balance09", myDataSetH.Tables[0].Rows[i]["Balance09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance09"]);
                        _dBContext.AddParameters("Balance10", myDataSetH.Tables[0].Rows[i]["Balance10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance10"]);
                        _dBContext.AddParameters("Balance11", myDataSetH.Tables[0].Rows[i]["Balance11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance11"]);
                        _dBContext.AddParameters("Balance12", myDataSetH.Tables[0].Rows[i]["Balance12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Balance12"]);

                        // Last-year budget values, periods 01 to 12.
                        _dBContext.AddParameters("LastBalance01", myDataSetH.Tables[0].Rows[i]["LastBalance01"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance01"]);
                        _dBContext.AddParameters("LastBalance02", myDataSetH.Tables[0].Rows[i]["LastBalance02"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance02"]);
                        _dBContext.AddParameters("LastBalance03", myDataSetH.Tables[0].Rows[i]["LastBalance03"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance03"]);
                        _dBContext.AddParameters("LastBalance04", myDataSetH.Tables[0].Rows[i]["LastBalance04"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance04"]);
                        _dBContext.AddParameters("LastBalance05", myDataSetH.Tables[0].Rows[i]["LastBalance05"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance05"]);
                        _dBContext.AddParameters("LastBalance06", myDataSetH.Tables[0].Rows[i]["LastBalance06"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance06"]);
                        _dBContext.AddParameters("LastBalance07", myDataSetH.Tables[0].Rows[i]["LastBalance07"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance07"]);
                        _dBContext.AddParameters("LastBalance08", myDataSetH.Tables[0].Rows[i]["LastBalance08"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance08"]);
                        _dBContext.AddParameters("LastBalance09", myDataSetH.Tables[0].Rows[i]["LastBalance09"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance09"]);
                        _dBContext.AddParameters("LastBalance10", myDataSetH.Tables[0].Rows[i]["LastBalance10"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance10"]);
                        _dBContext.AddParameters("LastBalance11", myDataSetH.Tables[0].Rows[i]["LastBalance11"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance11"]);
                        _dBContext.AddParameters("LastBalance12", myDataSetH.Tables[0].Rows[i]["LastBalance12"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["LastBalance12"]);
                        
                        // A budget row sends 25 column parameters in all: the account number and
                        // 24 period values.
                        break;

                    // Job rows send a code, a description and the blocked flag.
                    case 18:

                        // JCDesc is the name of the description column for this type, so the
                        // Description name read by cases 7, 10, 12 and 13 is not used here.
                        _dBContext.AddParameters("JobCode", myDataSetH.Tables[0].Rows[i]["JobCode"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["JobCode"]);
                        _dBContext.AddParameters("JCDesc", myDataSetH.Tables[0].Rows[i]["JCDesc"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["JCDesc"]);
                        // Blocked closes the job set. Like every Blocked read in this method, it
                        // is sent in the type of its source column.
                        _dBContext.AddParameters("Blocked", myDataSetH.Tables[0].Rows[i]["Blocked"] == null ? System.DBNull.Value : myDataSetH.Tables[0].Rows[i]["Blocked"]);
                        
                        // This is the last case. Cases run from 0 to 18 with no gaps, so 19 record
                        // types are handled, and any other intChkNo adds nothing in the switch.
                        break;
                }

                  // This call runs after the switch so that it uses the full parameter list built
                  // for the chosen case. It goes through GetExecuteSqlCommand, which is built from
                  // the procedure name set at the top.
                  _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                  // Save follows the execute in the same call, so every row is saved on its own
                  // and not in one batch.
                  _dBContext.Save();

            }
            catch (Exception ex)
            {
                // Any exception is rethrown, so the caller can decide whether to stop or carry on
                // with the next row.
                throw ex;
            }

        }


        #endregion

        #endregion
    }
}
