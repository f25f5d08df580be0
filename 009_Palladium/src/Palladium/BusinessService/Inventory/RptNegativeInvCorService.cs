/*
 * Runs the negative inventory correction report: four grid loaders each send a search text and
 * filter flags to their own procedure, and the detail and summary methods take selection lists,
 * flags and a date range. The detail query sends the account set, GL number, category and part
 * number lists as table-valued parameters built by CreateSqlDataRecordsForItemList, with an
 * explicit command text naming every placeholder. The summary query instead sends the part numbers
 * as one comma-separated string and returns an untyped DataTable. All calls go through the
 * _dBContext inherited from BaseService.
 */
using Palladium.Entities.Inventory;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptNegativeInvCorService : BaseService
    {
        /// <summary>
        /// Loads the grid for the account set option; txtSearch, optAcctSets and chkInactiveItems
        /// go by name to rptInvNegativeInvCorGird_1.
        /// </summary>
        public IEnumerable<RptNegativeInvCorGridEntity> rptInvNegativeInvCorGird_1(string txtSearch, bool optAcctSets, bool chkInactiveItems)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvNegativeInvCorGird_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("txtSearch", txtSearch);
                _dBContext.AddParameters("optAcctSets", optAcctSets);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                return _dBContext.ExecWithStoreProcedure<RptNegativeInvCorGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Asset variant of the grid load; same pattern as rptInvNegativeInvCorGird_1 with
        /// optAssets as the flag.
        /// </summary>
        public IEnumerable<RptNegativeInvCorGridEntity> rptInvNegativeInvCorGird_2(string txtSearch, bool optAssets, bool chkInactiveItems)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvNegativeInvCorGird_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("txtSearch", txtSearch);
                _dBContext.AddParameters("optAssets", optAssets);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                return _dBContext.ExecWithStoreProcedure<RptNegativeInvCorGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Category variant; unlike the first two it also sends SQUserName.
        /// </summary>
        public IEnumerable<RptNegativeInvCorGridEntity> rptInvNegativeInvCorGird_3(string txtSearch, bool optCategory, bool chkInactiveItems, string SQUserName)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvNegativeInvCorGird_3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("txtSearch", txtSearch);
                _dBContext.AddParameters("optCategory", optCategory);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("SQUserName", SQUserName);
                return _dBContext.ExecWithStoreProcedure<RptNegativeInvCorGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Item variant; adds the user name and the description sort flag to the values the other
        /// grid loaders send.
        /// </summary>
        public IEnumerable<RptNegativeInvCorGridEntity> rptInvNegativeInvCorGird_4(string txtSearch, bool optItem, bool chkInactiveItems, string SQUserName, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "rptInvNegativeInvCorGird_4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("txtSearch", txtSearch);
                _dBContext.AddParameters("optItem", optItem);
                _dBContext.AddParameters("chkInactiveItems", chkInactiveItems);
                _dBContext.AddParameters("SQUserName", SQUserName);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptNegativeInvCorGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Builds the detail rows from four lists and a date range. Each list becomes a
        /// table-valued parameter: a null list leaves the parameter with no value and no type name,
        /// an empty list gets a null value with the type name set, and a list with items gets a
        /// stream of records. The bit and date values are wrapped in typed SqlParameters inline in
        /// the call.
        /// </summary>
        public IEnumerable<RptNegativeInvCorReportDetailEntity> NegativeInvCorReportDetail(bool optAcctSets, List<String> SQAcctSet, bool optAssets, List<string> SQGLNumber, bool optCategory, List<string> SQCategory, List<string> SQPartNumber, DateTime SQStart, DateTime SQEnd, bool optActiveItems, bool optInactiveItems)
        {
            try
            {
                SqlParameter sqlAcctSetTableTypeParam = new SqlParameter();
                sqlAcctSetTableTypeParam.ParameterName = "@AcctSetTableType";
                sqlAcctSetTableTypeParam.SqlDbType = System.Data.SqlDbType.Structured;

                SqlParameter sqlGLNumberTableTypeParam = new SqlParameter();
                sqlGLNumberTableTypeParam.ParameterName = "@GLNumberTableType";
                sqlGLNumberTableTypeParam.SqlDbType = System.Data.SqlDbType.Structured;

                SqlParameter sqlCategoryTableTypeParam = new SqlParameter();
                sqlCategoryTableTypeParam.ParameterName = "@CategoryTableType";
                sqlCategoryTableTypeParam.SqlDbType = System.Data.SqlDbType.Structured;

                SqlParameter sqlPartNumberTableTypeParam = new SqlParameter();
                sqlPartNumberTableTypeParam.ParameterName = "@PartNumberTableType";
                sqlPartNumberTableTypeParam.SqlDbType = System.Data.SqlDbType.Structured;
                try
                {
                    if (SQAcctSet != null)
                    {
                        // The Count check matters: SqlClient rejects an IEnumerable<SqlDataRecord>
                        // that yields no rows and expects a null value to send an empty table. For
                        // example, an empty SQAcctSet gives a null Value, while a list holding "A"
                        // gives a one-row stream.
                        sqlAcctSetTableTypeParam.Value = SQAcctSet.Count() > 0 ? CreateSqlDataRecordsForItemList(SQAcctSet) : null;
                        sqlAcctSetTableTypeParam.TypeName = "ItemListTableType"; //Table-valued types used in stored procedures must be declared using TypeName,see the documentation for SqlParameter.TypeName Property
                    }

                    if (SQGLNumber != null)
                    {
                        sqlGLNumberTableTypeParam.Value = SQGLNumber.Count() > 0 ? CreateSqlDataRecordsForItemList(SQGLNumber) : null;
                        sqlGLNumberTableTypeParam.TypeName = "ItemListTableType"; //Table-valued types used in stored procedures must be declared using TypeName,see the documentation for SqlParameter.TypeName Property
                    }

                    if (SQCategory != null)
                    {
                        sqlCategoryTableTypeParam.Value = SQCategory.Count() > 0 ? CreateSqlDataRecordsForItemList(SQCategory) : null;
                        sqlCategoryTableTypeParam.TypeName = "ItemListTableType"; //Table-valued types used in stored procedures must be declared using TypeName,see the documentation for SqlParameter.TypeName Property
                    }

                    if (SQPartNumber != null)
                    {
                        sqlPartNumberTableTypeParam.Value = SQPartNumber.Count() > 0 ? CreateSqlDataRecordsForItemList(SQPartNumber) : null;
                        sqlPartNumberTableTypeParam.TypeName = "ItemListTableType"; //Table-valued types used in stored procedures must be declared using TypeName,see the documentation for SqlParameter.TypeName Property
                    }
                }
                catch (Exception e) { throw e; }

                _dBContext.CreateParameters();
                // The command text names the procedure and its eleven placeholders, and each of
                // the eleven SqlParameters in the array is bound to its placeholder by name, so
                // renaming one side alone breaks the call. The table-valued records are read only
                // when the command executes, because CreateSqlDataRecordsForItemList is a lazy
                // iterator.
                return _dBContext.ExecWithStoreProcedure<RptNegativeInvCorReportDetailEntity>("rptInvNegativeInvCorReportDetail @optAcctSets, @AcctSetTableType, @optAssets, @GLNumberTableType, @optCategory, @CategoryTableType, @PartNumberTableType, @SQStart,@SQEnd, @optActiveItems, @optInactiveItems", new object[] {                 
                    new SqlParameter("optAcctSets", System.Data.SqlDbType.Bit){Value = optAcctSets},
                    sqlAcctSetTableTypeParam,
                    new SqlParameter("optAssets", System.Data.SqlDbType.Bit){Value = optAssets},
                    sqlGLNumberTableTypeParam,                    
                    new SqlParameter("optCategory", System.Data.SqlDbType.Bit){Value = optCategory},
                    sqlCategoryTableTypeParam,
                    sqlPartNumberTableTypeParam,
                    new SqlParameter("SQStart", System.Data.SqlDbType.DateTime){Value = SQStart},
                    new SqlParameter("SQEnd", System.Data.SqlDbType.DateTime){Value = SQEnd},
                    new SqlParameter("optActiveItems", System.Data.SqlDbType.Bit){Value = optActiveItems},
                    new SqlParameter("optInactiveItems", System.Data.SqlDbType.Bit){Value = optInactiveItems}
                });
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Returns the summary as a DataTable. The part numbers reach the procedure as one ItemList
        /// string rather than a table-valued parameter; String.Join throws ArgumentNullException on
        /// a null SQPartNumber, and the outer catch rethrows it.
        /// </summary>
        public DataTable NegativeInvCorReportSummary(bool optAcctSets, List<String> SQAcctSet, bool optAssets, List<string> SQGLNumber, bool optCategory, List<string> SQCategory, List<string> SQPartNumber, DateTime SQStart, DateTime SQEnd, bool optActiveItems, bool optInactiveItems, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvNegativeInvCorReportSummary";
                _dBContext.CreateParameters();
                // Example: "P1", "P2", "P3" become "P1,P2,P3"; an empty list becomes an empty
                // string.
                _dBContext.AddParameters("ItemList", String.Join(",", SQPartNumber));
                _dBContext.AddParameters("optAcctSets", optAcctSets);
                _dBContext.AddParameters("optAssets", optAssets);
                _dBContext.AddParameters("optCategory", optCategory);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                _dBContext.AddParameters("optActiveItems", optActiveItems);
                _dBContext.AddParameters("optInactiveItems", optInactiveItems);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                // Unlike the other methods it hands over the procedure name and the Parameters
                // collection itself rather than a built command and an array copy.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Turns each string into one row of a single-column table-valued parameter whose column
        /// Item is NVarChar(50); that layout has to match the server table type ItemListTableType
        /// set by the caller.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForItemList(List<string> itemListTableEntities)
        {
            // One record is created and reused for every row: SqlClient reads each yielded
            // record's values before asking for the next, so overwriting it in place is enough.
            var fileRow = new Microsoft.SqlServer.Server.SqlDataRecord(
                        new Microsoft.SqlServer.Server.SqlMetaData("Item", System.Data.SqlDbType.NVarChar, 50));

            // Being an iterator, the method body runs only when SqlClient enumerates it during
            // execution; ToList then copies the list at that moment, so the rows reflect the
            // list's content when the query runs.
            foreach (string item in itemListTableEntities.ToList()) // Iterate through items in the list
            {
                fileRow.SetSqlString(0, item); // Set the value for the column

                yield return fileRow; // Return the formatted record
            }
        }

        public RptNegativeInvCorService() : base(false)
        {
        }
    }
}
