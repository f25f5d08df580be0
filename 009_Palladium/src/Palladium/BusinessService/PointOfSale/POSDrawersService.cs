using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.Model;
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Palladium.Model.DBContext;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Shared;
using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.PointOfSale
{
    /// <summary>
    /// Holds only the connection string, a GL helper and the data context it works through; each
    /// reader maps to one stored procedure or one LINQ query, while the save, assign, unassign,
    /// cash-out and close methods chain several steps inside a ReadUncommitted TransactionScope.
    /// </summary>
    public class POSDrawersService : BaseService
    {
        /// <summary>
        /// Used only by SavePOSDrawerAssign, to look up which users may post to each of the
        /// drawer's GL accounts.
        /// </summary>
        GLEntryService _GLEntryService;
        /// <summary>
        /// Passed to every GLEntry, LinkedAccountForSetUpGLService and GLEntryService this class
        /// creates; it stays empty when the parameterless constructor is used, so those objects
        /// then receive an empty string.
        /// </summary>
        string _connectionString = string.Empty;

        /// <summary>
        /// Leaves the data context to whatever the base constructor sets up and creates the GL
        /// helper with its default constructor.
        /// </summary>
        public POSDrawersService()
            : base(false)
        {
            _GLEntryService = new GLEntryService();
        }
        /// <summary>
        /// Binds the service to an explicit connection: the same string feeds the GL helper, every
        /// journal and linked-account lookup, and the data context.
        /// </summary>
        public POSDrawersService(string connectionString)
            : base(false)
        {
            _connectionString = connectionString;
            _GLEntryService = new GLEntryService(_connectionString);
            // A context bound to the given connection is created only for a non-empty string; for
            // null or empty input the context set up by the base constructor stays in use.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        /// <summary>
        /// Get Cash Drawers Details
        /// </summary>
        /// <returns></returns>
        public IEnumerable<POSDrawersEntity> GetPOSDrawers()
        {
            try
            {
                // ProcedureName is set and CreateParameters called at the start of each call
                // because one context object and its Parameters list serve every method of the
                // instance; every procedure call below follows this order.
                _dBContext.ProcedureName = "GetPOSDrawers";
                _dBContext.CreateParameters();
                // Returns every drawer session row the procedure yields, unfiltered;
                // CashOutDrawer, CloseDrawer, UnassignDrawer and UpdatePOSDrsStatusAndTerminal
                // filter this list in memory by drawer name and status to decide whether a
                // transition is allowed.
                return _dBContext.ExecWithStoreProcedure<POSDrawersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Cash Drawers Details
        /// </summary>
        /// <returns></returns>
        public IEnumerable<POSDrawerEntity> GetAllPOSDrawerData(int pageNumber, int pageSize)
        {
            try
            {
                // PageNumber and PageSize go straight to the procedure, which does the paging;
                // GetPOSDrawerDataCount supplies the total row count a caller needs alongside
                // these pages.
                _dBContext.ProcedureName = "GetAllPOSDrawerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PageNumber", pageNumber == null ? (object)DBNull.Value : pageNumber);
                _dBContext.AddParameters("PageSize", pageSize == null ? (object)DBNull.Value : pageSize);
                return _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Cash Drawer count
        /// </summary>
        /// <returns></returns>
        public int GetPOSDrawerDataCount()
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrawerDataCount";
                _dBContext.CreateParameters();
                // FirstOrDefault yields 0 when the procedure returns no row, so an empty result
                // reads as zero drawers.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all tender types name
        /// </summary>
        public IEnumerable<string> GetAllTenderTypesName()
        {
            try
            {
                // Unlike the other procedure calls here, CreateParameters is not called and no
                // parameter array is passed; ToList runs the query before the try block is left.
                _dBContext.ProcedureName = "GetAllTenderTypesName";
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get list of departments
        /// </summary>
        /// <returns>Departments</returns>
        public List<string> GetAllDepartments()
        {
            try
            {
                // Only departments whose bitInactive flag is false are returned, each as the
                // department number, a space and the description, e.g. number 1000 with
                // description Sales gives "1000 Sales"; SavePOSDrawerData and UpdatePOSDrawerData
                // later keep the first four characters of such a string as the department code.
                return _dBContext.Repository<tblDepartment>().Table().Where(department => department.bitInactive == false).Select(department => department.intDept + " " + department.strDesc).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Get all drawer groups
        /// </summary>
        /// <returns></returns>
        public IEnumerable<POSDrawerGroupEntity> GetAllDrawerGroups(string userName)
        {
            try
            {
                // The read runs inside a default TransactionScope, and Save and Complete are
                // called before the groups are returned; if anything throws first, disposing the
                // scope without Complete rolls it back.
                using (var _transaction = new TransactionScope())
                {                    
                    _dBContext.ProcedureName = "GetAllDrawerGroups";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userName);
                    var drawerGroups = _dBContext.ExecWithStoreProcedure<POSDrawerGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _transaction.Complete();
                    return drawerGroups;
                }            
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Cop Opt row. 
        /// </summary>
        /// <returns>CopOptEntity</returns>
        public CoOptEntity GetSalesPersonDepartment()
        {
            try
            {
                // Projects only the two AR default flags of the first tblCoOpt row and returns
                // null when the table has no rows; the lambda parameter carries the entity type's
                // name but is a tblCoOpt row.
                return _dBContext.Repository<tblCoOpt>().Table().Select(CoOptEntity => new CoOptEntity { ARDefSP = CoOptEntity.bitARDefSP, ARDefDept = CoOptEntity.bitARDefDept }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets POS drawer locations
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<GetPOSDrsLocationsEntity> GetPOSDrsLocations(string userName)
        {
            try
            {
                // ToList makes the procedure run before the try block is left.
                _dBContext.ProcedureName = "GetPOSDrsLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                var pOSDrsLocations = _dBContext.ExecWithStoreProcedure<GetPOSDrsLocationsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                
                return pOSDrsLocations;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get POSDr details by name
        /// </summary>
        /// <param name="drName"> POS Drawer name</param>
        public POSDrawerEntity GetPOSDrByDrName(string drName)
        {
            try
            {
                // Returns the first matching drawer definition, or null when the name is unknown;
                // UnassignDrawer, SavePOSDrawerAssign and CloseDrawer run the same procedure
                // inline inside their transactions instead of calling this method.
                _dBContext.ProcedureName = "GetPOSDrByDrName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DrName", drName);
                return _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Center Details
        /// </summary>
        /// <param name="centerId">Center Id</param>
        public CustomerCenterEntity GetProfitCentersByCenterId(Guid centerId)
        {
            try
            {
                // Looks up one profit center by its Guid; null when none matches.
                _dBContext.ProcedureName = "GetProfitCentersByCenterId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CenterID", centerId);
                return _dBContext.ExecWithStoreProcedure<CustomerCenterEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves POS drawer data
        /// </summary>
        /// <param name="pOSDrHelper"></param>
        /// <returns></returns>
        public string SavePOSDrawerData(POSDrawerEntity pOSDrHelper)
        {
            // Everything below runs in a required TransactionScope at ReadUncommitted isolation;
            // the catch rethrows, so any failure leaves the scope without Complete and its
            // disposal rolls back the drawer row and the tender-type rows together.
            using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    // AddUpdatePOSDr writes the drawer definition; the three GL account fields are
                    // passed as given, while each optional field below becomes DBNull when empty
                    // so the procedure receives NULL rather than an empty string.
                    _dBContext.ProcedureName = "AddUpdatePOSDr";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerName", pOSDrHelper.DrawerName);
                    _dBContext.AddParameters("OverShort", pOSDrHelper.OverShort);
                    _dBContext.AddParameters("PettyCash", pOSDrHelper.PettyCash);

                    // Dept is stored only when departments are enabled and a department was
                    // chosen; otherwise NULL is sent even if a department string is present.
                    if (!pOSDrHelper.PL_DepartmentsEnabled || string.IsNullOrEmpty(pOSDrHelper.Department))
                    {
                        _dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        // Keeps the first four characters of the department text, e.g. "1000
                        // Sales" becomes "1000"; a non-empty string shorter than four characters
                        // makes Substring throw ArgumentOutOfRangeException, which rolls the
                        // transaction back.
                        _dBContext.AddParameters("Dept", pOSDrHelper.Department.Substring(0, 4));
                    }

                    if (!pOSDrHelper.CenterID.HasValue)
                    {
                        _dBContext.AddParameters("CenterID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("CenterID", pOSDrHelper.CenterID);
                    }
                    _dBContext.AddParameters("AccReceipt", pOSDrHelper.AccReceipt);

                    if (string.IsNullOrEmpty(pOSDrHelper.CustName))
                    {
                        _dBContext.AddParameters("CustName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("CustName", pOSDrHelper.CustName);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.LocName))
                    {
                        _dBContext.AddParameters("LocName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("LocName", pOSDrHelper.LocName);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.PEDID))
                    {
                        _dBContext.AddParameters("PEDID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("PEDID", pOSDrHelper.PEDID);
                    }

                    if (!pOSDrHelper.OfflineTerminalId.HasValue)
                    {
                        _dBContext.AddParameters("OfflineTerminalId", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("OfflineTerminalId", pOSDrHelper.OfflineTerminalId);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.DrawerGroup))
                    {
                        _dBContext.AddParameters("DrawerGroupName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("DrawerGroupName", pOSDrHelper.DrawerGroup);
                    }

                    // The drawer row is written first; the tender-type rows follow in the same
                    // scope.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    #region Related to tender types insert
                    // Tender types are written only when the provider is SQL Server, since they
                    // travel as a table-valued parameter of type POSDrTenderTypesTableType with
                    // SqlDbType.Structured; for any other provider the drawer is saved without its
                    // tender-type rows.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter tableValueParameter = new SqlParameter();
                        tableValueParameter.ParameterName = "@tblData";
                        tableValueParameter.SqlDbType = SqlDbType.Structured;
                        // An empty list sends null instead of an empty record sequence, since
                        // ADO.NET rejects an IEnumerable<SqlDataRecord> that yields no rows; the
                        // list itself must be non-null because Count is read directly.
                        tableValueParameter.Value = pOSDrHelper.pOSDrTenderTypesEntityList.Count > 0 ? CreatePOSDrTenderTypesInsertDataRecords(pOSDrHelper.pOSDrTenderTypesEntityList) : null;
                        tableValueParameter.TypeName = "POSDrTenderTypesTableType";

                        // The command text names the procedure and binds @tblData; Save runs
                        // before Complete so pending context changes are flushed inside the
                        // transaction.
                        _dBContext.ExecuteWithStoreProcedure("InsertPOSDrTenderTypes @tblData", tableValueParameter);
                        _dBContext.Save();
                    }
                    #endregion

                    _transaction.Complete();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                // "done" is returned only after Complete; on any failure the caller gets the
                // exception instead.
                return "done";
            }
        }

        /// <summary>
        /// Get PED Id by Tender Type
        /// </summary>
        /// <param name="tenderType"></param>
        /// <returns></returns>
        public string GetPEDIdByTenderType(string tenderType)
        {
            try
            {
                // Returns the PED id for the named tender type, or null when no row comes back.
                _dBContext.ProcedureName = "GetPEDIdByTenderType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TenderType", tenderType);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Get POSDrTenderType details by POSDr name
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public IEnumerable<POSDrTenderTypesEntity> GetPOSDrTenderTypesByDrawerName(string drawerName)
        {
            try
            {
                // Returns the drawer's tender-type rows, materialized with ToList inside the try
                // block.
                _dBContext.ProcedureName = "GetPOSDrTenderTypesByDrawerName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DrawerName", drawerName);
                return _dBContext.ExecWithStoreProcedure<POSDrTenderTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        /// <summary>
        /// Updates POS drawer data
        /// </summary>
        /// <param name="pOSDrHelper"></param>
        /// <returns></returns>
        public string UpdatePOSDrawerData(POSDrawerEntity pOSDrHelper)
        {
            // Same sequence as SavePOSDrawerData but through UpdatePOSDrawerData and
            // UpdatePOSDrTenderTypes; the shared ReadUncommitted scope rolls back the drawer
            // fields and the tender-type rows together if either step fails.
            using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
            {
                try
                {
                    _dBContext.ProcedureName = "UpdatePOSDrawerData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerName", pOSDrHelper.DrawerName);
                    _dBContext.AddParameters("OverShort", pOSDrHelper.OverShort);
                    _dBContext.AddParameters("PettyCash", pOSDrHelper.PettyCash);

                    if (!pOSDrHelper.PL_DepartmentsEnabled || string.IsNullOrEmpty(pOSDrHelper.Department))
                    {
                        _dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        // Same four-character cut of the department text as in SavePOSDrawerData,
                        // with the same exception for shorter strings.
                        _dBContext.AddParameters("Dept", pOSDrHelper.Department.Substring(0, 4));
                    }

                    if (!pOSDrHelper.CenterID.HasValue && Convert.ToString(pOSDrHelper.CenterID) != "00000000-0000-0000-0000-000000000000")
                    {
                        _dBContext.AddParameters("CenterID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("CenterID", pOSDrHelper.CenterID);
                    }
                    _dBContext.AddParameters("AccReceipt", pOSDrHelper.AccReceipt);

                    if (string.IsNullOrEmpty(pOSDrHelper.CustName))
                    {
                        _dBContext.AddParameters("CustName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("CustName", pOSDrHelper.CustName);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.LocName))
                    {
                        _dBContext.AddParameters("LocName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("LocName", pOSDrHelper.LocName);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.PEDID))
                    {
                        _dBContext.AddParameters("PEDID", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("PEDID", pOSDrHelper.PEDID);
                    }

                    if (!pOSDrHelper.OfflineTerminalId.HasValue)
                    {
                        _dBContext.AddParameters("OfflineTerminalId", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("OfflineTerminalId", pOSDrHelper.OfflineTerminalId);
                    }

                    if (string.IsNullOrEmpty(pOSDrHelper.DrawerGroup))
                    {
                        _dBContext.AddParameters("DrawerGroupName", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("DrawerGroupName", pOSDrHelper.DrawerGroup);
                    }

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    #region Related to tender types update
                    // Tender types are again written only for SQL Server, through the same table
                    // type and the same null rule for an empty list.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        SqlParameter tableValueParameter = new SqlParameter();
                        tableValueParameter.ParameterName = "@tblData";
                        tableValueParameter.SqlDbType = SqlDbType.Structured;
                        tableValueParameter.Value = pOSDrHelper.pOSDrTenderTypesEntityList.Count > 0 ? CreatePOSDrTenderTypesUpdateDataRecords(pOSDrHelper.pOSDrTenderTypesEntityList) : null;
                        tableValueParameter.TypeName = "POSDrTenderTypesTableType";

                        // Besides the table-valued rows, the procedure receives @OldDrawerName as
                        // NVarChar, filled with the entity's DrawerName, the same value passed to
                        // UpdatePOSDrawerData above.
                        _dBContext.ExecuteWithStoreProcedure("UpdatePOSDrTenderTypes @tblData,@OldDrawerName", tableValueParameter, new SqlParameter("OldDrawerName", SqlDbType.NVarChar) { Value = pOSDrHelper.DrawerName });
                        _dBContext.Save();
                    }
                    #endregion

                    _transaction.Complete();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return "done";
            }
        }

        //For tender types insert
        internal static IEnumerable<SqlDataRecord> CreatePOSDrTenderTypesInsertDataRecords(IEnumerable<POSDrTenderTypesEntity> posDrTenderTypesEntityList)
        {
            // Builds one SqlDataRecord with the three columns of POSDrTenderTypesTableType in
            // order: drawer name (NVarChar 500), tender type name (NVarChar 500) and used flag
            // (Bit); this order must match the table type.
            SqlDataRecord fileRow = new SqlDataRecord(
                     new SqlMetaData("strDrawerName", SqlDbType.NVarChar, 500),
                     new SqlMetaData("strTenderTypeName", SqlDbType.NVarChar, 500),
                     new SqlMetaData("bitUsed", SqlDbType.Bit));

            // The same record object is overwritten and yielded for each entity, which works
            // because ADO.NET reads each yielded row before asking for the next; buffering the
            // sequence, e.g. with ToList, would give N references all holding the last entity's
            // values.
            foreach (POSDrTenderTypesEntity currenttblData in posDrTenderTypesEntityList)
            {
                fileRow.SetSqlString(0, currenttblData.DrawerName);
                fileRow.SetSqlString(1, currenttblData.TenderTypeName);
                fileRow.SetSqlBoolean(2, currenttblData.IsUsed);
                yield return fileRow;
            }
        }

        //For tender types update
        internal static IEnumerable<SqlDataRecord> CreatePOSDrTenderTypesUpdateDataRecords(IEnumerable<POSDrTenderTypesEntity> posDrTenderTypesEntityList)
        {
            // Builds the same three-column record as CreatePOSDrTenderTypesInsertDataRecords for
            // UpdatePOSDrawerData; the same rule about the reused record applies.
            SqlDataRecord fileRow = new SqlDataRecord(
                     new SqlMetaData("strDrawerName", SqlDbType.NVarChar, 500),
                     new SqlMetaData("strTenderTypeName", SqlDbType.NVarChar, 500),
                     new SqlMetaData("bitUsed", SqlDbType.Bit));

            foreach (POSDrTenderTypesEntity currenttblData in posDrTenderTypesEntityList)
            {
                fileRow.SetSqlString(0, currenttblData.DrawerName);
                fileRow.SetSqlString(1, currenttblData.TenderTypeName);
                fileRow.SetSqlBoolean(2, currenttblData.IsUsed);
                yield return fileRow;
            }
        }
        /// <summary>
        /// Deletes POS drawer
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public string DeletePOSDrawer(string drawerName)
        {
            try
            {
                // Deletes the drawer definition by name with no TransactionScope and no status
                // check, then returns "Done".
                _dBContext.ProcedureName = "DeletePOSDrawer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DrawerName", drawerName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// To Unassign drawers
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public string UnassignDrawer(string drawerName, string userName)
        {
            try
            {
                // Cancels an assignment: reads the drawer's GL accounts, finds its Assigned
                // session, posts a journal mirroring the opening float, then deletes the session's
                // split-payment rows and the session itself, all inside one ReadUncommitted scope.
                using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    string AccReceipt = string.Empty;
                    string PettyCash = string.Empty;
                    int dept = 0;
                    // The drawer definition supplies the petty cash account and department; a
                    // missing drawer throws before any write.
                    _dBContext.ProcedureName = "GetPOSDrByDrName";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrName", drawerName);
                    POSDrawerEntity drawerDetails = _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    if (drawerDetails != null)
                    {
                        PettyCash = drawerDetails.PettyCash;
                        // Dept is nullable; no department maps to 0, which is what AddEntry
                        // receives below.
                        dept = drawerDetails.Dept.HasValue ? Convert.ToInt32(drawerDetails.Dept) : 0;
                    }
                    else
                    {
                        throw new Exception("POS Drawer not found.");
                    }

                    // A null or empty caller name falls back to the current system user, who is
                    // recorded on the journal.
                    if (string.IsNullOrEmpty(userName))
                        userName = SystemVariables.UserName;

                    string CashTender = string.Empty;
                    decimal OpenVal = 0;
                    Guid SessionId = new Guid();

                    // Only a session of this drawer in Assigned status is used; if none exists,
                    // OpenVal stays 0, CashTender stays empty and SessionId keeps its initial
                    // value, and the journal and delete steps below still run with those values.
                    POSDrawersEntity sqPOSDrawersEntity = new ObservableCollection<POSDrawersEntity>(this.GetPOSDrawers()).Where(x => x.DrawerName == drawerName && x.Status == (int)mEntEnums.PL_POSDrawerStatus.Assigned).FirstOrDefault();
                    if (sqPOSDrawersEntity != null)
                    {
                        OpenVal = sqPOSDrawersEntity.OpenVal;
                        SessionId = sqPOSDrawersEntity.SessionID;
                        CashTender = sqPOSDrawersEntity.CashTender;
                    }

                    // The receipt account here is the GL number of the session's cash tender type,
                    // looked up by name, not the drawer's own AccReceipt field.
                    _dBContext.ProcedureName = "GetGLNumberFromTenderTypes";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", CashTender);
                    AccReceipt = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    // The journal is dated with the session date, in home currency at rate 1,
                    // tagged with Source "Cancel Assignment" and the drawer name as comment.
                    GLEntry glEntry = new GLEntry(mSysVariables.dteSessionDate, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, 1, false, userName, _connectionString)
                    {
                        CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                        BankReconType = GLEntry.BankReconTransModuleTypes.General,
                        CustVendGenInvID = "0",
                        EntryType = GLEntry.JournalEntryType.aecjet_General,
                        PayType = GLEntry.JournalEntryPayType.Unclassifed,
                        Comment = drawerName,
                        Source = "Cancel Assignment"
                    };
                    // Two entries of equal amount OpenVal: petty cash with flag false and the cash
                    // tender account with flag true; SavePOSDrawerAssign posts the same pair with
                    // the flags swapped, so an assignment of 200 followed by its cancellation
                    // posts 200 each way on both accounts.
                    glEntry.AddEntry(PettyCash, OpenVal, false, drawerName, dept);
                    glEntry.AddEntry(AccReceipt, OpenVal, true, drawerName, dept);
                    // Supplies the linked currency-exchange and current-earnings accounts for the
                    // commit, resolved for the session date.
                    LinkedAccountForSetUpGLService _SetUpGLService = new LinkedAccountForSetUpGLService(mSysVariables.dteSessionDate, _connectionString);
                    GLEntryHelperEntity GlEntryRequiredData = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = _SetUpGLService.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = _SetUpGLService.CurrentEarnings,
                    };
                    glEntry.uCommit(GlEntryRequiredData);

                    // The session's split-payment rows are deleted before the session row itself.
                    _dBContext.ProcedureName = "DeletePOSDrsSplitPmtBySessionID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SessionID", SessionId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // Removes the drawer session; Complete below finishes the journal and both
                    // deletes as one unit.
                    _dBContext.ProcedureName = "DeletePOSDrawerBySessionID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SessionID", SessionId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    _transaction.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Cashout the drawer
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public string CashOutDrawer(string drawerName)
        {
            try
            {
                // Cash-out applies only to an Active session of this drawer; otherwise
                // InvalidUserOperationException is thrown and nothing is written.
                using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    string SessionId = string.Empty;
                    string CashTender = string.Empty;
                    POSDrawersEntity sqPOSDrawersEntity = new ObservableCollection<POSDrawersEntity>(this.GetPOSDrawers()).Where(x => x.DrawerName == drawerName && x.Status == (int)mEntEnums.PL_POSDrawerStatus.Active).FirstOrDefault();
                    if (sqPOSDrawersEntity == null)
                    {
                        throw new InvalidUserOperationException("No Cash Drawers were found.");
                    }
                    // Sets the status to CashOut, the state CloseDrawer requires; the update is
                    // keyed by drawer name, not session id.
                    _dBContext.ProcedureName = "UpdatePOSDrsStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Status", (int)mEntEnums.PL_POSDrawerStatus.CashOut);
                    _dBContext.AddParameters("DrName", drawerName);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _transaction.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets POS drawers assign user.
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public IEnumerable<string> GetPOSAssignUsers(string drawerName)
        {
            try
            {
                // Returns the procedure's result as is, without ToList, unlike several other
                // readers here.
                _dBContext.ProcedureName = "GetPOSAssignUsers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DrName", drawerName);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets POS drawer assignment allocation.
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public IEnumerable<TenderTypesEntity> GetPOSDrsAssignAllocation(string drawerName)
        {
            try
            {
                // The drawer name goes in as SQDrawerName and the rows are mapped to
                // TenderTypesEntity.
                _dBContext.ProcedureName = "GetPOSDrsAssignAllocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDrawerName", drawerName);
                return _dBContext.ExecWithStoreProcedure<TenderTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets terminal ids.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TerminalSetupEntity> GetTerminalIds()
        {
            try
            {
                // GetTerminalIds, GetPOSDrTerminalIds and GetPOSDrsTerminalIds each call a
                // different procedure and all map the rows to TerminalSetupEntity.
                _dBContext.ProcedureName = "GetTerminalIds";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TerminalSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets POS drawer terminal ids.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TerminalSetupEntity> GetPOSDrTerminalIds()
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrTerminalIds";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TerminalSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets POS drawer profile items.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ProfileEntity> GetPOSDrsProfileItems()
        {
            try
            {
                // Reads rows from GetPOSDrsProfileMenuItems mapped to ProfileEntity;
                // SavePOSDrawerAssign stores a chosen ProfileMenuId on the session.
                _dBContext.ProcedureName = "GetPOSDrsProfileMenuItems";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ProfileEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// save POS drawer assignment data.
        /// </summary>
        /// <param name="pOSDrawerAssignHelper"></param>
        /// <returns></returns>
        public string SavePOSDrawerAssign(POSDrawerAssignHelper pOSDrawerAssignHelper)
        {
            try
            {
                // Assigns a drawer: checks GL account security for the assigned user, posts the
                // opening-float journal, then inserts the Assigned session row, all in one
                // ReadUncommitted scope completed only at the end.
                using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    string AccReceipt = string.Empty;
                    string PettyCash = string.Empty;
                    int dept = 0;

                    // The drawer definition must exist; its PettyCash, AccReceipt and OverShort
                    // account numbers feed the security check and the journal.
                    _dBContext.ProcedureName = "GetPOSDrByDrName";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrName", pOSDrawerAssignHelper.DrawerName);
                    POSDrawerEntity drawerDetails = _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    if (drawerDetails != null)
                    {
                        PettyCash = drawerDetails.PettyCash;
                        dept = drawerDetails.Dept.HasValue ? Convert.ToInt32(drawerDetails.Dept) : 0;
                    }
                    else
                    {
                        throw new Exception("POS Drawer not found.");
                    }

                    // GetAccountSec returns, per account, a list of users; an empty list is
                    // treated as no restriction on that account.
                    var account = _GLEntryService.GetAccountSec(drawerDetails.PettyCash);
                    var account1 = _GLEntryService.GetAccountSec(drawerDetails.AccReceipt);
                    var account2 = _GLEntryService.GetAccountSec(drawerDetails.OverShort);

                    // The check runs only if at least one of the three accounts has a user list;
                    // each restricted account lacking the assigned user is appended to accNo, so
                    // all offending accounts are reported at once, e.g. petty cash 1010 and
                    // over/short 1090 both restricted to other users give " 1010, 1090,".
                    if ((account.Count() > 0) || (account1.Count() > 0) || (account2.Count() > 0))
                    {
                        string accNo = string.Empty;
                        bool hasRigths = true;

                        if (account.Count() > 0)
                        {
                            if (!account.Any(a => a.UserName == pOSDrawerAssignHelper.AssignedUser))
                            {
                                hasRigths = false;
                                accNo = accNo + " " + drawerDetails.PettyCash + ",";
                            }
                        }

                        if (account1.Count() > 0)
                        {
                            if (!account1.Any(a => a.UserName == pOSDrawerAssignHelper.AssignedUser))
                            {
                                hasRigths = false;
                                accNo = accNo + " " + drawerDetails.AccReceipt + ",";
                            }
                        }

                        if (account2.Count() > 0)
                        {
                            if (!account2.Any(a => a.UserName == pOSDrawerAssignHelper.AssignedUser))
                            {
                                hasRigths = false;
                                accNo = accNo + " " + drawerDetails.OverShort + ",";
                            }
                        }

                        // The message comes from ExceptionMessage.GLSecurityEnforcedAcc filled
                        // with the collected account list; it is thrown before any GL or session
                        // write.
                        if (!hasRigths)
                        {
                            throw new UserPrivilegeException(string.Format(ExceptionMessage.GLSecurityEnforcedAcc, Convert.ToString(accNo)));
                        }
                    }

                    // Opening cash and cash tender come from the request, since the session row
                    // that would hold them is only created at the end of this method.
                    string CashTender = pOSDrawerAssignHelper.CashTender;
                    decimal OpenVal = pOSDrawerAssignHelper.OpenCash;

                    // As in UnassignDrawer, the receipt account is the GL number of the chosen
                    // cash tender type.
                    _dBContext.ProcedureName = "GetGLNumberFromTenderTypes";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", CashTender);
                    AccReceipt = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    // Journal by the creating user on the session date, home currency at rate 1,
                    // Source "Drawer Assignment"; unlike the unassignment journal it also sets
                    // BankReconTransType to Misc.
                    GLEntry glEntry = new GLEntry(mSysVariables.dteSessionDate, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, 1, false, pOSDrawerAssignHelper.CreateUser, _connectionString)
                    {
                        CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                        BankReconType = GLEntry.BankReconTransModuleTypes.General,
                        BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                        CustVendGenInvID = "0",
                        EntryType = GLEntry.JournalEntryType.aecjet_General,
                        PayType = GLEntry.JournalEntryPayType.Unclassifed,
                        Comment = pOSDrawerAssignHelper.DrawerName,
                        Source = "Drawer Assignment"
                    };
                    // Petty cash gets flag true and the cash tender account flag false for the
                    // same OpenVal, e.g. an opening float of 150 posts 150 on each side;
                    // UnassignDrawer posts the mirror pair.
                    glEntry.AddEntry(PettyCash, OpenVal, true, pOSDrawerAssignHelper.DrawerName, dept);
                    glEntry.AddEntry(AccReceipt, OpenVal, false, pOSDrawerAssignHelper.DrawerName, dept);

                    LinkedAccountForSetUpGLService _SetUpGLService = new LinkedAccountForSetUpGLService(mSysVariables.dteSessionDate, _connectionString);
                    GLEntryHelperEntity GlEntryRequiredData = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = _SetUpGLService.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = _SetUpGLService.CurrentEarnings,
                    };
                    glEntry.uCommit(GlEntryRequiredData);

                    // The session row is written last with status Assigned; OpenVal, CashBal and
                    // CurrentVal all start at the opening cash, so a float of 150 gives 150 in all
                    // three.
                    _dBContext.ProcedureName = "AddPOSDrs";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrawerName", pOSDrawerAssignHelper.DrawerName);
                    _dBContext.AddParameters("SessionId", pOSDrawerAssignHelper.DrawerSessionId);
                    _dBContext.AddParameters("Status", (int)mEntEnums.PL_POSDrawerStatus.Assigned);
                    _dBContext.AddParameters("AssignedUser", pOSDrawerAssignHelper.AssignedUser);
                    _dBContext.AddParameters("SessionDate", pOSDrawerAssignHelper.SessionDate);
                    _dBContext.AddParameters("CreateUser", pOSDrawerAssignHelper.CreateUser);
                    _dBContext.AddParameters("OpenVal", pOSDrawerAssignHelper.OpenCash);
                    _dBContext.AddParameters("CashBal", pOSDrawerAssignHelper.OpenCash);
                    _dBContext.AddParameters("CurrentVal", pOSDrawerAssignHelper.OpenCash);
                    // Optional ids become DBNull when absent; the cast to object gives both
                    // branches of each conditional one type.
                    _dBContext.AddParameters("OfflineTerminalId",
                        pOSDrawerAssignHelper.OfflineTerminalId.HasValue ? pOSDrawerAssignHelper.OfflineTerminalId : (object)DBNull.Value);

                    _dBContext.AddParameters("ProfileMenuId",
                        pOSDrawerAssignHelper.ProfileMenuId.HasValue ? pOSDrawerAssignHelper.ProfileMenuId : (object)DBNull.Value);

                    _dBContext.AddParameters("ShortcutbarId",
                        pOSDrawerAssignHelper.ShortcutbarId.HasValue ? pOSDrawerAssignHelper.ShortcutbarId : (object)DBNull.Value);

                    _dBContext.AddParameters("CashTender", pOSDrawerAssignHelper.CashTender);
                    _dBContext.AddParameters("AllowChangeUsers", pOSDrawerAssignHelper.IsAllowChangeUsers);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());


                    _transaction.Complete();
                }
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets drawer account description. 
        /// </summary>
        /// <param name="accountNumber">Account Number.</param>
        /// <returns>Account Description.</returns>
        public string GetAccountDesc(string accountNumber)
        {
            try
            {
                // Returns the description of the GL account whose number matches, or null when
                // none does.
                return (_dBContext.Repository<tblAccount>().Table().Where(n => n.intGLNumber == accountNumber).Select(d => d.strDesc)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets drawer statistics.
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public POSDrawersEntity GetPOSDrawersForStats(string drawerName)
        {
            // Unlike most readers here there is no try block, so procedure errors reach the caller
            // directly; returns the first row or null.
            _dBContext.ProcedureName = "GetPOSDrawersForStats";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQDrName", drawerName);
            return _dBContext.ExecWithStoreProcedure<POSDrawersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// Gets POS Drawer split payment data
        /// </summary>
        /// <param name="drawerName"></param>
        /// <returns></returns>
        public IEnumerable<POSDrsSplitPmtEntity> GetPOSDrsSplitPmtData(string drawerName)
        {
            try
            {
                // Split-payment rows for the drawer, materialized with ToList; CloseDrawer
                // receives rows of this same type in TenderTypesEntities.
                _dBContext.ProcedureName = "GetPOSDrsSplitPmtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DrawerName", drawerName);
                return _dBContext.ExecWithStoreProcedure<POSDrsSplitPmtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
               
        /// <summary>
        /// Gets the deposit slips.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DepositSlipsDEntity> GetAllDepositSlipsD()
        {
            try
            {
                // Builds a query of deposit-slip denominations ordered by value; Select and
                // OrderBy are deferred, so the query runs only when the caller enumerates it,
                // after this try block has exited.
                return _dBContext.Repository<tblDepositSlipsD>().Table().Select(deposit => new DepositSlipsDEntity
                {
                    Demon = deposit.decDemon,
                    DenomName = deposit.txtDenomName,
                    ID = deposit.lngID

                }).OrderBy(j => j.Demon);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Closes Drawer.
        /// </summary>
        /// <param name="pOSCloseDrawerHelperEntity"></param>
        /// <returns></returns>
        public string CloseDrawer(POSCloseDrawerHelperEntity pOSCloseDrawerHelperEntity)
        {
            try
            {
                // Closes a cashed-out session: computes the actual closing value and over/short
                // total, updates the session, stores per-tender totals and cash denominations,
                // then posts variance and petty-cash journal entries, all in one ReadUncommitted
                // scope.
                using (var _transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    string SessionId = string.Empty;
                    string CashTender = string.Empty;
                    // Only a session in CashOut status qualifies, so CashOutDrawer must have run
                    // first; this session's id and cash tender drive every write below.
                    POSDrawersEntity sqPOSDrawersEntity = new ObservableCollection<POSDrawersEntity>(this.GetPOSDrawers()).Where(x => x.DrawerName == pOSCloseDrawerHelperEntity.DrawerName && x.Status == (int)mEntEnums.PL_POSDrawerStatus.CashOut).FirstOrDefault();
                    if (sqPOSDrawersEntity == null)
                    {
                        throw new InvalidUserOperationException("No Cash Drawers were found.");
                    }

                    SessionId = Convert.ToString(sqPOSDrawersEntity.SessionID);
                    CashTender = sqPOSDrawersEntity.CashTender;

                    // A missing closing user falls back to the current system user, written back
                    // onto the entity so the journal below uses the same name.
                    if (string.IsNullOrEmpty(pOSCloseDrawerHelperEntity.ClosedUser))
                    {
                        pOSCloseDrawerHelperEntity.ClosedUser = SystemVariables.UserName;
                    }


                    // ActCloseVal starts at the opening balance; Cash Drops amounts are
                    // subtracted, every other tender's actual is added and its variance summed
                    // into OvSht. Example: opening 100, Cash Drops 40, cash actual 250 with
                    // variance -2, a foreign tender actual 10 at 1.25 with variance 0 give 100 -
                    // 40 + 250 + 12.50 = 322.50 and OvSht -2.
                    decimal ActCloseVal = pOSCloseDrawerHelperEntity.OpenBal;
                    decimal OvSht = 0;
                    foreach (POSDrsSplitPmtEntity item in pOSCloseDrawerHelperEntity.TenderTypesEntities)
                    {
                        // string.Compare here is case-sensitive, so a name written with different
                        // casing falls into the other branch and is added instead of subtracted.
                        if (string.Compare(item.strPaymentTypeName, "Cash Drops") == 0)
                        {
                            // Foreign amounts are converted at the entry's exchange rate and
                            // rounded with Math.Round's default banker's rounding, so 10.125
                            // becomes 10.12 and 10.135 becomes 10.14.
                            ActCloseVal -= item.bitIsForeign ? Math.Round(item.Actual * item.decExchange, 2) : item.Actual;
                        }
                        else
                        {
                            ActCloseVal += item.bitIsForeign ? Math.Round(item.Actual * item.decExchange, 2) : item.Actual;
                            OvSht += item.bitIsForeign ? Math.Round(item.Variance * item.decExchange, 2) : item.Variance;
                        }
                    }

                    // Marks the session Closed with the computed totals and the reason notes,
                    // keyed by session id.
                    _dBContext.ProcedureName = "UpdatePOSDrsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Status", mEntEnums.PL_POSDrawerStatus.Closed);
                    _dBContext.AddParameters("ClosedUser", pOSCloseDrawerHelperEntity.ClosedUser);
                    _dBContext.AddParameters("OvSht", OvSht);
                    _dBContext.AddParameters("ActCloseVal", ActCloseVal);
                    _dBContext.AddParameters("OvShtReason", pOSCloseDrawerHelperEntity.ReasonNotesText);
                    _dBContext.AddParameters("SessionID", SessionId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // The loop stops before the last entry, which is never inserted on its own;
                    // its DrawerAmount, Actual and Variance are added to every cash entry instead,
                    // e.g. cash 200/198/-2 plus a last entry 50/50/0 inserts one cash row of
                    // 250/248/-2. One entry inserts no rows; an empty list skips the loop.
                    for (int index = 0; index < pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1; index++)
                    {
                        _dBContext.ProcedureName = "InsertPOSDrsCLSP";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SessionID", SessionId);
                        // Non-cash tenders are stored with their own values only.
                        if (!pOSCloseDrawerHelperEntity.TenderTypesEntities[index].IsCash)
                        {
                            _dBContext.AddParameters("PaymentTypeName", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].strPaymentTypeName);
                            _dBContext.AddParameters("Value", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].DrawerAmount);
                            _dBContext.AddParameters("Actual", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Actual);
                            _dBContext.AddParameters("Variance", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance);
                        }
                        else
                        {
                            _dBContext.AddParameters("PaymentTypeName", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].strPaymentTypeName);
                            _dBContext.AddParameters("Value", (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].DrawerAmount) +
                                (pOSCloseDrawerHelperEntity.TenderTypesEntities[pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1].DrawerAmount));
                            _dBContext.AddParameters("Actual", (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Actual) +
                                (pOSCloseDrawerHelperEntity.TenderTypesEntities[pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1].Actual));
                            _dBContext.AddParameters("Variance", (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance) +
                                (pOSCloseDrawerHelperEntity.TenderTypesEntities[pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1].Variance));
                        }

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Denominations are written only when a cash tender type was selected with a
                    // non-empty name, and only for entries whose payment type name equals it; each
                    // matching entry writes one row per slip in CashTabData, so a name appearing
                    // twice stores the slips twice.
                    foreach (POSDrsSplitPmtEntity item in pOSCloseDrawerHelperEntity.TenderTypesEntities)
                    {
                        if (pOSCloseDrawerHelperEntity.SelectedCashTenderType != null && !string.IsNullOrEmpty(pOSCloseDrawerHelperEntity.SelectedCashTenderType.strPaymentTypeName))
                        {
                            if (item.strPaymentTypeName == pOSCloseDrawerHelperEntity.SelectedCashTenderType.strPaymentTypeName)
                            {
                                foreach (DepositSlipsDEntity slip in pOSCloseDrawerHelperEntity.CashTabData)
                                {
                                    _dBContext.ProcedureName = "InserttblPOSDrsCA";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("SessionID", SessionId);
                                    _dBContext.AddParameters("Count", slip.Count);
                                    _dBContext.AddParameters("DenomName", slip.DenomName);
                                    _dBContext.AddParameters("Denom", slip.Demon);
                                    // Amount is in home currency: a foreign slip of 20 at exchange
                                    // 1.3 stores Amount 26.00 and AmountF 20; for home-currency
                                    // tenders both hold the slip amount.
                                    _dBContext.AddParameters("Amount", item.bitIsForeign ? Math.Round((slip.Amount * item.decExchange), 2) : slip.Amount);
                                    // Currency is the entry's own code when foreign, otherwise the
                                    // home currency code.
                                    _dBContext.AddParameters("Currency", item.bitIsForeign ? item.strCurrency : SystemVariables.PL_HomeCurrencyCode);
                                    _dBContext.AddParameters("IsForeign", item.bitIsForeign);
                                    _dBContext.AddParameters("Exchange", item.decExchange);
                                    _dBContext.AddParameters("AmountF", slip.Amount);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                            }
                        }
                    }
                    string OvSAccNo = string.Empty;
                    string PettyCashAccNo = string.Empty;
                    int dept = 0;

                    string CashAccNo = string.Empty;
                    // CashAccNo is the GL number of the session's cash tender, the other side of
                    // the petty-cash entries below.
                    _dBContext.ProcedureName = "GetGLNumberFromTenderTypes";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Name", CashTender);
                    CashAccNo = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    // The drawer definition supplies the over/short and petty cash account
                    // numbers; a missing drawer throws and rolls back everything written above.
                    _dBContext.ProcedureName = "GetPOSDrByDrName";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DrName", pOSCloseDrawerHelperEntity.DrawerName);
                    POSDrawerEntity drawerDetails = _dBContext.ExecWithStoreProcedure<POSDrawerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();

                    if (drawerDetails != null)
                    {
                        OvSAccNo = drawerDetails.OverShort;
                        PettyCashAccNo = drawerDetails.PettyCash;
                        dept = drawerDetails.Dept.HasValue ? Convert.ToInt32(drawerDetails.Dept) : 0;
                    }
                    else
                    {
                        throw new Exception("POS Drawer is missing.");
                    }

                    // Journal by the closing user on the session date, home currency at rate 1,
                    // Source "Drawer Close"; entries are added below and committed at the end.
                    GLEntry glEntry = new GLEntry(mSysVariables.dteSessionDate, Palladium.Common.Shared.SystemVariables.PL_HomeCurrencyCode, 1, false, pOSCloseDrawerHelperEntity.ClosedUser, _connectionString);
                    glEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    glEntry.CustVendGenInvID = "0";
                    glEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    glEntry.Comment = pOSCloseDrawerHelperEntity.DrawerName;
                    glEntry.Source = "Drawer Close";

                    // Posts one pair per tender entry except the last, whose variance is folded
                    // into cash entries as in the InsertPOSDrsCLSP loop; each tender's account
                    // comes from GetGLNumberFromTenderTypes by payment type name.
                    for (int index = 0; index < pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1; index++)
                    {
                        _dBContext.ProcedureName = "GetGLNumberFromTenderTypes";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("Name", pOSCloseDrawerHelperEntity.TenderTypesEntities[index].strPaymentTypeName);
                        string TenderAccNo = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                        _dBContext.Save();
                        bool CheckItemForeign = pOSCloseDrawerHelperEntity.TenderTypesEntities[index].bitIsForeign;
                        if (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].IsCash)
                        {
                            // Cash variance combines this entry's variance with the last entry's;
                            // a foreign amount is converted at this entry's exchange rate.
                            decimal CashVariance = pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance + pOSCloseDrawerHelperEntity.TenderTypesEntities[pOSCloseDrawerHelperEntity.TenderTypesEntities.Count - 1].Variance;
                            // A surplus posts the tender account with flag false and over/short
                            // with flag true; a shortage posts the negated amount with the flags
                            // swapped, so amounts stay positive, e.g. variance -2 posts 2 to the
                            // tender account with true and 2 to over/short with false. Zero
                            // variance posts nothing.
                            if (CashVariance > 0)
                            {
                                glEntry.AddEntry(TenderAccNo, CheckItemForeign ? Math.Round((CashVariance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange), 2) : CashVariance, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(OvSAccNo, CheckItemForeign ? Math.Round((CashVariance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange), 2) : CashVariance, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                            else if (CashVariance < 0)
                            {
                                glEntry.AddEntry(TenderAccNo, (CheckItemForeign ? Math.Round((CashVariance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange), 2) : CashVariance) * -1, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(OvSAccNo, (CheckItemForeign ? Math.Round((CashVariance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange), 2) : CashVariance) * -1, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                        }
                        else
                        {
                            // Non-cash tenders use only their own variance, with the same sign
                            // rule and flag choice as the cash branch.
                            if (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance > 0)
                            {
                                glEntry.AddEntry(TenderAccNo, CheckItemForeign ? Math.Round(pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange, 2) : pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(OvSAccNo, CheckItemForeign ? Math.Round(pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange, 2) : pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                            else if (pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance < 0)
                            {
                                glEntry.AddEntry(TenderAccNo, (CheckItemForeign ? Math.Round(pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange, 2) : pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance) * -1, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(OvSAccNo, (CheckItemForeign ? Math.Round(pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance * pOSCloseDrawerHelperEntity.TenderTypesEntities[index].decExchange, 2) : pOSCloseDrawerHelperEntity.TenderTypesEntities[index].Variance) * -1, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                        }
                    }

                    // A positive petty cash amount posts petty cash with flag false and the cash
                    // account with flag true, capped at the counted cash: with petty cash 50,
                    // counted cash 30 posts 30 and counted cash 80 posts 50. Nothing is posted
                    // when the counted cash is zero.
                    if (pOSCloseDrawerHelperEntity.PettyCash > 0)
                    {
                        // The counted amount is read from the first entry whose payment type name
                        // equals the session's cash tender.
                        if (pOSCloseDrawerHelperEntity.TenderTypesEntities.Where(x => x.strPaymentTypeName == CashTender).FirstOrDefault().Actual != 0)
                        {
                            if (pOSCloseDrawerHelperEntity.TenderTypesEntities.Where(x => x.strPaymentTypeName == CashTender).FirstOrDefault().Actual < pOSCloseDrawerHelperEntity.PettyCash)
                            {
                                glEntry.AddEntry(PettyCashAccNo, pOSCloseDrawerHelperEntity.TenderTypesEntities.Where(x => x.strPaymentTypeName == CashTender).FirstOrDefault().Actual, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(CashAccNo, pOSCloseDrawerHelperEntity.TenderTypesEntities.Where(x => x.strPaymentTypeName == CashTender).FirstOrDefault().Actual, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                            else
                            {
                                glEntry.AddEntry(PettyCashAccNo, pOSCloseDrawerHelperEntity.PettyCash, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                                glEntry.AddEntry(CashAccNo, pOSCloseDrawerHelperEntity.PettyCash, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                            }
                        }

                    }
                    else if (pOSCloseDrawerHelperEntity.PettyCash < 0)
                    {
                        // A negative petty cash amount is negated and posted with the flags
                        // reversed, so -25 posts 25 to petty cash with true and 25 to the cash
                        // account with false.
                        glEntry.AddEntry(PettyCashAccNo, pOSCloseDrawerHelperEntity.PettyCash * -1, true, pOSCloseDrawerHelperEntity.DrawerName, dept);
                        glEntry.AddEntry(CashAccNo, pOSCloseDrawerHelperEntity.PettyCash * -1, false, pOSCloseDrawerHelperEntity.DrawerName, dept);
                    }
                    // Here the linked accounts are resolved for the start of the current year and
                    // loaded explicitly with GetAllAccounts, unlike the session-date lookup used
                    // when assigning and unassigning.
                    LinkedAccountForSetUpGLService _SetUpGLService = new LinkedAccountForSetUpGLService(mSysVariables.dteCurrentYearBegan, _connectionString);

                    // The journal is committed only when GetAllAccounts returns true; otherwise no
                    // entries are posted, while the session update and detail rows above are still
                    // completed with the scope.
                    if (_SetUpGLService.GetAllAccounts())
                    {
                        GLEntryHelperEntity GlEntryRequiredData = new GLEntryHelperEntity
                        {
                            LinkedAcctTrans_CurrentEarnings = _SetUpGLService.CurrentEarnings,
                            LinkedAcctCY_CurrentEarnings = _SetUpGLService.CurrentEarnings
                        };
                        // The currency-exchange account is set only when one exists, and current
                        // earnings fills both the transaction and the current-year slot.
                        if (_SetUpGLService.CurrencyExchange != null) GlEntryRequiredData.LinkedAcctTrans_CurrencyExchange = _SetUpGLService.CurrencyExchange;
                        glEntry.uCommit(GlEntryRequiredData);
                    }
                    _transaction.Complete();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save the offline drawer data
        /// </summary>
        /// <param name="drawerHelper"></param>
        /// <param name="drawerActionType"></param>
        /// <returns></returns>
        public string SaveOfflineDrawerData(string drawerHelper, int drawerActionType)
        {
            // Stores the drawer payload string as given together with its action type through
            // InsertOfflineDrawersData, with no try block or transaction.
            _dBContext.ProcedureName = "InsertOfflineDrawersData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DrawerData", drawerHelper);
            _dBContext.AddParameters("DrawerActionType ", drawerActionType);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// Gets offline drawers data.
        /// </summary>
        /// <returns></returns>
        public List<OfflineDrawersDTEntity> GetOfflineDrawersData()
        {
            try
            {
                // Returns the offline drawer rows, materialized with ToList.
                _dBContext.ProcedureName = "GetOfflineDrawersDT";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<OfflineDrawersDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Updates offline drawers data status.
        /// </summary>
        /// <param name="status"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public string UpdateOfflineDrawersDTSyncStatus(int status, int id, string errorMessage)
        {
            try
            {
                // Sets the sync status of the offline drawer row with the given Id.
                _dBContext.ProcedureName = "UpdateOfflineDrawersDTSyncStatus";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Status", status);
                _dBContext.AddParameters("Id", id);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the sync error for offline POS Drawer data
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="syncError"></param>
        /// <param name="syncErrorCode"></param>
        /// <param name="syncDrawerName"></param>
        /// <param name="syncErrorType"></param>
        /// <param name="requiredAdminAction"></param>
        /// <param name="displayErrorMessage"></param>
        /// <returns></returns>
        public string UpdateOfflineDrawersDTSyncError(int Id, string syncError, int syncErrorCode, string syncDrawerName, int syncErrorType, bool requiredAdminAction, string displayErrorMessage)
        {
            // Records the sync error details for one offline drawer row by Id, including whether
            // an administrator must act and the message to display; no try block wraps it.
            _dBContext.ProcedureName = "UpdateOfflineDrawersDTSyncError";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("Id", Id);
            _dBContext.AddParameters("SyncError", syncError);
            _dBContext.AddParameters("SyncErrorCode", syncErrorCode);
            _dBContext.AddParameters("SyncDrawerName", syncDrawerName);
            _dBContext.AddParameters("SyncErrorType", syncErrorType);
            _dBContext.AddParameters("RequiredAdminAction", requiredAdminAction);
            _dBContext.AddParameters("DisplayErrorMessage", displayErrorMessage);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            return "Done";
        }

        /// <summary>
        /// Updates POS drawer status.
        /// </summary>
        /// <param name="pOSDrsStatusHelperEnity"></param>
        /// <returns></returns>
        public string UpdatePOSDrsStatusAndTerminal(POSDrsStatusHelperEnity pOSDrsStatusHelperEnity)
        {
            try
            {
                string SessionId = string.Empty;
                string CashTender = string.Empty;

                // The session must match drawer name, parsed session id and an expected current
                // status: moving to CashOut requires Active, any other target requires Assigned,
                // e.g. setting Active on an Assigned session passes while setting CashOut on it
                // throws InvalidUserOperationException. A session id that is not a valid Guid
                // string makes Guid.Parse throw FormatException.
                if (new ObservableCollection<POSDrawersEntity>(this.GetPOSDrawers()).Where(x => x.DrawerName == pOSDrsStatusHelperEnity.DrawerName &&
                    x.SessionID == Guid.Parse(pOSDrsStatusHelperEnity.POSDrawerSessionID) &&
                    x.Status == (pOSDrsStatusHelperEnity.POSDrawerStatus == (int)mEntEnums.PL_POSDrawerStatus.CashOut ? (int)mEntEnums.PL_POSDrawerStatus.Active
                    : (int)mEntEnums.PL_POSDrawerStatus.Assigned)).FirstOrDefault() == null)
                {
                    throw new InvalidUserOperationException("No Cash Drawers were found.");
                }
                _dBContext.ProcedureName = "UpdatePOSDrsStatusAndTerminal";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Status", pOSDrsStatusHelperEnity.POSDrawerStatus);
                _dBContext.AddParameters("Terminal", pOSDrsStatusHelperEnity.Terminal);
                // The session id is passed with an explicit Guid DbType, and no TransactionScope
                // wraps this single update.
                _dBContext.AddParameters("SessionID", Guid.Parse(pOSDrsStatusHelperEnity.POSDrawerSessionID), System.Data.DbType.Guid);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets POS Drawer terminal ids.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TerminalSetupEntity> GetPOSDrsTerminalIds()
        {
            try
            {
                _dBContext.ProcedureName = "GetPOSDrsTerminalIds";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TerminalSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Tender Types
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TenderTypesEntity> GetTenderTypes()
        {
            try
            {
                // Projects tender types to name, EFT flag and PED id list; the query is deferred
                // and runs only when the caller enumerates it, outside this try block.
                return _dBContext.Repository<tblTenderType>().Table()
                    .Select(tender => new TenderTypesEntity
                    {
                        Name = tender.strName,
                        IsEFTIntegration = tender.bitEFTIntegration,
                        PEDIdList = tender.strPEDId,
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get POSDrs cash drop for tender type
        /// </summary>
        /// <returns></returns>
        public decimal GetCashDropForTenderType(string cashTenderName, string drawerName)
        {
            try
            {
                // Returns the cash-drop amount for the tender and drawer, or 0 when the procedure
                // returns no row.
                _dBContext.ProcedureName = "GetCashDropForTenderType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CashTenderName", cashTenderName);
                _dBContext.AddParameters("DrawerName", drawerName);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
