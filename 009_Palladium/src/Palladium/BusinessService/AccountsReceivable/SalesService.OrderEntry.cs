/*
 * Sales order entry database calls for SalesService, each run through stored procedures on the
 * shared _dBContext. Most methods set ProcedureName, call CreateParameters, add named parameters
 * and then execute with GetExecuteSqlCommand. They return the first row, a sequence, or the fixed
 * string "Done". Because the procedure name and parameter list live on the shared context, that
 * order must hold on every call. OptDocLinesUpdate and RemoveSalesDocument run several procedures
 * inside one TransactionScope, so either all of their changes commit or none do. On SQL Server,
 * order line updates travel as one table-valued parameter built by
 * CreateSqlDataRecordsForOrderDocQDT.
 */
#region Assemblies ...

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using NorreLio.Obberen.Common.Settings;
using System.Transactions;
using Palladium.Entities.AccountsReceivable;

#endregion

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Defines methods specific to Accounts Receivable available in the
    /// service tier of the palladium.
    /// </summary>
    public partial class SalesService : BaseService
    {
        #region PerformSalesOrderEntry

        /// <summary>
        /// Call to Db stored procedure to perfrom the update on order lines grid Fields Value
        /// </summary>
        /// <param name="optDocLinesGridDataFillEntity"></param>
        /// <returns>"Done" once the optional line fields are updated</returns>
        public string OptDocLinesUpdate(List<OptDocLinesGridDataFillEntity> optDocLinesGridDataFillEntity)
        {
            try
            {
                //Transaction is necessary for multiple data updation
                using (var transactionScope = new TransactionScope())
                {
                    // The provider decides the strategy. SQL Server gets one batched call with a
                    // structured parameter, and any other provider falls to the per-line loop
                    // below.
                    if (_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
                    {
                        //It's better to read IEnum 'm only once -- to avoid side effect (based on the source)
                        var lineDetails = optDocLinesGridDataFillEntity.ToList();

                        // The parameter name must match the placeholder in the command text passed
                        // at execution. TypeName must name the server table type whose column
                        // order matches the records built for it.
                        var optDocLinesJazzTable = new SqlParameter();
                        optDocLinesJazzTable.ParameterName = "@tblDataOrderDocQDT";
                        optDocLinesJazzTable.SqlDbType = System.Data.SqlDbType.Structured;
                        if (lineDetails != null)
                        {
                            // Zero lines send null instead of an empty record sequence, because
                            // SqlClient does not accept an empty SqlDataRecord enumeration for a
                            // table-valued parameter.
                            optDocLinesJazzTable.Value = (lineDetails.Count() > 0) ? CreateSqlDataRecordsForOrderDocQDT(lineDetails) : null;
                            optDocLinesJazzTable.TypeName = "OrderDocQDTTableType";
                            // CreateParameters still runs here even though the structured
                            // parameter is passed straight to ExecuteWithStoreProcedure instead of
                            // through AddParameters.
                            _dBContext.CreateParameters();
                            // The records are streamed during this call, which is when the lazy
                            // iterator from CreateSqlDataRecordsForOrderDocQDT actually builds its
                            // rows.
                            _dBContext.ExecuteWithStoreProcedure("OptDocLinesUpdate @tblDataOrderDocQDT", optDocLinesJazzTable);
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // There is one round trip per line. For example, three lines run the
                        // procedure three times, each time with fourteen parameters: twelve field
                        // values plus DocID and LineNo.
                        foreach (var detail in optDocLinesGridDataFillEntity)
                        {
                            _dBContext.ProcedureName = "OptDocLinesUpdateForLoop";
                            // Parameters are re-created on every pass, before the fourteen values
                            // for the current line are added.
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("LineField1", detail.Field1);
                            _dBContext.AddParameters("LineField2", detail.Field2);
                            _dBContext.AddParameters("LineField3", detail.Field3);
                            _dBContext.AddParameters("LineField4", detail.Field4);
                            _dBContext.AddParameters("LineField5", detail.Field5);
                            _dBContext.AddParameters("LineField6", detail.Field6);
                            _dBContext.AddParameters("LineField7", detail.Field7);
                            _dBContext.AddParameters("LineField8", detail.Field8);
                            _dBContext.AddParameters("LineField9", detail.Field9);
                            _dBContext.AddParameters("LineField10", detail.Field10);
                            _dBContext.AddParameters("LineField11", detail.Field11);
                            _dBContext.AddParameters("LineField12", detail.Field12);
                            _dBContext.AddParameters("DocID", detail.DocID);
                            _dBContext.AddParameters("LineNo", detail.LineNo);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            // Save runs after each line, but nothing is committed until the scope
                            // completes.
                            _dBContext.Save();
                        }
                    }

                    // Complete is reached only when every call above succeeded. Without it,
                    // disposing the scope rolls back all line updates.
                    transactionScope.Complete();

                    // The return value is a fixed marker, so failures reach the caller only as
                    // exceptions.
                    return "Done";
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so this catch adds no
                // handling and the transaction is rolled back on the way out.
                throw;
            }
        }

        /// <summary>
        /// Retrieve the entity SalesRE for the field "PickedRE"
        /// </summary>
        /// <param name="pickedREName">Picked RE Field</param>
        /// <returns>SalesRE entity</returns>
        public SalesREEntity GetSalesREDataFromPickedRE(string pickedREName)
        {
            try
            {
                // The command text is read from the context only after ProcedureName and the
                // parameters are set, so these three steps must come first.
                _dBContext.ProcedureName = "GetSalesREDataFromPickedRE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PickedREName", pickedREName);

                // FirstOrDefault yields null when the procedure returns no row, and any rows after
                // the first are ignored.
                return _dBContext.ExecWithStoreProcedure<SalesREEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retrieve the entities SalesREDT for the field "PickedRE"
        /// </summary>
        /// <param name="pickedREName">Picked RE Field</param>
        /// <returns>SalesREDT entities for the field</returns>
        public IEnumerable<SalesREDTCustomEntity> GetSalesREDTEntity(string pickedREName)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesREDTEntity";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PickedREName", pickedREName);

                // The result is returned without FirstOrDefault or ToList, so callers receive the
                // whole sequence just as ExecWithStoreProcedure produced it.
                return _dBContext.ExecWithStoreProcedure<SalesREDTCustomEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method retrieves the Inventory details of matched part number id
        /// </summary>
        /// <param name="partNumber">Part number</param>
        /// <param name="unit">Unit</param>
        /// <returns>Returns the inventory details</returns>
        public InvEntity GetInventoryDataForPartNumber(string partNumber, string unit)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryDataForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQPart", partNumber);
                // A null unit is replaced with String.Empty before being added, so SQUnit is
                // always sent as a string. For example, a call with a part number and a null unit
                // sends SQUnit as an empty string.
                if (unit == null)
                    unit = String.Empty;
                _dBContext.AddParameters("SQUnit", unit);

                // The result is null when no inventory row matches the part and unit.
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Performing batch call to check GetIncompatibleStorageSubCatData for list of matched part number id
        /// </summary>
        /// <param name="invEntities"> matched inventory entities</param>
        /// <param name="parentCategory">Parent Category</param>
        /// <param name="subCategory">The Sub category</param>
        /// <returns>Returns the IncompatibleStorageSubCatEntity</returns>
        public IncompatibleStorageSubCatEntity PerformGetIncompatibleStorageSubCatDataForPartNumber(List<InvEntity> invEntities, string parentCategory, string subCategory)
        {
            try
            {
                // An empty or null list returns null with no database call. Callers therefore get
                // null both for no input and for no match.
                if (invEntities == null || invEntities.Count == 0)
                {
                    return null;
                }

                var prs = new List<SqlDataRecord>();
                // The column order, types and lengths here must match
                // IncompatibleStorageSubCatTableType, because records are read by ordinal on the
                // server.
                var schema = new[]
                {
                    new SqlMetaData("PCategory",     SqlDbType.NVarChar,  20),
                    new SqlMetaData("SubCategory",   SqlDbType.NVarChar,  50),
                    new SqlMetaData("IncompCategory",    SqlDbType.NVarChar,  20),
                    new SqlMetaData("IncompSubCategory",    SqlDbType.NVarChar,  50),

                };

                // Each inventory entity becomes one row pairing its own category and subcategory
                // with the same parentCategory and subCategory. For example, three entities give
                // three rows that share columns 2 and 3.
                foreach (var i in invEntities)
                {
                    var r = new SqlDataRecord(schema);
                    // Null values are coalesced to empty strings, so every column receives a
                    // non-null string value.
                    r.SetSqlString(0, i.Category ?? string.Empty);
                    r.SetSqlString(1, i.SubCategory ?? string.Empty);
                    r.SetSqlString(2, parentCategory ?? string.Empty);
                    r.SetSqlString(3, subCategory ?? string.Empty);
                    prs.Add(r);
                }

                // Unlike OptDocLinesUpdate, no null fallback is needed here, because the guard
                // above ensures at least one record.
                var jazzTable = new SqlParameter("@Pairs", System.Data.SqlDbType.Structured)
                {
                    TypeName = "IncompatibleStorageSubCatTableType",
                    Value = prs
                };

                // The command text and parameter are passed directly, bypassing ProcedureName and
                // CreateParameters. All pairs are checked in one call, and only the first result
                // row is returned.
                return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>
                    ("GetIncompatibleStorageSubCategoryData @Pairs", jazzTable).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This method retrieves the IncompatibleStorageSubCatEntity data for a matched Part number
        /// </summary>
        /// <param name="parentCategory">Parent Category</param>
        /// <param name="subCategory">The Sub category</param>
        /// <param name="incompatibleParentCategory">The incompatible Parent Category</param>
        /// <param name="incompatibleSubCategory">Incompatible storage sub category</param>
        /// <returns>Returns the IncompatibleStorageSubCatEntity</returns>
        public IncompatibleStorageSubCatEntity GetIncompatibleStorageSubCatDataForPartNumber(string parentCategory,
            string subCategory, string incompatibleParentCategory, string incompatibleSubCategory)
        {
            try
            {
                {
                    // This is a single-pair form of the check above, sending the four category
                    // strings as scalar parameters instead of a table.
                    _dBContext.ProcedureName = "GetIncompatibleStorageSubCatData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strParentCategory", parentCategory);
                    _dBContext.AddParameters("strSubCategory", subCategory);
                    _dBContext.AddParameters("strIncompatibleParentCategory", incompatibleParentCategory);
                    _dBContext.AddParameters("strIncompatibleSubCategory", incompatibleSubCategory);

                    return _dBContext.ExecWithStoreProcedure<IncompatibleStorageSubCatEntity>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Call to DB Stored procedure to fetch customer transaction count for
        /// selected customer's order document
        /// </summary>
        /// <param name="orderDocId">Order Document ID</param>
        /// <returns>Returns the count</returns>
        public int GetCustomerTransactionCount(string orderDocId)
        {
            try
            {
                {
                    _dBContext.ProcedureName = "GetCustomerTransactionCount";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("OrdDocID", orderDocId);

                    // The procedure's result is read as integers. FirstOrDefault returns 0 when no
                    // row comes back, so a missing result and a real zero count look the same.
                    return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(),
                                                                      _dBContext.Parameters.ToArray()).FirstOrDefault();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updating Order Document
        /// </summary>
        /// <param name="systemDate">System date</param>
        /// <param name="userName">The user name</param>
        /// <param name="soReasonCode">The so reason code</param>
        /// <param name="docNumber">Document number</param>
        /// <returns>"Done" once the document is updated</returns>
        public string UpdateOrderDocument(DateTime systemDate, string userName, string soReasonCode, string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOrderDocument";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SystemDate", systemDate);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("SOReasonCode", soReasonCode);
                _dBContext.AddParameters("DocNumber", docNumber);
                // This runs on its own, without a TransactionScope or Save call.
                // RemoveSalesDocument runs the same procedure with both.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updating Customer details
        /// </summary>
        /// <param name="customer1">Customer 1</param>
        /// <param name="customer2">Customer 2</param>
        /// <returns>"Done" once the customers are updated</returns>
        public string UpdateCustomers(string customer1, string customer2)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateCustomers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Customer1", customer1);
                _dBContext.AddParameters("Customer2", customer2);
                // Both customer values go to one procedure call. RemoveSalesDocument passes the
                // same customer number for both.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updating PickTickets
        /// </summary>
        /// <param name="orderDocId">Order Document ID</param>
        /// <returns>"Done" once the pick tickets are updated</returns>
        public string UpdatePickTickets(string orderDocId)
        {
            try
            {
                _dBContext.ProcedureName = "UpdatePickTickets";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OrderDocId", orderDocId);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Removes the sales document
        /// </summary>
        /// <param name="userName">The user name</param>
        /// <param name="soReasonCode">The so reason code</param>
        /// <param name="customerNumber">The customer number</param>
        /// <param name="docNumber">The doc number</param>
        /// <param name="methodCall">flag to decide whether to update the table, because its used in order entry</param>
        /// <returns>
        /// "Done" once the document is removed
        /// </returns>
        public string RemoveSalesDocument(string userName, string soReasonCode, string customerNumber, string docNumber, bool methodCall)
        {
            try
            {

                // Every step below shares this transaction. If any procedure throws, Complete is
                // skipped, and disposing the scope undoes the earlier steps, including the
                // document update.
                using (TransactionScope transactionScope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "UpdateOrderDocument";
                    _dBContext.CreateParameters();
                    // The current local time is used here, whereas UpdateOrderDocument takes the
                    // date from its caller.
                    _dBContext.AddParameters("SystemDate", DateTime.Now);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("SOReasonCode", soReasonCode);
                    _dBContext.AddParameters("DocNumber", docNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // When methodCall is false, only the document update runs. When it is true,
                    // allocation sync, customer update, pick ticket update and the customer
                    // transaction removal follow, in that order.
                    if (methodCall)
                    {

                        // Parameters are cleared before each new procedure, so values from the
                        // previous step are not sent with the next one.
                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "SyncInvAllocated";
                        _dBContext.CreateParameters();
                        // The allocation source is passed as the order entry member of the
                        // allocation source enum.
                        _dBContext.AddParameters("AllocationSource", mEnums.PL_AllocationSource.AR_OrderEntry);
                        _dBContext.AddParameters("OrderDocID", docNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "UpdateCustomers";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Customer1", customerNumber);
                        _dBContext.AddParameters("Customer2", customerNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "UpdatePickTickets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrderDocId", docNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                            _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        _dBContext.ClearParameters();
                        _dBContext.ProcedureName = "GetDocIdFromCustTrans";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("OrderDocId", docNumber);
                        // FirstOrDefault gives 0 when no row is returned, and that skips the
                        // delete below. For example, a result of 0 skips it, while 57 calls
                        // DeleteDocIdFromCustTrans with CustTrID 57.
                        long docIdFromCustTrans = _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        if (docIdFromCustTrans > 0)
                        {
                            _dBContext.ClearParameters();
                            _dBContext.ProcedureName = "DeleteDocIdFromCustTrans";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("CustTrID", docIdFromCustTrans);
                            // This final step has no Save call after it, unlike the earlier steps
                            // in this block.
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }

                    // Completion marks the whole sequence for commit, and the commit happens when
                    // the scope is disposed at the end of the using block.
                    transactionScope.Complete();
                }
                // "Done" is returned only after the scope has been disposed without an exception.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creating sqlData for OrderDocQDTTableType
        /// </summary>
        /// <param name="optDocLinesGridDataFillEntity">The optDocLinesGridDataFillEntity</param>
        /// <returns>The SqlDataRecord values</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocQDT(
            IEnumerable<OptDocLinesGridDataFillEntity> optDocLinesGridDataFillEntity)
        {
            // A single record instance is reused for every row, and each pass overwrites its
            // values before yielding. SqlClient reads each row as it streams, so a consumer that
            // collected the records would end up holding copies of only the last line. The column
            // order must match OrderDocQDTTableType: twelve field columns, then DocID, all
            // NVarChar(50), and LineNo as Int.
            var lineRow = new SqlDataRecord(
                new SqlMetaData("[LineField1]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField2]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField3]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField4]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField5]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField6]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField7]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField8]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField9]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField10]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField11]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineField12]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[DocID]", SqlDbType.NVarChar, 50),
                new SqlMetaData("[LineNo]", SqlDbType.Int));


            // This is an iterator, so nothing here runs until the caller enumerates it. In
            // OptDocLinesUpdate that happens inside ExecuteWithStoreProcedure, not when the
            // parameter value is assigned.
            foreach (var row in optDocLinesGridDataFillEntity.ToList())
            {
                lineRow.SetSqlString(0, row.Field1);
                lineRow.SetSqlString(1, row.Field2);
                lineRow.SetSqlString(2, row.Field3);
                lineRow.SetSqlString(3, row.Field4);
                lineRow.SetSqlString(4, row.Field5);
                lineRow.SetSqlString(5, row.Field6);
                lineRow.SetSqlString(6, row.Field7);
                lineRow.SetSqlString(7, row.Field8);
                lineRow.SetSqlString(8, row.Field9);
                lineRow.SetSqlString(9, row.Field10);
                lineRow.SetSqlString(10, row.Field11);
                lineRow.SetSqlString(11, row.Field12);
                lineRow.SetSqlString(12, row.DocID);
                // LineNo goes into the last ordinal, 13, the only integer column in the record.
                lineRow.SetSqlInt32(13, row.LineNo);
                yield return lineRow;
            }
        }



        #endregion
    }
}
