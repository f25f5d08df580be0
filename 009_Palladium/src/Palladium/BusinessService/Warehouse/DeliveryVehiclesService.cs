/*
 * Reads, inserts, updates and deletes delivery vehicle records and their attached files through
 * the shared _dBContext. Stored procedure calls follow one sequence on that context: set
 * ProcedureName, call CreateParameters, add each parameter, then pass GetExecuteSqlCommand and the
 * Parameters array to the execute call. This means the procedure name and parameter list are state
 * held on the context from one step to the next. Plain lookups instead project repository tables
 * into entities and run only when the caller enumerates them. Writes run inside a TransactionScope
 * with Save after each statement, so a failure before scope.Complete rolls back the vehicle row
 * and its file rows together. Updates send files as one table-valued parameter on SQL Server and
 * as one procedure call per file on other providers.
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

    public class DeliveryVehiclesService : BaseService
    {
        public DeliveryVehiclesService() : base(false) { }

        #region get 

        /// <summary>
        /// Takes the same InActive and Search filters as the paged GetDeliveryVehicles overload and
        /// returns the count that the GetDeliveryVehiclesDataCount procedure produces for them.
        /// </summary>
        public int GetDeliveryVehiclesDataCount(bool isActive, string SearchText)
        {
            try
            {
                // The procedure name and all parameters are placed on the context before
                // GetExecuteSqlCommand is called below, so this order of calls has to stay.
                _dBContext.ProcedureName = "GetDeliveryVehiclesDataCount"; _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                // A null search text is sent as DBNull.Value, because an ADO.NET parameter whose
                // value is null is not sent to the server at all.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // ToList runs the procedure at once, and FirstOrDefault then takes the single
                // count, or 0 if the procedure returns no row.
                return _dBContext.ExecWithStoreProcedure<int>
                (
                    _dBContext.GetExecuteSqlCommand()
                    , _dBContext.Parameters.ToArray()
                ).ToList()
                .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every vehicle, active and inactive, with no filter. The Select is deferred, so
        /// the query runs when the caller enumerates the result, not inside this try block.
        /// </summary>
        public IEnumerable<DeliveryVehiclesEntity> GetDeliveryVehicles()
        {
            try
            {
                return _dBContext.Repository<tblDeliveryVehicle>().Table().Select(delVehicles => new DeliveryVehiclesEntity()
                {
                    DelVehicleCode = delVehicles.strDelVehicleCode,
                    DelVehicleDesc = delVehicles.strDelVehicleDesc,
                    Field1 = delVehicles.strField1,
                    Field2 = delVehicles.strField2,
                    Field3 = delVehicles.strField3,
                    Field4 = delVehicles.strField4,
                    Field5 = delVehicles.strField5,
                    Field6 = delVehicles.strField6,
                    AddInfo = delVehicles.strAddInfo,
                    IsInactive = delVehicles.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns one page of vehicles filtered by the inactive flag and the search text. Which
        /// rows make up a page is decided by the GetDeliveryVehicles procedure from PageNumber and
        /// PageSize.
        /// </summary>
        public IEnumerable<DeliveryVehiclesEntity> GetDeliveryVehicles(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // A TransactionScope created with no options uses Serializable isolation, which
                // also applies to this read.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDeliveryVehicles";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                    // ToList reads every row while the scope is still open, so the returned list
                    // does not depend on the command or the transaction once the scope is
                    // disposed.
                    var result = _dBContext.ExecWithStoreProcedure<DeliveryVehiclesEntity>
                    (
                        _dBContext.GetExecuteSqlCommand()
                        , _dBContext.Parameters.ToArray()
                    ).ToList();

                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Maps each tblOptField row to six text columns and six bit columns for delivery vehicles,
        /// paired by number, so strDelVehicle1 goes with bitDelVehicle1 and so on. The query is
        /// deferred like the other projections.
        /// </summary>
        public IEnumerable<OptFieldsEntity> GetDeliveryVehiclesOptFields()
        {
            try
            {
                return _dBContext.Repository<tblOptField>().Table().Select(optFields => new OptFieldsEntity()
                {
                    DelVehicle1 = optFields.strDelVehicle1,
                    DelVehicle2 = optFields.strDelVehicle2,
                    DelVehicle3 = optFields.strDelVehicle3,
                    DelVehicle4 = optFields.strDelVehicle4,
                    DelVehicle5 = optFields.strDelVehicle5,
                    DelVehicle6 = optFields.strDelVehicle6,
                    IsDelVehicle1 = optFields.bitDelVehicle1,
                    IsDelVehicle2 = optFields.bitDelVehicle2,
                    IsDelVehicle3 = optFields.bitDelVehicle3,
                    IsDelVehicle4 = optFields.bitDelVehicle4,
                    IsDelVehicle5 = optFields.bitDelVehicle5,
                    IsDelVehicle6 = optFields.bitDelVehicle6
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the file rows, including their binary content in ImgFile, whose
        /// strDelVehicleCode equals the given code. The query runs only when the caller enumerates
        /// the result.
        /// </summary>
        public IEnumerable<DeliveryVehiclesFEntity> GetFilesDeliveryVehicles(string selectedDelVehicle)
        {
            try
            {
                return _dBContext.Repository<tblDeliveryVehiclesF>().Table().Where(i => i.strDelVehicleCode == selectedDelVehicle).Select(delVehiclesFile => new DeliveryVehiclesFEntity()
                {
                    DelVehicleCode = delVehiclesFile.strDelVehicleCode,
                    FileName = delVehiclesFile.strFileName,
                    DateModified = delVehiclesFile.dteModified,
                    Type = delVehiclesFile.strType,
                    Size = delVehiclesFile.intSize,
                    UserName = delVehiclesFile.strUserName,
                    IsEncrypted = delVehiclesFile.bitEnc,
                    ImgFile = delVehiclesFile.imgFile
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region add

        /// <summary>
        /// Inserts a vehicle and then its files as one unit and returns "Done". If any insert
        /// throws, Complete is never reached, and disposing the scope rolls back every row written
        /// so far.
        /// </summary>
        public string AddDeliveryVehicles(DeliveryVehiclesEntity deliveryVehiclesEntity, List<DeliveryVehiclesFEntity> deliveryVehiclesFilesEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeliveryVehiclesInsert";
                    _dBContext.CreateParameters();
                    // These names carry an SQ prefix and have to match the DeliveryVehiclesInsert
                    // procedure exactly, unlike the unprefixed names used for the file insert
                    // below.
                    _dBContext.AddParameters("SQstrDelCode", deliveryVehiclesEntity.DelVehicleCode);
                    _dBContext.AddParameters("SQstrDelDesc", deliveryVehiclesEntity.DelVehicleDesc);
                    // AddInfo is always sent as an empty string, and the entity's AddInfo value is
                    // not used.
                    _dBContext.AddParameters("SQstrAddInfo", string.Empty);
                    _dBContext.AddParameters("SQstrField1", deliveryVehiclesEntity.Field1);
                    _dBContext.AddParameters("SQstrField2", deliveryVehiclesEntity.Field2);
                    _dBContext.AddParameters("SQstrField3", deliveryVehiclesEntity.Field3);
                    _dBContext.AddParameters("SQstrField4", deliveryVehiclesEntity.Field4);
                    _dBContext.AddParameters("SQstrField5", deliveryVehiclesEntity.Field5);
                    _dBContext.AddParameters("SQstrField6", deliveryVehiclesEntity.Field6);
                    _dBContext.AddParameters("SQInactive", deliveryVehiclesEntity.IsInactive);
                    _dBContext.ExecuteWithStoreProcedure(
                        _dBContext.GetExecuteSqlCommand()
                        , _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Runs between the vehicle insert and the file loop, which sets the procedure
                    // name and builds its parameters again for each file.
                    _dBContext.ClearParameters();

                    // An empty list inserts only the vehicle. A null list throws here after the
                    // vehicle insert, and the scope then rolls that insert back.
                    foreach (var deliveryVehiclesFile in deliveryVehiclesFilesEntity)
                    {
                        _dBContext.ProcedureName = "DeliveryVehiclesFilesInsert";
                        _dBContext.CreateParameters();
                        // Each file row takes its code from the vehicle entity, not from the file
                        // entity, so every file attaches to the vehicle just inserted. For
                        // example, a vehicle with two files gives one DeliveryVehiclesInsert call
                        // and two DeliveryVehiclesFilesInsert calls.
                        _dBContext.AddParameters("strDelVehicleCode", deliveryVehiclesEntity.DelVehicleCode);
                        _dBContext.AddParameters("strFileName", deliveryVehiclesFile.FileName);
                        _dBContext.AddParameters("dteModified", deliveryVehiclesFile.DateModified);
                        _dBContext.AddParameters("strType", deliveryVehiclesFile.Type);
                        _dBContext.AddParameters("intSize", deliveryVehiclesFile.Size);
                        _dBContext.AddParameters("strUserName", deliveryVehiclesFile.UserName);
                        _dBContext.AddParameters("bitEnc", deliveryVehiclesFile.IsEncrypted);
                        _dBContext.AddParameters("imgFile", deliveryVehiclesFile.ImgFile);
                        _dBContext.ExecuteWithStoreProcedure(
                            _dBContext.GetExecuteSqlCommand()
                            , _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Updates a vehicle and its files, passing OldDeliveryVehicleCode alongside the new code.
        /// On SQL Server the whole update is one procedure call; other providers get one file
        /// procedure call per file.
        /// </summary>
        public string UpdateDeliverVehicles(DeliveryVehiclesEntity deliveryVehiclesEntity, List<DeliveryVehiclesFEntity> deliveryVehiclesFilesEntity, string OldDeliveryVehicleCode)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // ToList takes one copy of the list, so Count and the record iterator
                        // below read the same rows. A null argument throws at this point.
                        IEnumerable<DeliveryVehiclesFEntity> deliveryVehiclesFiles = deliveryVehiclesFilesEntity.ToList();
                        SqlParameter deliveryVehiclesFParameter = new SqlParameter
                        {
                            ParameterName = "@tblDataVehicleFiles",
                            SqlDbType = System.Data.SqlDbType.Structured
                        };
                        if (deliveryVehiclesFiles != null)
                        {
                            // An empty file list is sent as null, because SqlClient rejects a
                            // structured parameter whose record sequence has no rows. A list of
                            // three files is streamed as three rows.
                            deliveryVehiclesFParameter.Value = deliveryVehiclesFiles.Count() > 0 ? CreateSqlDataRecordsForVehicleFiles(deliveryVehiclesFiles) : null;
                            // TypeName must name the server table type whose columns match the
                            // SqlMetaData order in CreateSqlDataRecordsForVehicleFiles.
                            deliveryVehiclesFParameter.TypeName = "DeliveryVehiclesFTableType";

                            _dBContext.CreateParameters();
                            // SqlClient binds each @ name in the command text to the SqlParameter
                            // of the same name, so renaming a parameter means changing it in both
                            // places.
                            _dBContext.ExecuteWithStoreProcedure(
                                "DeliveryVehiclesDetailsAndFilesUpdate @tblDataVehicleFiles,@OldVehicleCode,@DelVehicleCode,@DelVehicleDesc,@AddInfo,@Field1,@Field2,@Field3,@Field4,@Field5,@Field6,@Inactive",
                                deliveryVehiclesFParameter,
                                new SqlParameter("OldVehicleCode", SqlDbType.NVarChar) { Value = OldDeliveryVehicleCode },
                                new SqlParameter("DelVehicleCode", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.DelVehicleCode },
                                new SqlParameter("DelVehicleDesc", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.DelVehicleDesc },
                                new SqlParameter("AddInfo", SqlDbType.NVarChar) { Value = string.Empty },
                                new SqlParameter("Field1", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field1 },
                                new SqlParameter("Field2", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field2 },
                                new SqlParameter("Field3", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field3 },
                                new SqlParameter("Field4", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field4 },
                                new SqlParameter("Field5", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field5 },
                                new SqlParameter("Field6", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.Field6 },
                                new SqlParameter("Inactive", SqlDbType.NVarChar) { Value = deliveryVehiclesEntity.IsInactive }
                                );
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        // Other providers receive only file rows, through one
                        // DeliveryVehiclesFilesUpdate call per file carrying both the old and the
                        // new code. The description, Field1 to Field6 and the inactive flag are
                        // not sent, and an empty list runs no statement.
                        foreach (var deliveryVehiclesFile in deliveryVehiclesFilesEntity)
                        {
                            _dBContext.ProcedureName = "DeliveryVehiclesFilesUpdate";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OldVehicleCode", OldDeliveryVehicleCode);
                            _dBContext.AddParameters("DelVehicleCode", deliveryVehiclesEntity.DelVehicleCode);
                            _dBContext.AddParameters("FileName", deliveryVehiclesFile.FileName);
                            _dBContext.AddParameters("Modified", deliveryVehiclesFile.DateModified);
                            _dBContext.AddParameters("Type", deliveryVehiclesFile.Type);
                            _dBContext.AddParameters("Size", deliveryVehiclesFile.Size);
                            _dBContext.AddParameters("UserName", deliveryVehiclesFile.UserName);
                            _dBContext.AddParameters("Encryption", deliveryVehiclesFile.IsEncrypted);
                            _dBContext.AddParameters("imgFile", deliveryVehiclesFile.ImgFile);
                            _dBContext.ExecuteWithStoreProcedure(
                                _dBContext.GetExecuteSqlCommand()
                                , _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    scope.Complete();
                }
                // Reached only after the scope is disposed following Complete, so "Done" means the
                // update was committed.
                return "Done";
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Streams the file entities as rows for the DeliveryVehiclesFTableType parameter. The body
        /// runs only when SqlClient enumerates the sequence while executing the update command.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForVehicleFiles(IEnumerable<DeliveryVehiclesFEntity> deliveryVehicleFilesEntities)
        {
            // A single record is reused, and each yield overwrites its eight columns. The sequence
            // must therefore be read one row at a time, as SqlClient does; materializing it with
            // ToList would leave every element holding the last file.
            SqlDataRecord fileRow = new SqlDataRecord(
                new SqlMetaData("DelVehicleCode", SqlDbType.NVarChar, 100),
                new SqlMetaData("FileName", SqlDbType.NVarChar, 800),
                new SqlMetaData("DateModified", SqlDbType.DateTime),
                new SqlMetaData("Type", SqlDbType.NVarChar, 1000),
                new SqlMetaData("Size", SqlDbType.BigInt),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                new SqlMetaData("IsEncrypted", SqlDbType.Bit),
                new SqlMetaData("ImageFile", SqlDbType.Image));

            foreach (var deliveryVehicleFilesEntity in deliveryVehicleFilesEntities.ToList())
            {
                // Ordinals 0 to 7 in these setters follow the SqlMetaData order above, and each
                // file's own DelVehicleCode is sent, not the vehicle entity's code.
                fileRow.SetSqlString(0, deliveryVehicleFilesEntity.DelVehicleCode);
                fileRow.SetSqlString(1, deliveryVehicleFilesEntity.FileName);
                fileRow.SetSqlDateTime(2, deliveryVehicleFilesEntity.DateModified);
                fileRow.SetSqlString(3, deliveryVehicleFilesEntity.Type);
                fileRow.SetSqlInt64(4, deliveryVehicleFilesEntity.Size);
                fileRow.SetSqlString(5, deliveryVehicleFilesEntity.UserName);
                fileRow.SetSqlBoolean(6, deliveryVehicleFilesEntity.IsEncrypted);
                fileRow.SetSqlBinary(7, deliveryVehicleFilesEntity.ImgFile);

                yield return fileRow;
            }
        }

        #region delete

        /// <summary>
        /// Deletes the vehicle whose key is vehicleCode and returns true. If no row has that key,
        /// it returns false without writing anything. No TransactionScope wraps this delete.
        /// </summary>
        public bool DeleteDeliveryVehicle(string vehicleCode)
        {
            try
            {
                bool deleted = false;
                // GetByID looks the row up by its key value, and nothing here touches the file
                // rows in tblDeliveryVehiclesF.
                var Vehicle = _dBContext.Repository<tblDeliveryVehicle>().GetByID(vehicleCode);
                // Delete if not null
                if ((Vehicle != null))
                {
                    _dBContext.Repository<tblDeliveryVehicle>().Delete(Vehicle);

                    deleted = true;
                    _dBContext.Save();
                }
                else
                {
                    return deleted;
                }
                return deleted;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
