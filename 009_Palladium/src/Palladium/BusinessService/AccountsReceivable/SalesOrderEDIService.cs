/*
 * Runs the stored procedures behind sales-order EDI setups: it counts and pages setup records,
 * saves a setup with its customer GLN list and attached files, loads the customers, files and
 * orders for one EDI code, marks a file processed and updates an order. Most methods drive the
 * shared _dBContext in one order: set ProcedureName, call CreateParameters, add values, then
 * execute GetExecuteSqlCommand with Parameters. The two save methods instead build table-valued
 * parameters from two static iterators that stream SqlDataRecord rows, and run inside a
 * TransactionScope only for SQL Server. Every method rethrows any exception it catches.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    /// <summary>
    /// Represents a business service for SalesOrderEDI entities.
    /// </summary>
    public class SalesOrderEDIService : BaseService
    {
        #region Constructor

        /// <summary>
        /// Default constructor. This initializes a new instance of the SalesOrderEDIService Class.
        /// </summary>
        public SalesOrderEDIService() : base(false)
        {
        }

        #endregion

        /// <summary>
        /// Gets the count of SalesOrderEDIEntity records.
        /// </summary>
        /// <param name="isActive">current SalesOrder EDI status.</param>
        /// <returns>SalesOrder EDIEntity record count.</returns>
        public int GetSalesOrderEDI(bool isActive)
        {
            try
            {
                // Parameters accumulate on the shared context, so CreateParameters must follow the
                // procedure name and come before any AddParameters call.
                _dBContext.ProcedureName = "GetSalesOrderEDI";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsActive", isActive);

                // FirstOrDefault on an int sequence yields 0 when the procedure returns no row, so
                // an empty result reads as a count of zero.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();                
            }
            catch (Exception ex)
            {
                // Failures are passed on to the caller unchanged in type; nothing is logged or
                // swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// Gets list of SalesOrderEDI records.
        /// </summary>
        /// <param name="pageNumber">Record page number.</param>
        /// <param name="pageSize">Page size.</param>
        /// <param name="isActive">current SalesOrder EDI status.</param>
        /// <returns>List of SalesOrderEDI records.</returns>
        public IEnumerable<SalesOrderEDIEntity> GetSalesEDIData(int pageNumber, int pageSize, bool isActive)
        {
            try
            {
                // If anything throws before Complete, disposing the scope without completing rolls
                // back work enlisted in the ambient transaction.
                using (var cope = new TransactionScope())
                {
                    //Step 1)Create stored procedure name
                    _dBContext.ProcedureName = "GetSalesEDIData";

                    //Step 2)Create parameters
                    _dBContext.CreateParameters();

                    //Step 3)Add parameters
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // The procedure receives the status under the name InActive, so this name must
                    // match the procedure's parameter.
                    _dBContext.AddParameters("InActive", isActive);

                    //Step 4)Call and return value
                    var results = _dBContext.ExecWithStoreProcedure<SalesOrderEDIEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    // The result is materialised with ToList before Save and Complete, so the rows
                    // are already read when the scope ends.
                    _dBContext.Save();
                    cope.Complete();

                    return results;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves one EDI setup in a single stored procedure call, sending both oldEDI and the
        /// entity's current EDI code together with the customer and file tables. isEdit is passed
        /// through as a bit. The string "Done" is returned even when the provider check skips the
        /// save.
        /// </summary>
        public string AddEditSalesOrderEDI(SalesOrderEDIEntity NewSalesOrderEDIEntity, string oldEDI, ObservableCollection<SalesOrderEDICustomerEntity> CustomerEntities, ObservableCollection<FileEntity> fileEntities, bool isEdit = false)
        {
            try
            {
                using (var cope = new TransactionScope())
                {
                    // On any provider other than SQL Server, nothing is written, but the scope is
                    // still completed and "Done" returned.
                    if (_dBContext.ProviderType == DataProvider.SqlServer) // Important Please Note: method is applicable only for SqlServer - not Firebird.
                    {
                        // CustomerEntities must not be null, or the query throws. Only customers
                        // with a GLN are sent: of three customers where one has an empty GLN, two
                        // rows reach the table.
                        var custList = (from cust in CustomerEntities where !string.IsNullOrEmpty(cust.GLN) select cust).ToList<SalesOrderEDICustomerEntity>();
                        // A null file collection stays null, so the file table parameter below is
                        // sent as null.
                        var files = (fileEntities != null) ? (from obj in fileEntities select obj).ToList<FileEntity>() : null;

                        // Prepare parameters.
                        SqlParameter paramSalesOrderEDICustomersTable = new SqlParameter("@SalesOrderEDICustomersTable", SqlDbType.Structured);
                        // SqlClient rejects an empty SqlDataRecord enumeration for a structured
                        // parameter, so an empty list is sent as null instead; the rows are only
                        // built when the command runs.
                        paramSalesOrderEDICustomersTable.Value = (custList != null && custList.Count() > 0) ? CreateSqlDataRecordsCustomers(NewSalesOrderEDIEntity.EDI, custList): null;
                        paramSalesOrderEDICustomersTable.TypeName = "SalesOrderEDICustomersTableType";
                        SqlParameter paramSalesOrderEDITable = new SqlParameter("@SalesOrderEDITable", SqlDbType.Structured);
                        paramSalesOrderEDITable.Value = (files != null && files.Count() > 0) ? CreateSqlDataRecordsFiles(files) : null;
                        paramSalesOrderEDITable.TypeName = "SalesOrderEDITableType";

                        // The EXEC text binds arguments by position to the procedure's declared
                        // parameters, while each SqlParameter is matched to its placeholder by
                        // name. FTP address, user and password are encrypted with
                        // SystemVariables.PL_EncryptKeyOwnership before sending.
                        _dBContext.ExecuteWithStoreProcedure("SalesOrderEDISaveData @OldEDI, @NewEDI, @EDIDescription, @GLN, @EDISwitch, @FTPAddress, @FTPUser, @FTPPassword, @IsInactive, @IsEdit, @SalesOrderEDICustomersTable, @SalesOrderEDITable",
                            new SqlParameter("OldEDI", SqlDbType.NVarChar) { Value = oldEDI },
                            new SqlParameter("NewEDI", SqlDbType.NVarChar) { Value = NewSalesOrderEDIEntity.EDI },
                            new SqlParameter("EDIDescription", SqlDbType.NVarChar) { Value = NewSalesOrderEDIEntity.EDIDescription },
                            new SqlParameter("GLN", SqlDbType.NVarChar) { Value = NewSalesOrderEDIEntity.GLN },
                            new SqlParameter("EDISwitch", SqlDbType.NVarChar) { Value = NewSalesOrderEDIEntity.EDISwitch },
                            new SqlParameter("FTPAddress", SqlDbType.NVarChar) { Value = EncryptionHelper.EncryptString(NewSalesOrderEDIEntity.FTPAddress, SystemVariables.PL_EncryptKeyOwnership) },
                            new SqlParameter("FTPUser", SqlDbType.NVarChar) { Value = EncryptionHelper.EncryptString(NewSalesOrderEDIEntity.FTPUser, SystemVariables.PL_EncryptKeyOwnership) },
                            new SqlParameter("FTPPassword", SqlDbType.NVarChar) { Value = EncryptionHelper.EncryptString(NewSalesOrderEDIEntity.FTPPassword, SystemVariables.PL_EncryptKeyOwnership) },
                            new SqlParameter("IsInactive", SqlDbType.Bit) { Value = NewSalesOrderEDIEntity.IsInactive },
                            new SqlParameter("IsEdit", SqlDbType.Bit) { Value = isEdit },
                             paramSalesOrderEDICustomersTable, paramSalesOrderEDITable);

                        // ClearParameters runs after Save so the next call on the shared context
                        // starts without these parameters.
                        _dBContext.Save();
                        _dBContext.ClearParameters();
                    }
                    // Reached on every provider; only an exception before this point leaves the
                    // scope uncompleted.
                    cope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Load SalesOrderEDI From Company

        /// <summary>
        /// Returns the customers linked to the given EDI code through GetCustomersSalesOrderEDI.
        /// </summary>
        public IEnumerable<SalesOrderEDICustomerEntity> LoadCustomersSalesOrderEDI(string EDI)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomersSalesOrderEDI";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EDI", EDI);

                return _dBContext.ExecWithStoreProcedure<SalesOrderEDICustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the file records stored for the given EDI code.
        /// </summary>
        public IEnumerable<FileEntity> LoadFilesSalesOrderEDI(string EDI)
        {
            try
            {
                _dBContext.ProcedureName = "GetFilesSalesOrdersEDI";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EDI", EDI);

                return _dBContext.ExecWithStoreProcedure<FileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Replaces or adds the files for one EDI code through SaveFilesSalesOrderEDI, using the
        /// same transaction and provider rules as AddEditSalesOrderEDI.
        /// </summary>
        public string SaveFilesSalesOrderEDI(string EDI, ObservableCollection<FileEntity> FileEntities)
        {
            try
            {
                using (var cope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer) // Important Please Note: method is applicable only for SqlServer - not Firebird.
                    {
                        // FileEntities must not be null, since the query throws on a null source.
                        var files = (from obj in FileEntities select obj).ToList<FileEntity>();

                        // Prepare parameters.
                        SqlParameter paramSalesOrderEDITable = new SqlParameter("@SalesOrderEDITable", SqlDbType.Structured);
                        // An empty file list is sent as a null table, because SqlClient does not
                        // accept an empty record stream.
                        paramSalesOrderEDITable.Value = (files.Count() > 0) ? CreateSqlDataRecordsFiles(files) : null;
                        paramSalesOrderEDITable.TypeName = "SalesOrderEDITableType";

                        _dBContext.ExecuteWithStoreProcedure("SaveFilesSalesOrderEDI @ID, @SalesOrderEDITable",
                            new SqlParameter("ID", SqlDbType.NVarChar) { Value = EDI },
                            paramSalesOrderEDITable);

                        _dBContext.Save();
                        _dBContext.ClearParameters();
                    }
                    cope.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Marks one file of an EDI setup as processed, identified by EDI code and file name.
        /// </summary>
        public string SetProcessed(string EDI, string fileName)
        {
            try
            {
                _dBContext.ProcedureName = "SalesOrderEDISetProcessed";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EDI", EDI);
                _dBContext.AddParameters("FileName", fileName);

                // Unlike the save methods, this call runs without a TransactionScope and without
                // Save; it returns "Done" once the procedure returns without an error.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns the order rows the GetSalesOrdersOrderUTrans procedure yields for one EDI code.
        /// </summary>
        public IEnumerable<SalesOrderEDIOrdersEntity> GetSalesOrderEDIOrdersUTrans(string EDI)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesOrdersOrderUTrans";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EDI", EDI);

                return _dBContext.ExecWithStoreProcedure<SalesOrderEDIOrdersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads order files for one EDI code, mapped onto FileEntity.
        /// </summary>
        public IEnumerable<FileEntity> LoadOrders(string EDI)
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesOrdersEDIOrders";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EDI", EDI);

                return _dBContext.ExecWithStoreProcedure<FileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Updates one order record by its numeric ID, outside any transaction scope.
        /// </summary>
        public string UpdateSalesOrderEDIOrders(long ID)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateSalesOrderEDIOrders";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ID", ID);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion


        /// <summary>
        /// Creates a list of SqlDataRecord.
        /// </summary>
        /// <param name="EDI">EDI code.</param>
        /// <param name="customerEntities">Collection of customer entities</param>
        /// <returns>IEnumerable</returns>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsCustomers(string EDI, IEnumerable<SalesOrderEDICustomerEntity> customerEntities)
        {
            // The column order, types and lengths must match SalesOrderEDICustomersTableType,
            // since SQL Server maps table-valued rows by position.
            var metaData = new SqlMetaData[]
            {
                     new SqlMetaData("strEDI", SqlDbType.NVarChar, 50),
                     new SqlMetaData("strCustName", SqlDbType.NVarChar, 50),
                     new SqlMetaData("strGLN", SqlDbType.NVarChar, 50)
            };

            // A single record is reused for every row: each iteration overwrites its values, which
            // works because SqlClient reads each row as it is yielded. A caller must not collect
            // the records and read them later.
            var lineRow = new SqlDataRecord(metaData);

            // Each customer becomes one row that carries the same EDI code passed in, so all rows
            // belong to one setup.
            foreach (var vendLines in customerEntities.ToList<SalesOrderEDICustomerEntity>())
            {
                lineRow.SetSqlString(0, EDI);
                // The strCustName column is filled from the customer's Code property.
                lineRow.SetSqlString(1, vendLines.Code);
                lineRow.SetSqlString(2, vendLines.GLN);

                // Being an iterator, this body only runs while the command sends the parameter,
                // not when the method is called.
                yield return lineRow;
            }
        }


        /// <summary>
        /// Streams file rows for SalesOrderEDITableType, with ten columns whose order and types
        /// must match that table type. The one record is reused across rows just as in the customer
        /// helper.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsFiles(IEnumerable<FileEntity> fileEntities)
        {
            var metaData = new SqlMetaData[]
            {
                     new SqlMetaData("strEDI", SqlDbType.NVarChar, 50),
                     new SqlMetaData("strFileName", SqlDbType.NVarChar, 400),
                     new SqlMetaData("dteModified", SqlDbType.DateTime),
                     new SqlMetaData("strType", SqlDbType.NVarChar, 500),
                     new SqlMetaData("intSize", SqlDbType.BigInt),
                     new SqlMetaData("strUserName", SqlDbType.NVarChar, 20),
                     new SqlMetaData("bitEnc", SqlDbType.Bit),
                     new SqlMetaData("imgFile", SqlDbType.Image),
                     new SqlMetaData("intFileType", SqlDbType.Int),
                     new SqlMetaData("intStatus", SqlDbType.Int)
            };

            var lineRow = new SqlDataRecord(metaData);

            foreach (var vendLines in fileEntities.ToList<FileEntity>())
            {
                // Column 0, strEDI, takes each file's VendName value.
                lineRow.SetSqlString(0, vendLines.VendName);
                lineRow.SetSqlString(1, vendLines.FileName);
                lineRow.SetSqlDateTime(2, vendLines.Modified);
                lineRow.SetSqlString(3, vendLines.Type);
                lineRow.SetInt64(4, vendLines.Size);
                lineRow.SetSqlString(5, vendLines.UserName);
                lineRow.SetBoolean(6, vendLines.Enc);
                // The file content goes into an Image column, so its bytes are sent as a binary
                // large object.
                lineRow.SetSqlBinary(7, vendLines.File);
                lineRow.SetInt32(8, vendLines.FileType);
                lineRow.SetInt32(9, vendLines.Status);

                yield return lineRow;
            }
        }
    }
}
