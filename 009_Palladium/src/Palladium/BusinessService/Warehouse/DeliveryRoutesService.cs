/*
 * Reads, counts, inserts, updates and deletes delivery routes and their attached files through the
 * shared _dBContext inherited from BaseService. Each stored-procedure call follows the same order
 * on that shared context: set ProcedureName, call CreateParameters, add parameters, then execute.
 * Because the context keeps that state between calls, one call's setup must finish before the next
 * begins. Plain reads return unexecuted LINQ projections from entity tables into the Entities
 * types. Writes run inside a TransactionScope, so the route and its files are committed together
 * or not at all. On SQL Server the update sends all files in one call as a table-valued parameter;
 * other providers get one procedure call per file.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    /// <summary>
    /// Represents service class of the Delivery Routes
    /// </summary>
    public class DeliveryRoutesService : BaseService
    {
        public DeliveryRoutesService() : base(false)
        {

        }

        #region DataCount

        /// <summary>
        /// Counts the rows that GetDeliveryRoutes would page over for the same inactive flag and
        /// search text, so callers can work out the page count.
        /// </summary>
        public int GetDeliveryRouteDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetDeliveryRouteDataCount";
                _dBContext.CreateParameters();
                // isActive is a non-nullable bool, so its boxed value is never null and the flag
                // itself is always what gets sent.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                // A null search text is sent as DBNull, so the procedure receives SQL NULL instead
                // of an empty string.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // The procedure is expected to return one integer row; if it returns no rows,
                // FirstOrDefault gives 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion DataCount

        /// <summary>
        /// Get the Delivery Routes records
        /// </summary>
        /// <returns>Collection of delivery routes records</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Object is not created here.")]
        public IEnumerable<DeliveryRoutesEntity> GetDeliveryRoutes()
        {
            try
            {
                // The Select builds a query that has not run yet, so the database is only read
                // when the caller enumerates it. Errors raised during that read surface at the
                // caller, outside this try block.
                return _dBContext.Repository<tblDeliveryRoute>().Table().Select(delRoutes => new DeliveryRoutesEntity
                {
                    DelRouteCode = delRoutes.strDelRouteCode,
                    DelRouteDesc = delRoutes.strDelRouteDesc,
                    Field1 = delRoutes.strField1,
                    Field2 = delRoutes.strField2,
                    Field3 = delRoutes.strField3,
                    Field4 = delRoutes.strField4,
                    Field5 = delRoutes.strField5,
                    Field6 = delRoutes.strField6,
                    AddInfo = delRoutes.strAddInfo,
                    IsInactive = delRoutes.bitInactive
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get the Delivery Routes based on Is Active
        /// </summary>
        /// <param name="isActive">Filter values based on Is Active</param>
        /// <returns>Collection of delivery routes based on Is Active</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Object is not created here.")]
        public IEnumerable<DeliveryRoutesEntity> GetDeliveryRoutes(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            // Returns one page of routes filtered by the inactive flag and search text, with
            // paging done inside the GetDeliveryRoutes procedure.
            try
            {
                // The ambient transaction covers the procedure call and the Save that follows it;
                // the scope is completed only after both succeed.
                using (TransactionScope tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDeliveryRoutes";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    // Like isActive, pageNumber and pageSize are value types, so their numbers are
                    // always sent and DBNull is never chosen.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    var deliveryRoutes =
                        _dBContext.ExecWithStoreProcedure<DeliveryRoutesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    tx.Complete();
                    return deliveryRoutes;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Object is not created here.")]
        /// <summary>
        /// Get the delivery routes optional fields
        /// </summary>
        /// <returns>Collection of delivery routes for opt. fields</returns>
        public IEnumerable<OptFieldsEntity> GetDeliveryRoutesOptFields()
        {
            try
            {
                // Projects every optional-field row into a deferred query carrying the six route
                // labels and their six on/off flags. Enumeration, and any database error, happen
                // at the caller.
                return _dBContext.Repository<tblOptField>().Table().Select(optFields => new OptFieldsEntity
                {
                    DelRoute1 = optFields.strDelRoute1,
                    DelRoute2 = optFields.strDelRoute2,
                    DelRoute3 = optFields.strDelRoute3,
                    DelRoute4 = optFields.strDelRoute4,
                    DelRoute5 = optFields.strDelRoute5,
                    DelRoute6 = optFields.strDelRoute6,
                    IsDelRoute1 = optFields.bitDelRoute1,
                    IsDelRoute2 = optFields.bitDelRoute2,
                    IsDelRoute3 = optFields.bitDelRoute3,
                    IsDelRoute4 = optFields.bitDelRoute4,
                    IsDelRoute5 = optFields.bitDelRoute5,
                    IsDelRoute6 = optFields.bitDelRoute6
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region File Region

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Object is not created here.")]
        /// <summary>
        /// Get the Delivery routes type of files based on their code
        /// </summary>
        /// <param name="selectedDelRoute">delivery route code for filtering</param>
        /// <returns>Collection of delivery routes files based on their code</returns>
        public IEnumerable<DeliveryRoutesFEntity> GetFilesDeliveryRoutes(string selectedDelRoute)
        {
            try
            {
                // Filters files by exact route code equality, so only the files stored under
                // selectedDelRoute are returned. The query, including the image bytes, runs when
                // the caller enumerates it.
                return _dBContext.Repository<tblDeliveryRoutesF>().Table().Where(i => i.strDelRouteCode == selectedDelRoute).
                    Select(delRoutesFile => new DeliveryRoutesFEntity
                    {
                        DelRouteCode = delRoutesFile.strDelRouteCode,
                        FileName = delRoutesFile.strFileName,
                        DateModified = delRoutesFile.dteModified,
                        Type = delRoutesFile.strType,
                        Size = delRoutesFile.intSize,
                        UserName = delRoutesFile.strUserName,
                        IsEncrypted = delRoutesFile.bitEnc,
                        ImgFile = delRoutesFile.imgFile
                    });
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion

        #region Add & Update

        /// <summary>
        /// To do an entry in the database table
        /// </summary>
        /// <param name="deliveryRoutesEntity">To pass entity of the delivery routes </param>
        /// <param name="deliveryRoutesFilesEntity">To pass collection of entity of the delivery routes files</param>
        /// <returns>status result</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Object is not created here.")]
        public string AddDeliveryRoutes(DeliveryRoutesEntity deliveryRoutesEntity, List<DeliveryRoutesFEntity> deliveryRoutesFilesEntity)
        {
            // Inserts the route header first and then one row per file, all under one
            // TransactionScope. The files are only written after the header procedure has been
            // executed and saved.
            try
            {
                using (TransactionScope txScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeliveryRoutesInsert";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrDelCode", deliveryRoutesEntity.DelRouteCode);
                    _dBContext.AddParameters("SQstrDelDesc", deliveryRoutesEntity.DelRouteDesc);
                    // AddInfo is always inserted as an empty string, whatever the entity's AddInfo
                    // holds.
                    _dBContext.AddParameters("SQstrAddInfo", string.Empty);
                    _dBContext.AddParameters("SQstrField1", deliveryRoutesEntity.Field1);
                    _dBContext.AddParameters("SQstrField2", deliveryRoutesEntity.Field2);
                    _dBContext.AddParameters("SQstrField3", deliveryRoutesEntity.Field3);
                    _dBContext.AddParameters("SQstrField4", deliveryRoutesEntity.Field4);
                    _dBContext.AddParameters("SQstrField5", deliveryRoutesEntity.Field5);
                    _dBContext.AddParameters("SQstrField6", deliveryRoutesEntity.Field6);
                    _dBContext.AddParameters("SQInactive", deliveryRoutesEntity.IsInactive);

                    // The header is executed and saved before any file is written. ClearParameters
                    // then empties the shared parameter list so the header values cannot leak into
                    // the file calls.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _dBContext.ClearParameters();

                    // An empty file list inserts only the header. A null list throws here inside
                    // the scope, so Complete is never reached and the header insert is not
                    // committed.
                    foreach (var item in deliveryRoutesFilesEntity)
                    {
                        // ProcedureName and CreateParameters are set again on every pass because
                        // the shared context holds one parameter set at a time.
                        _dBContext.ProcedureName = "DeliveryRoutesFilesInsert";
                        _dBContext.CreateParameters();
                        // Each file is tied to the route through the entity's DelRouteCode, not
                        // through the file item's own DelRouteCode.
                        _dBContext.AddParameters("strDelVehicleCode", deliveryRoutesEntity.DelRouteCode);
                        _dBContext.AddParameters("strFileName", item.FileName);
                        _dBContext.AddParameters("dteModified", item.DateModified);
                        _dBContext.AddParameters("strType", item.Type);
                        _dBContext.AddParameters("intSize", item.Size);
                        _dBContext.AddParameters("strUserName", item.UserName);
                        _dBContext.AddParameters("bitEnc", item.IsEncrypted);
                        _dBContext.AddParameters("imgFile", item.ImgFile);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    // Complete is reached only when the header and every file succeed. Any
                    // exception leaves the scope uncompleted, so the enlisted work is rolled back
                    // when the scope is disposed.
                    txScope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// To Update an entry in the database table
        /// </summary>
        /// <param name="deliveryRoutesEntity">To pass entity of the delivery routes </param>
        /// <param name="deliveryRoutesFilesEntity">To pass collection of entity of the delivery routes files</param>
        /// <returns>status result</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Object is not created here.")]
        public string UpdateDeliverRoutes(DeliveryRoutesEntity deliveryRoutesEntity, List<DeliveryRoutesFEntity> deliveryRoutesFilesEntity, string OldDeliveryRouteCode)
        {
            try
            {
                using (TransactionScope txScope = new TransactionScope())
                {
                    // On SQL Server the header fields and the whole file list go to one procedure
                    // as a table-valued parameter. Any other provider takes the per-file loop in
                    // the else branch.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        //Create sql parameters.
                        var dataRouteFiles = deliveryRoutesFilesEntity.ToList();
                        SqlParameter dataRouteFilesParameter = new SqlParameter();
                        dataRouteFilesParameter.ParameterName = "@tblDataRouteFiles";
                        dataRouteFilesParameter.SqlDbType = SqlDbType.Structured;
                        if (dataRouteFiles != null)
                        {
                            // An empty list sends null rather than a record sequence, because an
                            // empty SqlDataRecord enumeration is not accepted as a table-valued
                            // parameter value. For example, two files give a two-row
                            // DeliveryRoutesFTableType value, while zero files give NULL.
                            dataRouteFilesParameter.Value = dataRouteFiles.Count() > 0 ? CreateSqlDataRecordsForRouteFiles(dataRouteFiles) : null;
                            dataRouteFilesParameter.TypeName = "DeliveryRoutesFTableType";

                            // OldRouteCode identifies the stored route, while DelRouteCode carries
                            // the new code. This lets the procedure change a route's code together
                            // with its files.
                            SqlParameter OldRouteCodeParameter = new SqlParameter("OldRouteCode", SqlDbType.NVarChar);
                            OldRouteCodeParameter.Value = OldDeliveryRouteCode;

                            SqlParameter DelRouteCodeParameter = new SqlParameter("DelRouteCode", SqlDbType.NVarChar);
                            DelRouteCodeParameter.Value = deliveryRoutesEntity.DelRouteCode;

                            SqlParameter DelRouteDescParameter = new SqlParameter("DelRouteDesc", SqlDbType.NVarChar);
                            DelRouteDescParameter.Value = deliveryRoutesEntity.DelRouteDesc;

                            SqlParameter AddInfoParameter = new SqlParameter("AddInfo", SqlDbType.NVarChar);
                            // AddInfo is always sent as an empty string, as in the insert path.
                            AddInfoParameter.Value = string.Empty;

                            SqlParameter Field1Parameter = new SqlParameter("Field1", SqlDbType.NVarChar);
                            Field1Parameter.Value = deliveryRoutesEntity.Field1;

                            SqlParameter Field2Parameter = new SqlParameter("Field2", SqlDbType.NVarChar);
                            Field2Parameter.Value = deliveryRoutesEntity.Field2;

                            SqlParameter Field3Parameter = new SqlParameter("Field3", SqlDbType.NVarChar);
                            Field3Parameter.Value = deliveryRoutesEntity.Field3;

                            SqlParameter Field4Parameter = new SqlParameter("Field4", SqlDbType.NVarChar);
                            Field4Parameter.Value = deliveryRoutesEntity.Field4;

                            SqlParameter Field5Parameter = new SqlParameter("Field5", SqlDbType.NVarChar);
                            Field5Parameter.Value = deliveryRoutesEntity.Field5;

                            SqlParameter Field6Parameter = new SqlParameter("Field6", SqlDbType.NVarChar);
                            Field6Parameter.Value = deliveryRoutesEntity.Field6;

                            SqlParameter InactiveParameter = new SqlParameter("Inactive", SqlDbType.NVarChar);
                            InactiveParameter.Value = deliveryRoutesEntity.IsInactive;

                            _dBContext.CreateParameters();
                            // The parameters are bound by position in the command text. The order
                            // in this string and in the argument list must match the procedure's
                            // parameter order, or values land in the wrong parameters.
                            _dBContext.ExecuteWithStoreProcedure("DeliveryRoutesDetailsAndFilesUpdate @tblDataRouteFiles,@OldRouteCode,@DelRouteCode,@DelRouteDesc,@AddInfo,@Field1,@Field2,@Field3,@Field4,@Field5,@Field6,@Inactive",
                                dataRouteFilesParameter, OldRouteCodeParameter, DelRouteCodeParameter, DelRouteDescParameter, AddInfoParameter, Field1Parameter, Field2Parameter, Field3Parameter, Field4Parameter, Field5Parameter, Field6Parameter, InactiveParameter);
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // Here each file is updated in its own procedure call inside the same
                        // scope. Only the old code, the new code and the file's data are sent; the
                        // description, Field1 to Field6 and the inactive flag are not passed in
                        // this branch.
                        foreach (var item in deliveryRoutesFilesEntity)
                        {
                            // ProcedureName and CreateParameters are reset on each pass because
                            // the shared context holds one parameter set at a time.
                            _dBContext.ProcedureName = "DeliveryRoutesFilesUpdate";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OldRouteCode", OldDeliveryRouteCode);
                            _dBContext.AddParameters("DelRouteCode", deliveryRoutesEntity.DelRouteCode);
                            _dBContext.AddParameters("FileName", item.FileName);
                            _dBContext.AddParameters("Modified", item.DateModified);
                            _dBContext.AddParameters("Type", item.Type);
                            _dBContext.AddParameters("Size", item.Size);
                            _dBContext.AddParameters("UserName", item.UserName);
                            _dBContext.AddParameters("Encryption", item.IsEncrypted);
                            _dBContext.AddParameters("imgFile", item.ImgFile);

                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // The scope completes only when the branch taken has run without an exception,
                    // so a failure on any file rolls back the earlier ones.
                    txScope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// To create sql data record for delivery route files
        /// </summary>
        /// <param name="deliveryRouteFilesEntities">To pass collection of delivery routes files entity</param>
        /// <returns>delivery route files as record</returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForRouteFiles(IEnumerable<DeliveryRoutesFEntity> deliveryRouteFilesEntities)
        {
            //create a new DataRecord object describing the row schema
            SqlDataRecord fileRow = new SqlDataRecord(
                                new SqlMetaData("DelRouteCode", SqlDbType.NVarChar, 100),
                                new SqlMetaData("FileName", SqlDbType.NVarChar, 800),
                                new SqlMetaData("DateModified", SqlDbType.DateTime),
                                new SqlMetaData("Type", SqlDbType.NVarChar, 1000),
                                new SqlMetaData("Size", SqlDbType.BigInt),
                                new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                                new SqlMetaData("IsEncrypted", SqlDbType.Bit),
                                new SqlMetaData("ImageFile", SqlDbType.Image));

            // One SqlDataRecord is refilled and yielded for every file. Its columns, in order and
            // with these types, must line up with the DeliveryRoutesFTableType columns. The ToList
            // snapshot means that changes to the source collection made during streaming are not
            // seen.
            foreach (var fileDetails in deliveryRouteFilesEntities.ToList())
            {
                fileRow.SetSqlString(0, fileDetails.DelRouteCode);
                fileRow.SetSqlString(1, fileDetails.FileName);
                // The date passes through SqlDateTime, whose range starts in the year 1753, so any
                // earlier date fails when the value is set.
                fileRow.SetSqlDateTime(2, fileDetails.DateModified);
                fileRow.SetSqlString(3, fileDetails.Type);
                fileRow.SetSqlInt64(4, fileDetails.Size);
                fileRow.SetSqlString(5, fileDetails.UserName);
                fileRow.SetSqlBoolean(6, fileDetails.IsEncrypted);
                fileRow.SetSqlBinary(7, fileDetails.ImgFile);

                // Because the same record object comes back each time, each row must be read
                // before the next MoveNext. SqlClient consumes a table-valued parameter sequence
                // in exactly this streaming way.
                yield return fileRow;
            }
        }

        #endregion Add & Update

        #region DeleteEntry

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope",
            Justification = "Object is not created here.")]
        /// <summary>
        /// Delete an delivery route record with the passed code
        /// </summary>
        /// <param name="routeCode">Code of delivery route to delete </param>
        /// <returns>True if the delivery route was deleted</returns>
        public bool DeleteDeliveryRoute(string routeCode)
        {
            // Deletes the route found by its key and returns true only after Delete and Save both
            // run without an exception.
            try
            {
                bool isDeletedQuery = false;
                // routeCode is passed as the key. If no row matches, nothing is deleted or saved.
                var routesResult = _dBContext.Repository<tblDeliveryRoute>().GetByID(routeCode);
                if (routesResult != null)
                {
                    _dBContext.Repository<tblDeliveryRoute>().Delete(routesResult);
                    isDeletedQuery = true;
                    _dBContext.Save();
                }
                else
                {
                    // A missing route returns false instead of throwing, so callers can tell "not
                    // found" apart from a database error, which is rethrown.
                    return isDeletedQuery;
                }
                return isDeletedQuery;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #endregion DeleteEntry
    }
}
