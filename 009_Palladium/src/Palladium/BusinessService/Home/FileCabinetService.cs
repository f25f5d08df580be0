/*
 * Reads, saves and deletes file records in tblFile through the inherited _dBContext. GetFiles
 * turns each row into a FileEntity, ordered by file name. SaveFiles sends entities to a SaveFiles
 * stored procedure. On SQL Server it sends them all as one table-valued parameter; on other
 * providers it makes one call per entity. DeleteFile removes rows by name.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.Home
{
    public class FileCabinetService : BaseService
    {
        public FileCabinetService() : base(false)
        {
        }

        public IEnumerable<FileEntity> GetFiles()
        {
            try
            {
                // ToList runs the query inside the try, so database errors come up here and not
                // later when the caller enumerates the result.
                return _dBContext.Repository<tblFile>().Table().OrderBy(c => c.strFileName)
                    .Select(file => new FileEntity
                    {
                        FileName = file.strFileName,
                        Modified = file.dteModified,
                        Type = file.strType,
                        FileSize = file.intSize,
                        UserName = file.strUserName,
                        Enc =file.bitEnc,
                        File =file.imgFile
                    }).ToList();
            }
            catch(Exception e)
            {
                throw e;
            }
        }


        public string SaveFiles(IEnumerable<FileEntity> FileDataList)
        {
            if(_dBContext.ProviderType == Palladium.Model.DBContext.DataProvider.SqlServer)
            {
                IEnumerable<FileEntity> FileData = FileDataList.ToList();
                SqlParameter param = new SqlParameter();
                param.ParameterName = "@FileData";
                param.SqlDbType = SqlDbType.Structured;
                if (FileDataList != null)
                {
                    // An empty list sends null instead of an empty record stream, because SQL
                    // Server rejects a table-valued parameter whose SqlDataRecord enumeration has
                    // no rows. Records are produced lazily as the command reads them.
                    param.Value = FileData.ToList().Count > 0 ? CreateSqlDataRecordsForFileUpdate(FileData) : null;
                    // This must name the server's table type, whose column order and sizes have to
                    // match the SqlMetaData built in CreateSqlDataRecordsForFileUpdate.
                    param.TypeName = "SaveFileTableType";
                    _dBContext.ExecuteWithStoreProcedure("SaveFiles @FileData", param);
                    _dBContext.Save();
                }
            }
            else
            {
                IEnumerable<FileEntity> FileData = FileDataList.ToList();
                // The parameters are recreated on each pass, so values never carry over between
                // files. A null FileName, for example, is sent as DBNull.Value, which the provider
                // passes as SQL NULL.
                foreach (var param in FileData.ToList())
                {
                    _dBContext.ProcedureName = "SaveFiles";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strFileName", (object)param.FileName ?? DBNull.Value);
                    _dBContext.AddParameters("dteModified", (object)param.Modified ?? DBNull.Value);
                    _dBContext.AddParameters("strType", (object)param.Type ?? DBNull.Value);
                    _dBContext.AddParameters("intSize", (object)param.FileSize ?? DBNull.Value);
                    _dBContext.AddParameters("strUserName", (object)param.UserName ?? DBNull.Value);
                    _dBContext.AddParameters("bitEnc", (object)param.Enc ?? DBNull.Value);
                    _dBContext.AddParameters("imgFile", (object)param.File ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

            }
            

            return "Done";
        }
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForFileUpdate(IEnumerable<FileEntity> FileDataList)
        {

            // A single record is reused and overwritten before each yield. This works only because
            // the parameter reader consumes each row before the iterator resumes; buffering the
            // results, for example with ToList, would give repeated references to the last row.
            SqlDataRecord fileUpdate = new SqlDataRecord(new SqlMetaData("strFileName", SqlDbType.NVarChar, 400),
                                                      new SqlMetaData("dteModified", SqlDbType.DateTime),
                                                      new SqlMetaData("strType", SqlDbType.NVarChar, 500), new SqlMetaData("intSize", SqlDbType.BigInt),
                                                      new SqlMetaData("strUserName", SqlDbType.NVarChar, 20), new SqlMetaData("bitEnc", SqlDbType.Bit),
                                                      new SqlMetaData("imgFile", SqlDbType.Image));
            foreach (var param in FileDataList.ToList())
            {
                fileUpdate.SetSqlString(0, param.FileName);
                fileUpdate.SetDateTime(1, param.Modified);
                fileUpdate.SetSqlString(2, param.Type);
                fileUpdate.SetInt64(3, param.FileSize);
                fileUpdate.SetSqlString(4, param.UserName);
                fileUpdate.SetSqlBoolean(5, param.Enc);
                fileUpdate.SetSqlBinary(6, param.File);
                yield return fileUpdate;
            }
        }

        public string DeleteFile(string fileName)
        {
            try
            {
                // Deletes every row whose strFileName equals fileName, so duplicate names are all
                // removed; Save then persists the change.
                _dBContext.Repository<tblFile>().Delete(t => t.strFileName == fileName);
                _dBContext.Save();
                return "Done";
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
