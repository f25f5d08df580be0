/*
 * Wraps drawer-group data access for the point-of-sale area. Most public methods set a stored
 * procedure name and parameters on the inherited _dBContext, run the procedure and return its rows
 * or the string "Done". Most calls run inside a TransactionScope that is completed just before
 * returning, so an exception leaves the scope uncompleted and disposal rolls the work back.
 * GetUserList instead queries the tblUser repository directly. InsertToDrawerGroupSec sends many
 * group/user pairs in one call as a table-valued parameter, whose rows come from the static record
 * generator below it.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// Methods share the _dBContext from BaseService and set its procedure name and parameters
    /// again on each call.
    /// </summary>
    public class POSDrawerGroupsService : BaseService
    {
        public POSDrawerGroupsService() : base(false)
        {

        }

        /// <summary>
        /// Runs GetAllDrawerGroups filtered by the given user name; Save and Complete both run
        /// before the result is handed back.
        /// </summary>
        public IEnumerable<POSDrawerGroupEntity> GetAllDrawerGroups(string userName)
        {
            try
            {
                // A default TransactionScope joins an ambient transaction if one exists or starts
                // a new one; only tx.Complete marks it to commit, so an exception before that line
                // lets disposal roll back.
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllDrawerGroups";
                    _dBContext.CreateParameters();
                    // userName is passed as given, without the DBNull substitution the delete and
                    // insert methods apply to null strings.
                    _dBContext.AddParameters("UserName", userName);
                    var result = _dBContext.ExecWithStoreProcedure<POSDrawerGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Reads every strUserName from tblUser through the repository rather than a stored
        /// procedure, and runs outside any TransactionScope; ToList materializes the names before
        /// returning.
        /// </summary>
        public IEnumerable<string> GetUserList()
        {
            try
            {
                var query = _dBContext.Repository<tblUser>().Table().Select(s => s.strUserName).ToList();
                return query;
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same pattern as GetAllDrawerGroups but with no parameters, returning the security rows
        /// that pair drawer groups with users.
        /// </summary>
        public IEnumerable<POSDrawerGroupSecEntity> GetAllDrawerGroupsSec()
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllDrawerGroupsSec";
                    _dBContext.CreateParameters();
                    var result = _dBContext.ExecWithStoreProcedure<POSDrawerGroupSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns "Done" whenever the procedure runs without throwing; a failure reaches the
        /// caller as an exception, not as a different string.
        /// </summary>
        public string DeleteDrawerGroup(string drawerGroup)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteDrawerGroup";
                    _dBContext.CreateParameters();
                    // A null group name is sent as SQL NULL; casting to object lets ?? combine a
                    // string with DBNull.Value.
                    _dBContext.AddParameters("DrawerGroup", drawerGroup ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Mirrors DeleteDrawerGroup but calls DeleteDrawerGroupSec with the same DrawerGroup
        /// parameter.
        /// </summary>
        public string DeleteDrawerGroupSec(string drawerGroup)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteDrawerGroupSec";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", drawerGroup ?? (object)DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Sends the entity's DrawerGroup, Description and Inactive values as the DrawerGroup, Desc
        /// and Inactive parameters; a null reference field is sent as DBNull.
        /// </summary>
        public string InsertDrawerGroup(POSDrawerGroupEntity pOSDrawerGroupEntity)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertDrawerGroup";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", pOSDrawerGroupEntity.DrawerGroup ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Desc", pOSDrawerGroupEntity.Description ?? (object)DBNull.Value);
                    // Casting Inactive to object before ?? lets the null check work on a
                    // value-typed property; a null nullable value boxes to null and becomes
                    // DBNull.Value, while a set value passes through unchanged.
                    _dBContext.AddParameters("Inactive", (object)pOSDrawerGroupEntity.Inactive ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Takes the same parameters as InsertDrawerGroup plus OldName, so the procedure receives
        /// both the entity's OldName and its current DrawerGroup.
        /// </summary>
        public string UpdateDrawerGroup(POSDrawerGroupEntity pOSDrawerGroupEntity)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateDrawerGroup";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", pOSDrawerGroupEntity.DrawerGroup ?? (object)DBNull.Value);
                    _dBContext.AddParameters("OldName", pOSDrawerGroupEntity.OldName ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Desc", pOSDrawerGroupEntity.Description ?? (object)DBNull.Value);
                    _dBContext.AddParameters("Inactive", (object)pOSDrawerGroupEntity.Inactive ?? DBNull.Value);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return "Done";
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Returns the first row from GetDrawerGroup, or the default value when the procedure
        /// returns no rows.
        /// </summary>
        public POSDrawerGroupEntity GetDrawerGroup(string drawerGroup)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetDrawerGroup";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", drawerGroup);
                    var result = _dBContext.ExecWithStoreProcedure<POSDrawerGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// ToList materializes the names inside the scope, before Complete runs and the scope is
        /// disposed.
        /// </summary>
        public IEnumerable<string> GetrDrawerGroupUserNoAccessList(string drawerGroup)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetrDrawerGroupUserNoAccessList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", drawerGroup ?? (object)DBNull.Value);
                    var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    tx.Complete();
                    return result;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Only a SqlServer provider runs the insert; for any other provider the scope still
        /// completes and "Done" is returned with nothing written.
        /// </summary>
        public string InsertToDrawerGroupSec(IEnumerable<POSDrawerGroupSecEntity> pOSDrawerGroupSecEntities)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        var entityToInsert = pOSDrawerGroupSecEntities.ToList();
                        // Structured marks a table-valued parameter; its rows come from
                        // CreateSqlDataRecordsDrawerGroupSec, and TypeName names the SQL table
                        // type sent with it.
                        SqlParameter param1 = new SqlParameter("@DrawerGroupSecTableType", SqlDbType.Structured);
                        param1.ParameterName = "@DrawerGroupSecTableType";
                        param1.SqlDbType = SqlDbType.Structured;
                        if (entityToInsert != null)
                        {
                            // An empty input sets the value to null rather than an empty record
                            // sequence; for example, two entries give a two-row table and zero
                            // entries give null.
                            param1.Value = pOSDrawerGroupSecEntities.ToList().Count > 0 ? CreateSqlDataRecordsDrawerGroupSec(pOSDrawerGroupSecEntities) : null;
                            param1.TypeName = "CategoryInsertTableType";
                            // The command text names InsertDrawerGroupSecData directly with its
                            // parameter, instead of going through ProcedureName and
                            // CreateParameters.
                            _dBContext.ExecuteWithStoreProcedure("InsertDrawerGroupSecData @DrawerGroupSecTableType", param1);
                            _dBContext.Save();
                        }
                    }
                    tx.Complete();
                    return "Done";
                }

            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Yields one SqlDataRecord per entity, with columns strCustCategory taken from DrawerGroup
        /// and strUserName taken from UserName, both NVarChar of length 20.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsDrawerGroupSec(IEnumerable<POSDrawerGroupSecEntity> pOSDrawerGroupSecEntities)
        {
            // A single record object is created once and refilled for every row, so the consumer
            // must read each yielded row before the iterator advances; the rows are produced
            // lazily, only when the parameter value is enumerated.
            SqlDataRecord drawerGroupSecUpdate = new SqlDataRecord(
                  new SqlMetaData("strCustCategory", SqlDbType.NVarChar, 20),                  
                  new SqlMetaData("strUserName", SqlDbType.NVarChar, 20));

            // ToList snapshots the input so each entity is visited once, in order.
            var rowElements = pOSDrawerGroupSecEntities.ToList();
            foreach (var row in rowElements)
            {
                drawerGroupSecUpdate.SetSqlString(0, row.DrawerGroup);
                drawerGroupSecUpdate.SetSqlString(1, row.UserName);
                yield return drawerGroupSecUpdate;
            }
        }

        /// <summary>
        /// Returns the drawers the GetAssignedDrawerList procedure reports for the given group,
        /// with a null group sent as DBNull.
        /// </summary>
        public IEnumerable<POSDrawerEntity> GetAssignedDrawerList(string drawerGroup)
        {
            try
            {
                using (var tx = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAssignedDrawerList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerGroup", drawerGroup ?? (object)DBNull.Value);                    
                    var result = _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tx.Complete();
                    return result;
                }

            }
            catch (Exception ex) { throw ex; }
        }


    }
}
