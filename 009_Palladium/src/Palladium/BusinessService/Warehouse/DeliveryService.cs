/*
 * Reads and writes delivery drivers, their attached files and service types through the shared
 * _dBContext inherited from BaseService. Lookups project repository tables into entity objects,
 * while inserts, updates and paged listings call stored procedures. Every procedure call follows
 * the same sequence on the context: set ProcedureName, call CreateParameters, add each parameter,
 * then execute with GetExecuteSqlCommand and the collected Parameters. Because this parameter
 * state lives on the context, one call's steps must finish before the next begins. Driver inserts
 * and updates run inside a TransactionScope so the driver and its files succeed or fail together,
 * and each paged listing has a count method that takes the same filters.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Warehouse
{
    public class DeliveryService : BaseService
    {
        public DeliveryService() : base(false)
        {

        }

        public IEnumerable<DeliveryDriversEntity> GetDeliveryDrivers()
        {
            try
            {
                // Select builds a lazily evaluated projection, so the table is read when the
                // caller enumerates the result, after this method and its try block have returned.
                return _dBContext.Repository<tblDeliveryDriver>().Table().Select(delDrivers => new DeliveryDriversEntity
                {
                    DelDriverCode = delDrivers.strDelDriverCode,
                    DelDriverDesc = delDrivers.strDelDriverDesc,
                    Field1 = delDrivers.strField1,
                    Field2 = delDrivers.strField2,
                    Field3 = delDrivers.strField3,
                    Field4 = delDrivers.strField4,
                    Field5 = delDrivers.strField5,
                    Field6 = delDrivers.strField6,
                    AddInfo = delDrivers.strAddInfo,
                    IsInactive = delDrivers.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<OptFieldsEntity> GetDeliveryDriversOptFields()
        {
            try
            {
                // Same deferred projection as the driver list; the six driver label columns and
                // their six matching flags are mapped one to one.
                return _dBContext.Repository<tblOptField>().Table().Select(optFields => new OptFieldsEntity
                {
                    DelDriver1 = optFields.strDelDriver1,
                    DelDriver2 = optFields.strDelDriver2,
                    DelDriver3 = optFields.strDelDriver3,
                    DelDriver4 = optFields.strDelDriver4,
                    DelDriver5 = optFields.strDelDriver5,
                    DelDriver6 = optFields.strDelDriver6,
                    IsDelDriver1 = optFields.bitDelDriver1,
                    IsDelDriver2 = optFields.bitDelDriver2,
                    IsDelDriver3 = optFields.bitDelDriver3,
                    IsDelDriver4 = optFields.bitDelDriver4,
                    IsDelDriver5 = optFields.bitDelDriver5,
                    IsDelDriver6 = optFields.bitDelDriver6
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<DeliveryDriversFEntity> GetFilesDeliveryDrivers(string selectedDelDriver)
        {
            try
            {
                // Only files whose stored driver code equals selectedDelDriver exactly are
                // returned; the filter runs when the result is enumerated, and each row brings its
                // file bytes in ImgFile.
                return _dBContext.Repository<tblDeliveryDriversF>().Table().Where(i=>i.strDelDriverCode== selectedDelDriver).Select(delDriversFile => new DeliveryDriversFEntity
                {
                    DelDriverCode = delDriversFile.strDelDriverCode,
                    FileName = delDriversFile.strFileName,
                    DateModified = delDriversFile.dteModified,
                    Type = delDriversFile.strType,
                    Size = delDriversFile.intSize,
                    UserName = delDriversFile.strUserName,
                    IsEncrypted = delDriversFile.bitEnc,
                    ImgFile=delDriversFile.imgFile
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ServiceTypesEntity> GetServiceTypeList()
        {
            try
            {
                // Deferred like the other lookups; the rows are read only when the caller
                // enumerates them.
                return _dBContext.Repository<tblServiceType>().Table().Select(serviceType => new ServiceTypesEntity
                {
                    ID = serviceType.lngID,
                    ServiceTypeCode = serviceType.strServiceTypeCode,
                    ServiceTypeDesc = serviceType.strServiceTypeDesc,
                    IsInactive = serviceType.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Insert delivery driver and its files
        public string AddDeliveryDrivers(DeliveryDriversEntity deliveryDriversEntity, List<DeliveryDriversFEntity> deliveryDriversFilesEntity)
        {
            try
            {
                // Work inside this scope that enlists in the ambient transaction commits only when
                // Complete is reached; an exception from the driver insert or from any file insert
                // leaves the scope without Complete, so the driver and its files roll back
                // together.
                using (var transaction = new TransactionScope())
                {
                    // Insert delivery driver
                    _dBContext.ProcedureName = "DeliveryDriversInsert";
                    // CreateParameters starts the parameter set for DeliveryDriversInsert; the
                    // SQ-prefixed names must match that procedure's parameters.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQstrDelCode", deliveryDriversEntity.DelDriverCode);
                    _dBContext.AddParameters("SQstrDelDesc", deliveryDriversEntity.DelDriverDesc);
                    // AddInfo is always sent as an empty string here, whatever the entity's
                    // AddInfo holds.
                    _dBContext.AddParameters("SQstrAddInfo", string.Empty);
                    _dBContext.AddParameters("SQstrField1", deliveryDriversEntity.Field1);
                    _dBContext.AddParameters("SQstrField2", deliveryDriversEntity.Field2);
                    _dBContext.AddParameters("SQstrField3", deliveryDriversEntity.Field3);
                    _dBContext.AddParameters("SQstrField4", deliveryDriversEntity.Field4);
                    _dBContext.AddParameters("SQstrField5", deliveryDriversEntity.Field5);
                    _dBContext.AddParameters("SQstrField6", deliveryDriversEntity.Field6);
                    _dBContext.AddParameters("SQInactive", deliveryDriversEntity.IsInactive);

                    // The command is built from the ProcedureName and parameters set just above,
                    // so those must be in place before this call.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // The driver insert's parameters are cleared before the loop so none of them
                    // carry into the file inserts.
                    _dBContext.ClearParameters();
                    //Insert delivery driver files
                    foreach (var deliveryDriverFile in deliveryDriversFilesEntity)
                    {
                        // The procedure name and parameters are reset on every pass, so each file
                        // gets its own DeliveryDriversFilesInsert call; an empty file list inserts
                        // only the driver.
                        _dBContext.ProcedureName = "DeliveryDriversFilesInsert";
                        _dBContext.CreateParameters();
                        // Each file is linked by the code from deliveryDriversEntity, not by the
                        // file entity's own DelDriverCode.
                        _dBContext.AddParameters("strDelDriverCode", deliveryDriversEntity.DelDriverCode);
                        _dBContext.AddParameters("strFileName", deliveryDriverFile.FileName);
                        _dBContext.AddParameters("dteModified", deliveryDriverFile.DateModified);
                        _dBContext.AddParameters("strType", deliveryDriverFile.Type);
                        _dBContext.AddParameters("intSize", deliveryDriverFile.Size);
                        _dBContext.AddParameters("strUserName", deliveryDriverFile.UserName);
                        _dBContext.AddParameters("bitEnc", deliveryDriverFile.IsEncrypted);
                        _dBContext.AddParameters("imgFile", deliveryDriverFile.ImgFile);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Complete is reached only after the driver and all files are written, and
                    // before the return, so the scope commits when it is disposed.
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //Update delivery driver and its files passing the old DriverCode
        public string UpdateDeliveryDrivers(DeliveryDriversEntity deliveryDriversEntity, List<DeliveryDriversFEntity> deliveryDriversFilesEntity, string OldDeliveryDriverCode)
        {
            try
            {
                // As in the insert, the updates commit only if Complete runs before the scope is
                // disposed.
                using (var transaction = new TransactionScope())

                {
                    // On SQL Server the driver fields and the whole file list go in one procedure
                    // call through a table-valued parameter; other providers take the loop below,
                    // which sends only the files, one call per file.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // Update driver details and files
                        IEnumerable<DeliveryDriversFEntity> fileTable = deliveryDriversFilesEntity.ToList();


                        // This structured parameter carries the file rows; its TypeName must name
                        // the DeliveryDriversFTableType table type, whose columns are laid out by
                        // CreateSqlDataRecordsForDriverFiles.
                        SqlParameter parameter = new SqlParameter();
                        parameter.ParameterName = "@tblDataDriverFiles";
                        parameter.SqlDbType = System.Data.SqlDbType.Structured;
                       
                        if(fileTable!=null)
                        {
                            // An empty list sends null instead of a record sequence; for example
                            // three files stream three rows, while zero files send no rows at all.
                            parameter.Value = fileTable.Count() > 0 ? CreateSqlDataRecordsForDriverFiles(fileTable) : null;
                            parameter.TypeName = "DeliveryDriversFTableType";

                            _dBContext.CreateParameters();
                            // OldDeliveryCode locates the existing driver and DelDriverCode
                            // carries the possibly new code, so a driver can be renamed in the
                            // same call; AddInfo is again sent as an empty string.
                            _dBContext.ExecuteWithStoreProcedure("DeliveryDriversDetailsAndFilesUpdate @tblDataDriverFiles,@OldDeliveryCode,@DelDriverCode,@DelDriverDesc,@AddInfo,@Field1,@Field2,@Field3,@Field4,@Field5,@Field6,@Inactive", parameter,
                            new SqlParameter("OldDeliveryCode", SqlDbType.NVarChar) { Value = OldDeliveryDriverCode },
                            new SqlParameter("DelDriverCode", SqlDbType.NVarChar) { Value = deliveryDriversEntity.DelDriverCode },
                            new SqlParameter("DelDriverDesc", SqlDbType.NVarChar) { Value = deliveryDriversEntity.DelDriverDesc },
                            new SqlParameter("AddInfo", SqlDbType.NVarChar) { Value = string.Empty },
                            new SqlParameter("Field1", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field1 },
                            new SqlParameter("Field2", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field2 },
                            new SqlParameter("Field3", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field3 },
                            new SqlParameter("Field4", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field4 },
                            new SqlParameter("Field5", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field5 },
                            new SqlParameter("Field6", SqlDbType.NVarChar) { Value = deliveryDriversEntity.Field6 },
                            new SqlParameter("Inactive", SqlDbType.NVarChar) { Value = deliveryDriversEntity.IsInactive });
                            _dBContext.Save();
                        }
                    }
                    else
                    {
                        //Update delivery driver files
                        foreach (var deliveryDriverFiles in deliveryDriversFilesEntity)
                        {
                            // Each file is updated by its own call, keyed by OldDeliveryCode with
                            // the new DelDriverCode alongside; with an empty list nothing is
                            // executed in this branch.
                            _dBContext.ProcedureName = "DeliveryDriversFilesUpdate";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("OldDeliveryCode", OldDeliveryDriverCode);
                            _dBContext.AddParameters("DelDriverCode", deliveryDriversEntity.DelDriverCode);
                            _dBContext.AddParameters("FileName", deliveryDriverFiles.FileName);
                            _dBContext.AddParameters("Modified", deliveryDriverFiles.DateModified);
                            _dBContext.AddParameters("Type", deliveryDriverFiles.Type);
                            _dBContext.AddParameters("Size", deliveryDriverFiles.Size);
                            _dBContext.AddParameters("UserName", deliveryDriverFiles.UserName);
                            _dBContext.AddParameters("Encryption", deliveryDriverFiles.IsEncrypted);
                            _dBContext.AddParameters("imgFile", deliveryDriverFiles.ImgFile);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    transaction.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Turns file entities into rows for the DeliveryDriversFTableType parameter. The
        /// SqlMetaData order, types and sizes must match that table type column by column, and the
        /// ordinal in each Set call is the column index, so 0 is DelDriverCode and 7 is ImageFile.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForDriverFiles(IEnumerable<DeliveryDriversFEntity> deliveryDriverFilesEntities)
        {
            SqlMetaData[] metaData = new SqlMetaData[]{
            new SqlMetaData( "DelDriverCode", SqlDbType.NVarChar, 100),
	        new SqlMetaData( "FileName", SqlDbType.NVarChar,800 ),
	        new SqlMetaData( "DateModified", SqlDbType.DateTime ),
	        new SqlMetaData( "Type", SqlDbType.NVarChar,1000 ),
	        new SqlMetaData( "Size", SqlDbType.BigInt ),
	        new SqlMetaData( "UserName", SqlDbType.NVarChar,40 ),
	        new SqlMetaData( "IsEncrypted", SqlDbType.Bit ),
	         new SqlMetaData( "ImageFile", SqlDbType.Image)

        };

            // A single SqlDataRecord is refilled and yielded for each entity, so each row must be
            // read before the next iteration overwrites it. Copying the sequence into a list would
            // leave every element pointing at the last file's values. As an iterator, this body
            // runs only when the parameter value is enumerated.
            var fileRow = new SqlDataRecord(metaData);
            foreach (DeliveryDriversFEntity deliveryDriverF in deliveryDriverFilesEntities.ToList())
            {
                fileRow.SetSqlString(0, deliveryDriverF.DelDriverCode);
                fileRow.SetSqlString(1, deliveryDriverF.FileName);
                fileRow.SetSqlDateTime(2, deliveryDriverF.DateModified);
                fileRow.SetSqlString(3, deliveryDriverF.Type);
                // Size is written as a 64-bit value to match the BigInt column.
                fileRow.SetSqlInt64(4, deliveryDriverF.Size);
                fileRow.SetSqlString(5, deliveryDriverF.UserName);
                fileRow.SetSqlBoolean(6, deliveryDriverF.IsEncrypted);
                fileRow.SetSqlBinary(7, deliveryDriverF.ImgFile);
                yield return fileRow;
            }
        }
        /// <summary>
        /// Delete Delivery Driver Record
        /// </summary>
        public bool DeleteDeliveryDriver(string driverCode)
        {
            try
            {               
                var result = false;
                // GetByID is checked first, so a code with no matching driver returns false
                // without deleting or saving; otherwise the row is deleted, saved and true is
                // returned.
                if (_dBContext.Repository<tblDeliveryDriver>().GetByID(driverCode) != null) {
                    _dBContext.Repository<tblDeliveryDriver>().Delete(driverCode);
                    result = true;
                    _dBContext.Save();
                }                
                else
                {
                    return result;
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<DeliveryDriversEntity> GetDeliveryDriversData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The procedure result is turned into a list inside the scope, so the query has
                // run before Complete and the caller receives rows that are already loaded.
                using (var transaction = new TransactionScope())
                {
                    // Paging values are passed straight through and the procedure decides which
                    // rows PageNumber and PageSize select; GetDeliveryDriversDataCount gives the
                    // total for the same InActive and Search filters.
                    _dBContext.ProcedureName = "GetDeliveryDriversData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null search text is sent as DBNull rather than left out, so the Search
                    // parameter is always present.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    var delDriversDataCollection = _dBContext.ExecWithStoreProcedure<DeliveryDriversEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transaction.Complete();
                    return delDriversDataCollection;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the records count with search criteria
        /// </summary>
        public int GetDeliveryDriversDataCount(bool isActive, string SearchText)
        {
            try
            {
                // Uses the same InActive and Search values as the paged query but no page
                // parameters, so the count covers all matching rows.
                _dBContext.ProcedureName = "GetDeliveryDriversDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // FirstOrDefault returns 0 if the procedure yields no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ServiceTypesEntity> GetServiceTypeListData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // Mirrors GetDeliveryDriversData for service types: the results are listed inside
                // the scope before Complete, and a null search text becomes DBNull.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetServiceTypeListData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    var delDriversDataCollection = _dBContext.ExecWithStoreProcedure<ServiceTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transaction.Complete();
                    return delDriversDataCollection;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the records count with search criteria
        /// </summary>
        public int GetServiceTypeListDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetServiceTypeListDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // Returns the first value of the count procedure's result, or 0 when it yields
                // none.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
