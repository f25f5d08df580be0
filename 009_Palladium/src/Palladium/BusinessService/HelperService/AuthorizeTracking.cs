/*
 * Writes authorization tracking entries for one document through _dBContext and chooses one of two
 * paths by provider. On SQL Server, Save packs every entity into one structured table-valued
 * parameter built by CreateSqlDataRecordsForAuthTracking and calls AuthorizeTrackingInsert once.
 * On any other provider, it calls AuthorizeTrackingInsertData once per entity with individually
 * named parameters. The record columns must match the AuthorizeTrackingTableType database type,
 * and they gain a CustomerName column when MobileDatabaseVersion is at least 1341.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.HelperService
{
    public class AuthorizeTracking: BaseService
    {
        public AuthorizeTracking() : base(false)
        {
        }
        /// <summary>
        /// A null or empty connection string leaves _dBContext as the base constructor set it. Any
        /// other string creates a new context for that connection.
        /// </summary>
        public AuthorizeTracking(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(connectionString);
            }
        }

        public string Save(string documentNumber, List<AuthorizeTrackingEntity> authTrackingEntities)
        {
            try
            {
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    // A null authTrackingEntities makes ToList throw ArgumentNullException before
                    // anything is sent.
                    var tblTypeValue = authTrackingEntities.ToList();
                    var tblValue = new SqlParameter
                    {
                        ParameterName = "@tblAuthorizeTrackingTableType",
                        SqlDbType = SqlDbType.Structured
                    };
                    if (tblTypeValue != null)
                    {
                        // An empty list sends null as the table value instead of an empty record
                        // sequence. Otherwise the records are produced lazily as the parameter is
                        // read.
                        tblValue.Value = tblTypeValue.Count() > 0 ? CreateSqlDataRecordsForAuthTracking(tblTypeValue, documentNumber, MobileDatabaseVersion) : null;
                        tblValue.TypeName = "AuthorizeTrackingTableType";


                        _dBContext.CreateParameters();
                        _dBContext.ExecuteWithStoreProcedure("AuthorizeTrackingInsert @tblAuthorizeTrackingTableType", tblValue);
                        _dBContext.Save();
                    }
                }
                else
                {
                    foreach (AuthorizeTrackingEntity aut in authTrackingEntities)
                    {
                        // Each id is the table's current maximum AuthoRizeTrackID plus one, read
                        // again for every entity. On an empty table the null Max becomes 0, so the
                        // first id is 1. This path ignores the entity's own AuthoRizeTrackID,
                        // while the SQL Server path sends it unchanged.
                        long newId = (_dBContext.Repository<AuthorizeTrackingEntity>().Table().Select(u => (long?)u.AuthoRizeTrackID).Max() ?? 0) + 1;

                        _dBContext.ProcedureName = "AuthorizeTrackingInsertData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("AuthTrackID", newId);
                        // SystemDate is the local time of the insert on both paths; no entity
                        // value is used for it.
                        _dBContext.AddParameters("SystemDate", DateTime.Now);
                        _dBContext.AddParameters("DocID", documentNumber);
                        _dBContext.AddParameters("DocType", aut.DocType);
                        _dBContext.AddParameters("IsAdjust", aut.IsAdjust);
                        _dBContext.AddParameters("AuthUserName", aut.AuthUserName);
                        _dBContext.AddParameters("UserName", aut.UserName);
                        _dBContext.AddParameters("ChangeType", aut.ChangeType);
                        _dBContext.AddParameters("AuthReasonCode", aut.ReasonCode);
                        _dBContext.AddParameters("PartNumber", aut.PartNumber);
                        _dBContext.AddParameters("OverdueValue", aut.OverdueValue);
                        _dBContext.AddParameters("TranValue", aut.TransactionValue);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }

                // The returned string is constant, so failures surface only as exceptions.
                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Yields one record per entity but reuses a single SqlDataRecord, overwriting its values
        /// at each step. Each yielded record must therefore be consumed before the next is
        /// requested. Collecting the records into a list would leave every entry holding the last
        /// entity's values.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForAuthTracking(IEnumerable<AuthorizeTrackingEntity> authorizeTrackingEntities, string documentNumber, int dbVersion = 0)
        {
            var version = dbVersion;

            // Define columns for the table type in the database.
            var coll = new SqlMetaData[] {
                new SqlMetaData("AuthTrackID", SqlDbType.BigInt),
                new SqlMetaData("SystemDate", SqlDbType.SmallDateTime),
                new SqlMetaData("DocID", SqlDbType.NVarChar, 100),
                new SqlMetaData("DocType", SqlDbType.Int),
                new SqlMetaData("IsAdjust", SqlDbType.Bit),
                new SqlMetaData("AuthUserName", SqlDbType.NVarChar, 40),
                new SqlMetaData("UserName", SqlDbType.NVarChar, 40),
                new SqlMetaData("ChangeType", SqlDbType.Int),
                new SqlMetaData("AuthReasonCode", SqlDbType.NVarChar, 40),
                new SqlMetaData("PartNumber", SqlDbType.NVarChar, 100),
                new SqlMetaData("OverdueValue", SqlDbType.Money),
                new SqlMetaData("TranValue", SqlDbType.Money),
            };

            // From version 1341 upward, the record gains a thirteenth column, CustomerName, at
            // index 12. Below that version, only the twelve base columns are sent.
            if (version >= 1341)
            {
                Array.Resize(ref coll, coll.Length + 1);
                coll[coll.Length - 1] = new SqlMetaData("CustomerName", SqlDbType.VarChar, 255);
            }

            var fileRow = new SqlDataRecord(coll);

            // Fill the record with data.
            foreach (AuthorizeTrackingEntity au in authorizeTrackingEntities.ToList())
            {
                fileRow.SetSqlInt64(0, au.AuthoRizeTrackID);
                // Each record is stamped with the current local time, stored in a SmallDateTime
                // column.
                fileRow.SetSqlDateTime(1, DateTime.Now);
                fileRow.SetSqlString(2, documentNumber);
                fileRow.SetSqlInt32(3, au.DocType);
                fileRow.SetSqlBoolean(4, au.IsAdjust);
                fileRow.SetSqlString(5, au.AuthUserName);
                fileRow.SetSqlString(6, au.UserName);
                fileRow.SetSqlInt32(7, au.ChangeType);
                fileRow.SetSqlString(8, au.ReasonCode);
                fileRow.SetSqlString(9, au.PartNumber);
                fileRow.SetSqlMoney(10, au.OverdueValue);
                fileRow.SetSqlMoney(11, au.TransactionValue);


                // This check must mirror the one that sized coll, because SetSqlString at index 12
                // needs that column to exist.
                if (version >= 1341)
                {
                    fileRow.SetSqlString(12, au.CustomerName);
                }

                yield return fileRow;
            }
        }
    }
}
