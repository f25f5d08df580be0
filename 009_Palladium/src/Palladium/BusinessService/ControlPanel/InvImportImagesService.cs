/*
 * Reads, deletes and loads inventory images through stored procedures on the `_dBContext` shared
 * from `BaseService`, plus one direct ADO.NET read. Each call on `_dBContext` follows one order:
 * set `ProcedureName`, call `CreateParameters`, add parameters, then run the command built by
 * `GetExecuteSqlCommand`. The writes, and one read, run inside a `TransactionScope` and call
 * `Save` before `Complete`. If an exception escapes first, the scope is disposed without
 * completing, so its transaction rolls back. `SaveInventoryImages` sends every image in one
 * table-valued call on SQL Server, or one procedure call per image on other providers.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class InvImportImagesService : BaseService
    {
        public InvImportImagesService() : base(false) { }

        public IEnumerable<InventoryImagesEntity> GetAllInventoryPartNumber()
        {
            try
            {
                // The scope commits only when `Complete` is reached. An exception from the
                // procedure or from `Save` leaves it uncompleted, so disposal aborts the
                // transaction.
                using (TransactionScope scope = new TransactionScope())
                {

                    this._dBContext.ProcedureName = "GetInvImagesList";
                    this._dBContext.CreateParameters();

                    IEnumerable<InventoryImagesEntity> partNumberq = this._dBContext.ExecWithStoreProcedure<InventoryImagesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return partNumberq;
                }
            }
            catch (Exception)
            {
                // A bare `throw` keeps the original stack trace.
                throw;
            }
        }

        public IEnumerable<ImageDataEntity> GetImagesByPartNumber(string partNumber)
        {
            try
            {
                string srcConn = manageConnectionString.GetConnection(string.Empty);
                List<SqlParameter> list = new List<SqlParameter>();
                list.Add(new SqlParameter("PartNumber", partNumber));
                // This read does not use `_dBContext`. It therefore leaves that object's procedure
                // name and parameter list alone and runs outside any `TransactionScope`. The
                // procedure's rows arrive as a `DataTable` and are then converted to
                // `ImageDataEntity` objects.
                return ADONetOperations.ConvertToList<ImageDataEntity>(ADONetOperations.GetDataInDataTable(srcConn, "GetInvImagesByPartNumber", list));
            }
            catch (Exception) { throw; }
            
        }

        /// <summary>
        /// Returns "Done" only after the procedure, `Save` and `Complete` all succeed; any failure
        /// reaches the caller as an exception instead of a different string.
        /// </summary>
        public string DeleteImagesByPartName(string strPartName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {

                    this._dBContext.ProcedureName = "DeleteInvImageByPartNumber";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("PartNumber", strPartName);
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same flow as `DeleteImagesByPartName`, but it targets a single image row by its id
        /// instead of a part number.
        /// </summary>
        public string DeleteImagesById(long imgId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {

                    this._dBContext.ProcedureName = "DeleteInvImageById";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ImageId", imgId);
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns lowercase "done", unlike the delete methods' "Done", so callers comparing
        /// strings must match that casing.
        /// </summary>
        public string SaveInventoryImages(IEnumerable<InventoryImagesEntity> inventoryImagesEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // On SQL Server all rows go in a single round trip as a table-valued
                    // parameter; other providers fall back to one procedure call per item.
                    if (this._dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter tvpInvImage = new SqlParameter();
                        tvpInvImage.ParameterName = "@tvpTblInvImage";
                        tvpInvImage.SqlDbType = SqlDbType.Structured;
                        // SqlClient rejects an empty `SqlDataRecord` enumeration, so an empty
                        // input is sent as null instead. `Count()` enumerates the input once here,
                        // and the record generator enumerates it again when the command runs.
                        tvpInvImage.Value = inventoryImagesEntity.Count() > 0 ? CreateSqlDataRecordsForSalesREDT(inventoryImagesEntity) : null;
                        // The server table type must have columns in the same order and types as
                        // the metadata built in `CreateSqlDataRecordsForSalesREDT`.
                        tvpInvImage.TypeName = "ImportInvImageTableType";

                        this._dBContext.ExecuteWithStoreProcedure("LoadInventoryImage @tvpTblInvImage", tvpInvImage);
                        this._dBContext.Save();
                    }
                    else
                    {
                        // `ToList` takes a snapshot, so the loop runs over a fixed set. A failure
                        // partway through leaves the scope uncompleted, and the earlier calls'
                        // transaction is rolled back on disposal.
                        foreach (var inventoryImage in inventoryImagesEntity.ToList())
                        {
                            // Procedure name and parameter creation are repeated on every
                            // iteration, before that item's four values are added.
                            this._dBContext.ProcedureName = "LoadInventoryImage";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("imageID", inventoryImage.ImageID);
                            this._dBContext.AddParameters("strPartNumber", inventoryImage.PartNumber);
                            this._dBContext.AddParameters("imgData", inventoryImage.ImageData);
                            // This path sends each item's IsDefaultImage, as the table-valued
                            // path does.
                            this._dBContext.AddParameters("bitDefaultImage", Convert.ToBoolean(inventoryImage.IsDefaultImage));

                            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                    }
                    scope.Complete();
                    return "done";
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Yields one and the same `SqlDataRecord` for every item, overwriting its four fields each
        /// time. SqlClient reads each record as it is yielded, before requesting the next, so the
        /// stream works. Buffering it with `ToList` would give N references all holding the last
        /// item. For two items, the one object holds item 1, is sent, then is overwritten with item
        /// 2.
        /// </summary>
        private static IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord> CreateSqlDataRecordsForSalesREDT(IEnumerable<InventoryImagesEntity> inventoryImagesEntity)
        {
            Microsoft.SqlServer.Server.SqlMetaData[] metaData = new Microsoft.SqlServer.Server.SqlMetaData[] {
                new Microsoft.SqlServer.Server.SqlMetaData("[imageID]",SqlDbType.Int),
                new Microsoft.SqlServer.Server.SqlMetaData("[strPartNumber]",SqlDbType.NVarChar,50),
                new Microsoft.SqlServer.Server.SqlMetaData("[imgData]",SqlDbType.Image),
                new Microsoft.SqlServer.Server.SqlMetaData("[bitDefaultImage]",SqlDbType.Bit)
            };

            Microsoft.SqlServer.Server.SqlDataRecord lineRow = new Microsoft.SqlServer.Server.SqlDataRecord(metaData);

            foreach (var item in inventoryImagesEntity)
            {
                // Ordinals 0 to 3 must follow the metadata order above: id, part number, image
                // bytes, default flag.
                lineRow.SetSqlInt32(0, item.ImageID);
                lineRow.SetSqlString(1, item.PartNumber);
                lineRow.SetSqlBinary(2, item.ImageData);
                lineRow.SetSqlBoolean(3, Convert.ToBoolean(item.IsDefaultImage));
                yield return lineRow;
            }
        }
    }
}
