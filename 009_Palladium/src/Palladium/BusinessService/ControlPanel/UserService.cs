/*
 * Serves the control-panel user screens. It reads users, their access rights, GL account security,
 * login history and session data, and it writes user records with several hundred permission flags
 * and document-number defaults. Most methods drive the shared _dBContext field in a fixed order:
 * set ProcedureName, call CreateParameters, add named parameters, then execute the command from
 * GetExecuteSqlCommand with Parameters.ToArray(). Other methods call ADONetOperations directly
 * with a connection string, or run LINQ over _dBContext.Repository<T>().Table(). The procedure
 * name and parameter list live on that one context, so one instance should not run overlapping
 * calls. Multi-step writes run inside a TransactionScope, and the try/catch blocks rethrow the
 * caught exception, except in LockoutUser.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.Model;
using Palladium.Entities;
using System.Data.SqlClient;
using System.Data;
using Palladium.Model.DBContext;
using Palladium.Common.Helpers;
using Microsoft.SqlServer.Server;
using System.Web.Configuration;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// _dBContext and manageConnectionString are not declared in this class and come from
    /// BaseService. Nearly every method here reads or mutates _dBContext. A method that sets
    /// ProcedureName and parameters leaves them on the context for whatever call comes next, which
    /// is why SaveUsersDoc clears them before building its own list.
    /// </summary>
    public class UserService:BaseService
    {
        #region PUBLIC METHODS.

        /// <summary>
        /// isFromAdoNet is handed to BaseService unchanged. A non-empty connectionString replaces
        /// _dBContext with a new DbContext bound to that string, so the same service can work
        /// against a database other than the default. With the default empty string, or with null,
        /// the context prepared by BaseService is kept. Methods that pass
        /// _dBContext.ConnectionString to ADONetOperations follow this choice as well.
        /// </summary>
        public UserService(string connectionString = "", bool isFromAdoNet = false)
             : base(isFromAdoNet)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }

        /// <summary>
        /// Gets all users
        /// </summary>
        /// <returns>List of Users</returns>
        public IEnumerable<UserEntity> GetAllUsersList()
        {
            try
            {
                // Reads the UsersList procedure through plain ADO.NET on the connection from
                // manageConnectionString rather than through _dBContext, so the shared procedure
                // name and parameter list are left untouched. No parameters are sent. The
                // DataTable that comes back is mapped into UserEntity objects by ConvertToList.
                return ADONetOperations.ConvertToList<UserEntity>(ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(), "UsersList"));
            }
            catch (Exception ex)
            {
                // The catch rethrows the same exception object, so callers still see the original
                // exception type, for example a SqlException from the database. The same
                // catch-and-rethrow shape repeats in most methods below.
                throw ex;
            }
        }

        /// <summary>
        /// Gets user list. Can be filtered by searchText provided
        /// </summary>
        /// <param name="searchText"></param>
        /// <returns></returns>
        public IEnumerable<UserEntity> GetUsersListData(int pageNumber, int pageSize, string searchText, bool isLockedUser)
        {
            try
            {
                // The read runs in a TransactionScope. The mapped rows are materialised with
                // ToList before scope.Complete and the end of the using block, so the caller
                // receives a finished list rather than a query still bound to the scope. If
                // anything throws before Complete, disposing the scope rolls back whatever
                // enlisted in it.
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUsersListData";
                    _dBContext.CreateParameters();
                    // PageNumber and PageSize are sent as given, and the GetUsersListData
                    // procedure decides which rows make up a page. Pair this list with
                    // GetUsersListDataCount, called with the same search text and flag, to size
                    // the pager. For example, 45 matching users with PageSize 20 give 3 pages, and
                    // the last page holds 5 rows.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    // A null searchText is sent as DBNull, so the procedure receives SQL NULL. An
                    // empty string is not converted and reaches the procedure as an empty string.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    _dBContext.AddParameters("isLockedUser", isLockedUser);
                    // GetExecuteSqlCommand is requested only after every parameter has been added,
                    // and the same parameter list is handed over as an array.
                    // ExecWithStoreProcedure maps each result row to a UserEntity.
                    var data = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return data;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the count of all the users 
        /// </summary>
        /// <returns></returns>
        public int GetUsersListDataCount(string SearchText, bool isActiveUser)
        {
            try
            {
                // This is the total-count counterpart of GetUsersListData. It sends the same
                // Search and isLockedUser inputs but no page parameters, so the single number
                // returned is the size of the whole filtered set the pages are cut from. Unlike
                // the list method, it runs without a TransactionScope.
                _dBContext.ProcedureName = "GetUsersListDataCount";
                _dBContext.CreateParameters();

                // A null SearchText becomes DBNull here too, matching GetUsersListData, so both
                // procedures see the same filter value.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("isLockedUser", isActiveUser);
                // The result set is read as int values and the first one is returned. If the
                // procedure returns no rows, FirstOrDefault yields 0, so the caller cannot tell an
                // empty result from a count of zero.
                var data = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();             
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get user data from ADO
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public UserEntity GetUserDataByUserNameADO(string userName)
        {
            try
            {
                var parameters = new List<SqlParameter>();
                // The parameter is built without an explicit SqlDbType, so ADO.NET infers the SQL
                // type from the .NET value. A null userName leaves Value null rather than
                // DBNull.Value.
                parameters.Add(new SqlParameter { ParameterName = "UserName", Value = userName});

                // Uses the same UserDataByUserName procedure as GetUserDataByUserName below. This
                // path goes through ADONetOperations and the manageConnectionString connection
                // instead of _dBContext, so it does not disturb the shared context state.
                var res = ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(), "UserDataByUserName", parameters);
                // Only the first row is mapped. With no rows the method returns null, so callers
                // must check for null before using the entity. Any further rows the procedure
                // returns are ignored.
                return res.Rows.Count > 0 ? ADONetOperations.ConvertToEntity<UserEntity>(res.Rows[0]) : null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
      /// <summary>
      /// Gets user data by user name
      /// </summary>
      /// <param name="userName"></param>
      /// <returns></returns>
        public UserEntity GetUserDataByUserName(string userName)
        {
            try
            {
                // Performs the same lookup as GetUserDataByUserNameADO through the shared
                // _dBContext. The first mapped row is returned, or null when the procedure returns
                // nothing.
                _dBContext.ProcedureName = "UserDataByUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets assigned user for offline pos terminal
        /// </summary>
        /// <param name="offlineTerminalId"></param>
        /// <returns></returns>
        public UserEntity GetOfflineTerminalAssignedUser(int offlineTerminalId)
        {
            try
            {
                // Looks up the user tied to the given offline terminal id. FirstOrDefault gives
                // null when no row comes back, so a terminal with no assigned user and an unknown
                // id both produce null.
                _dBContext.ProcedureName = "GetOfflineTerminalAssignedUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("OfflineTerminalId", offlineTerminalId);
                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets default location list for user if set by admin or Inventory user
        /// </summary>
        /// <returns>List Of locations</returns>
        public IEnumerable<DefaultLocationEntity> GetDefaultLocationList(string username)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // The scope, Save and Complete sequence wraps a read-only call here, following
                    // the same pattern as the other procedure reads in this class.
                    _dBContext.ProcedureName = "GetDefaultLocationsForUser";
                    _dBContext.CreateParameters();
                    // The procedure parameter here is strUserName, not UserName as in the user
                    // lookups. The name passed to AddParameters must match the procedure's own
                    // parameter name.
                    _dBContext.AddParameters("strUserName", username);
                    var resultset = _dBContext.ExecWithStoreProcedure<DefaultLocationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    // The result is returned as ExecWithStoreProcedure produced it, without a
                    // ToList inside the scope. GetUsersListData is the method in this class that
                    // materialises its rows before completing the scope.
                    return resultset;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// GL security accounts list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SegmentAccountEntity> GetGLSecurityAccountsList()
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // This overload takes only the procedure name. It neither sets ProcedureName
                    // nor calls CreateParameters, and it passes no parameter array.
                    var resultSet = _dBContext.ExecWithStoreProcedure<SegmentAccountEntity>("GLSecurityAccountsList");
                    _dBContext.Save();
                    scope.Complete();
                    return resultSet;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets user statastics data
        /// </summary>
        /// <param name="start">Start Date of Statastics</param>
        /// <param name="end">End date of statastics</param>
        /// <param name="username">Username of user</param>
        /// <returns>User Statastics data for user</returns>
        public IEnumerable<UserStatasticsEntity> GetUserStatastics(DateTime start, DateTime end, string username)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetStatastics";
                    _dBContext.CreateParameters();
                    // SQStart and SQEnd bound the period and SQUser selects the user. The DateTime
                    // values go through without adjustment, so whether the end date counts as
                    // inclusive is decided inside the GetStatastics procedure.
                    _dBContext.AddParameters("SQStart", start);
                    _dBContext.AddParameters("SQEnd", end);
                    _dBContext.AddParameters("SQUser", username);
                    var resultSet = _dBContext.ExecWithStoreProcedure<UserStatasticsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return resultSet;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get all the sales persons list
        /// </summary>
        /// <returns>List of sales persons. List of string (sales person name)</returns>
        public IEnumerable<string> GetSalesPersonsList()
        {
            try
            {
                // Builds a query over tblSalesPerson that keeps rows that are neither inactive nor
                // workshop technicians, orders them by strSalesName and projects only the names.
                // Execution is deferred. Nothing is read until the caller enumerates the result,
                // which happens after this method and its try block have returned. Enumerating the
                // result twice evaluates the query twice.
                return _dBContext.Repository<tblSalesPerson>().Table().Where(a => a.bitInactive == false && a.bitIsWorkshopTechnician == false).OrderBy(a => a.strSalesName).Select(a => a.strSalesName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the GL numbers that the user has access to. The GL Security did not need to be TRUE in order for the user to have access.
        /// </summary>
        /// <param name="username">User name to test for access</param>
        /// <returns>List of GL Numbers</returns>
        public IEnumerable<string> GetSecuredAccountsGLNumber(string username)
        {
            try
            {
                // Yields the GL number of every tblAccountsSec row whose strUserName equals the
                // given name, with no ordering. SaveAccountsSec writes these rows and
                // DeleteAccountsSec removes them. A user with no rows gets an empty sequence. Like
                // the other repository queries, the read is deferred until the caller enumerates.
                return _dBContext.Repository<tblAccountsSec>().Table().Where(a => a.strUserName == username).Select(a => a.intGLNumber);
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Get all the departments that are ACTIVE
        /// </summary>
        /// <returns>Collection of Departments</returns>
        public IEnumerable<DepartmentsEntity> GetAllActiveDepartments()
        {
            try
            {
                // Keeps departments whose bitInactive is false and maps number, description and
                // flag into DepartmentsEntity. Because of the filter, every returned entity has
                // Inactive set to false. The query is deferred and has no ordering.
                return _dBContext.Repository<tblDepartment>().Table().Where(a => a.bitInactive == false).Select(department => new DepartmentsEntity
                {
                    Dept = department.intDept,
                    Desc = department.strDesc,
                    Inactive = department.bitInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Gets normal login history for user
        /// </summary>
        /// <param name="username"></param>
        /// <returns>Login history for user</returns>
        public IEnumerable<DBHistEntity> GetUserLoginHistory(string username)
        {
            try
            {
                // Sorts the whole login history newest first by dteLocal, keeps the rows of the
                // given user, then takes 100. The result is therefore at most the 100 most recent
                // entries by local time. For example, a user with 250 entries gets the newest 100,
                // and the oldest 150 are left out. The order is preserved in the result.
                return _dBContext.Repository<tblDBHist>().Table().OrderByDescending(x => x.dteLocal).Where(a => a.strUserName == username).Take(100).Select(dbHist => new DBHistEntity
                {
                    Local = dbHist.dteLocal,
                    Server = dbHist.dteServer,
                    Session = dbHist.dteSession,
                    UserName = dbHist.strUserName,
                    MachineName = dbHist.strMachineName,
                    ProdID = dbHist.strProdID
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets all the GL segment codes that are setup for the selected segment
        /// </summary>
        /// <param name="segmentID"></param>
        /// <returns>List of segment codes</returns>
        public IEnumerable<GLSegmentSetupEntity> GetSegmentCodes(int segmentID)
        {
            try
            {
                // Filters tblGLSegmentSetup by intSegmentId and maps each row. bitIsPrimary is
                // cast to bool for IsPrimary. No ordering is applied, so codes come back in
                // whatever order the data source returns them.
                return _dBContext.Repository<tblGLSegmentSetup>().Table().Where(a => a.intSegmentId == segmentID).Select(segmentCode => new GLSegmentSetupEntity
                {
                    SegmentSetupId = segmentCode.intSegmentSetupId,
                    SegmentId = segmentCode.intSegmentId,
                    Code = segmentCode.strCode,
                    Description = segmentCode.strDescription,
                    IsPrimary = (bool)segmentCode.bitIsPrimary,
                    AccType = segmentCode.intAccType,
                    AccClass = segmentCode.intAccClass,
                    GroupCode = segmentCode.intGroupCode
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the GL segment format setup list
        /// </summary>
        /// <returns>GL segment format setup data</returns>
        public IEnumerable<GLSegmentFormatSetupEntity> GetSegmentsList()
        {
            try
            {
                // Produces one GLSegmentFormatSetupEntity per tblGLSegmentFormatSetup row, copying
                // name, format and length for each of the ten segment slots plus IsUsed. No filter
                // is applied, so rows with IsUsed false are returned too, and callers decide from
                // the copied fields which slots to show.
                return _dBContext.Repository<tblGLSegmentFormatSetup>().Table().Select(segment => new GLSegmentFormatSetupEntity
                {
                    GLAccountSegment = segment.strGLAccountSegment,
                    Seg1Name = segment.strSeg1Name,
                    Seg1Format = segment.intSeg1Format,
                    Seg1Length = segment.intSeg1Length,
                    Seg2Name = segment.strSeg2Name,
                    Seg2Format = segment.intSeg2Format,
                    Seg2Length = segment.intSeg2Length,
                    Seg3Name = segment.strSeg3Name,
                    Seg3Format = segment.intSeg3Format,
                    Seg3Length = segment.intSeg3Length,
                    Seg4Name = segment.strSeg4Name,
                    Seg4Format = segment.intSeg4Format,
                    Seg4Length = segment.intSeg4Length,
                    Seg5Name = segment.strSeg5Name,
                    Seg5Format = segment.intSeg5Format,
                    Seg5Length = segment.intSeg5Length,
                    Seg6Name = segment.strSeg6Name,
                    Seg6Format = segment.intSeg6Format,
                    Seg6Length = segment.intSeg6Length,
                    Seg7Name = segment.strSeg7Name,
                    Seg7Format = segment.intSeg7Format,
                    Seg7Length = segment.intSeg7Length,
                    Seg8Name = segment.strSeg8Name,
                    Seg8Format = segment.intSeg8Format,
                    Seg8Length = segment.intSeg8Length,
                    Seg9Name = segment.strSeg9Name,
                    Seg9Format = segment.intSeg9Format,
                    Seg9Length = segment.intSeg9Length,
                    Seg10Name = segment.strSeg10Name,
                    Seg10Format = segment.intSeg10Format,
                    Seg10Length = segment.intSeg10Length,
                    IsUsed = segment.bitIsUsed
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get BI tree view data per user
        /// </summary>
        /// <param name="username">Username who owns the BI tree</param>
        /// <returns>BI treeview data list per user</returns>
        public IEnumerable<TreeViewEntity> GetBITreeView(string username)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Reads the BI tree of one user from the GetBITreeView procedure, keyed by
                    // strUserName. SaveBIAccessRights accepts TreeViewEntity objects of the same
                    // type and writes back their Title, Id, ParentId, Level and IsChecked.
                    _dBContext.ProcedureName = "GetBITreeView";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strUserName", username);
                    var resultSet = _dBContext.ExecWithStoreProcedure<TreeViewEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return resultSet;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets entire access rights master data
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TreeViewEntity> GetTreeViewDisplayData()
        {
            try
            {
                // Maps every tblAccessRightsMaster row, unfiltered and unsorted, into a
                // TreeViewEntity. Id and ParentId carry the node links needed to rebuild the tree,
                // and Level, Group, TabName and DisplayOrder are copied for the caller to arrange
                // it. IsChecked is not assigned by this projection.
                return _dBContext.Repository<tblAccessRightsMaster>().Table().Select(accessRight => new TreeViewEntity
                    {
                        Id = accessRight.strNodeId,
                        ParentId = accessRight.strNodeParentId,
                        Title = accessRight.strLabel,
                        Description = accessRight.strDescription,
                        Level = accessRight.intLevel,
                        Group = accessRight.strGroup,
                        TabName = accessRight.strTabName,
                        DisplayOrder = accessRight.intDisplayOrder
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #region Crud Page Operations

        /// <summary>
        /// Delete user from user table. 
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public bool DeleteUser(string username)
        {
            try
            {
                // Refuses the delete while any tblPOSDr1 row assigned to the user has an intStatus
                // other than 3. This check runs before any change, so nothing is removed when it
                // throws. The InvalidUserOperationException passes through the catch below
                // unchanged, so callers can catch that type and show its message.
                if (_dBContext.Repository<tblPOSDr1>().Table().Where(a => a.intStatus != 3 && a.strAssignedUser == username).Count() > 0)
                {
                    throw new InvalidUserOperationException("Cannot remove user while user is assigned to a POS drawer. Please cashup the drawer and then try again.");
                }

                // Counts admins and non-admins other than the user being removed. The delete is
                // refused only when no admin would remain while other users would. With A as admin
                // and B not: deleting A gives 0 and 1 and throws; deleting B gives 1 and 0 and
                // proceeds. When A is the only user, the counts are 0 and 0 and the delete
                // proceeds.
                int countAdminUsers = _dBContext.Repository<tblUser>().Table().Where(a => a.blnIsAdmin == true && a.strUserName != username).Count();
                int countNormalUsers = _dBContext.Repository<tblUser>().Table().Where(a => a.blnIsAdmin == false && a.strUserName != username).Count();
                if (countAdminUsers == 0 && countNormalUsers > 0)
                {
                    throw new InvalidUserOperationException("Cannot remove all admin users from the company database when other users exist.");
                }

                // Deletes by key through the repository and saves at once. The checks above and
                // this delete are not wrapped in a TransactionScope. The method returns true on
                // success; every failure arrives as an exception, so false is never returned.
                _dBContext.Repository<tblUser>().Delete(username);
                _dBContext.Save();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a user. It sends every field of userEntity to the SaveUserDetails procedure in
        /// one call, then writes the user's document-number defaults through SaveUsersDoc, all
        /// inside one TransactionScope. Each AddParameters name has to match a parameter of the
        /// procedure. A new permission flag therefore needs an entry in the procedure, in
        /// UserEntity, in this list and in EditUserDetails, which sends the same list. Returns
        /// "Done" on success.
        /// </summary>
        public string SaveUserDetails(UserEntity userEntity)
        {
            try
            {
                // This scope is the ambient transaction for the procedure call and for
                // SaveUsersDoc. SaveUsersDoc opens its own TransactionScope with default options,
                // so it joins this one, and its Complete alone does not commit. If anything throws
                // before Complete below, disposing this scope rolls back the work that enlisted.
                using (var scope = new TransactionScope())
                {


                    _dBContext.ProcedureName = "SaveUserDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userEntity.UserName);
                    _dBContext.AddParameters("Name", userEntity.Name);
                    // CellNumber and Email are sent as an empty string when null or empty, so the
                    // procedure never receives NULL for these two fields. EditUserDetails passes
                    // them without this substitution.
                    _dBContext.AddParameters("CellNumber", string.IsNullOrEmpty(userEntity.CellNumber) ? "" : userEntity.CellNumber);
                    _dBContext.AddParameters("Email", string.IsNullOrEmpty(userEntity.Email) ? "" : userEntity.Email);
                    // Password is passed exactly as held in userEntity. This method does not
                    // transform it, so the procedure receives whatever form the caller placed in
                    // the entity.
                    _dBContext.AddParameters("Password", userEntity.Password);
                    _dBContext.AddParameters("IsAdmin", userEntity.IsAdmin);
                    _dBContext.AddParameters("IsLockedOut", userEntity.IsLockedOut);
                    _dBContext.AddParameters("MustChange", userEntity.MustChange);
                    _dBContext.AddParameters("Company", userEntity.Company);
                    _dBContext.AddParameters("CoFileHandle", userEntity.CoFileHandle);
                    _dBContext.AddParameters("GL", userEntity.GL);
                    _dBContext.AddParameters("Payables", userEntity.Payables);
                    _dBContext.AddParameters("PayPayments", userEntity.PayPayments);
                    _dBContext.AddParameters("Receivables", userEntity.Receivables);
                    _dBContext.AddParameters("RecReceipts", userEntity.RecReceipts);
                    _dBContext.AddParameters("Inventory", userEntity.Inventory);
                    _dBContext.AddParameters("InvAdjust", userEntity.InvAdjust);
                    _dBContext.AddParameters("InvCount", userEntity.InvCount);
                    _dBContext.AddParameters("SMS", userEntity.SMS);
                    _dBContext.AddParameters("BusMgr", userEntity.BusMgr);
                    _dBContext.AddParameters("POS", userEntity.POS);
                    _dBContext.AddParameters("Projects", userEntity.Projects);
                    _dBContext.AddParameters("LastLogin", userEntity.LastLogin);
                    _dBContext.AddParameters("CashBook", userEntity.CashBook);
                    _dBContext.AddParameters("Reminders", userEntity.Reminders);
                    _dBContext.AddParameters("Marketing", userEntity.Marketing);
                    _dBContext.AddParameters("Collection", userEntity.Collection);
                    _dBContext.AddParameters("POSCash", userEntity.POSCash);
                    _dBContext.AddParameters("CoAdmin", userEntity.CoAdmin);
                    _dBContext.AddParameters("MainSum", userEntity.MainSum);
                    _dBContext.AddParameters("AcctSets", userEntity.AcctSets);
                    _dBContext.AddParameters("Journal", userEntity.Journal);
                    _dBContext.AddParameters("BankTrans", userEntity.BankTrans);
                    // From here the list is a long run of access flags copied one-to-one from the
                    // entity. The parameter names mostly equal the property names, and the
                    // exceptions are commented where they occur, so renaming a property does not
                    // by itself change what the procedure receives.
                    _dBContext.AddParameters("BankRecon", userEntity.BankRecon);
                    _dBContext.AddParameters("APPurch", userEntity.APPurch);
                    _dBContext.AddParameters("APTax", userEntity.APTax);
                    _dBContext.AddParameters("ARCredit", userEntity.ARCredit);
                    _dBContext.AddParameters("ARSales", userEntity.ARSales);
                    _dBContext.AddParameters("ARBatch", userEntity.ARBatch);
                    _dBContext.AddParameters("InvPricelists", userEntity.InvPricelists);
                    _dBContext.AddParameters("InvLoc", userEntity.InvLoc);
                    _dBContext.AddParameters("InvCats", userEntity.InvCats);
                    _dBContext.AddParameters("InvAssbly", userEntity.InvAssbly);
                    _dBContext.AddParameters("InvTrans", userEntity.InvTrans);
                    _dBContext.AddParameters("SMSCredits", userEntity.SMSCredits);
                    _dBContext.AddParameters("POSDrop", userEntity.POSDrop);
                    _dBContext.AddParameters("POSTerminalSetup", userEntity.POSTerminalSetup);
                    _dBContext.AddParameters("POSTerminalSetupList", userEntity.POSTerminalSetupList);
                    _dBContext.AddParameters("POSProfileMenu", userEntity.POSProfileMenu);
                    _dBContext.AddParameters("BulkSMS", userEntity.BulkSMS);
                    _dBContext.AddParameters("GLExpense", userEntity.GLExpense);
                    _dBContext.AddParameters("Deposits", userEntity.Deposits);
                    _dBContext.AddParameters("InvPDT", userEntity.InvPDT);
                    _dBContext.AddParameters("ARPersons", userEntity.ARPersons);
                    _dBContext.AddParameters("APBatch", userEntity.APBatch);
                    _dBContext.AddParameters("APBrowser", userEntity.APBrowser);
                    _dBContext.AddParameters("ARBrowser", userEntity.ARBrowser);
                    _dBContext.AddParameters("Templates", userEntity.Templates);
                    _dBContext.AddParameters("AREmail", userEntity.AREmail);
                    _dBContext.AddParameters("WHRec", userEntity.WHRec);
                    _dBContext.AddParameters("WHPick", userEntity.WHPick);
                    _dBContext.AddParameters("WHBatch", userEntity.WHBatch);
                    _dBContext.AddParameters("Files", userEntity.Files);
                    _dBContext.AddParameters("LocName", userEntity.LocName);
                    _dBContext.AddParameters("Cycle", userEntity.Cycle);
                    _dBContext.AddParameters("Interest", userEntity.Interest);
                    _dBContext.AddParameters("APOrders", userEntity.APOrders);
                    _dBContext.AddParameters("APReq", userEntity.APReq);
                    _dBContext.AddParameters("AROrders", userEntity.AROrders);
                    _dBContext.AddParameters("ARQuotes", userEntity.ARQuotes);
                    _dBContext.AddParameters("ARQuSys", userEntity.ARQuSys);
                    _dBContext.AddParameters("WHStPick", userEntity.WHStPick);
                    _dBContext.AddParameters("InvBrowser", userEntity.InvBrowser);
                    _dBContext.AddParameters("WHShp", userEntity.WHShp);
                    _dBContext.AddParameters("WHPrPack", userEntity.WHPrPack);
                    _dBContext.AddParameters("WHCont", userEntity.WHCont);
                    _dBContext.AddParameters("WHMani", userEntity.WHMani);
                    _dBContext.AddParameters("WHShBrow", userEntity.WHShBrow);
                    _dBContext.AddParameters("JobCost", userEntity.JobCost);
                    _dBContext.AddParameters("Dept", userEntity.Dept);
                    _dBContext.AddParameters("SubLedger", userEntity.SubLedger);
                    _dBContext.AddParameters("CLetters", userEntity.CLetters);
                    _dBContext.AddParameters("Top20", userEntity.Top20);
                    _dBContext.AddParameters("TransTab", userEntity.TransTab);
                    _dBContext.AddParameters("RecPayJournal", userEntity.RecPayJournal);
                    _dBContext.AddParameters("ARCats", userEntity.ARCats);
                    _dBContext.AddParameters("InvDiscMatrix", userEntity.InvDiscMatrix);
                    _dBContext.AddParameters("ARBlockDesc", userEntity.ARBlockDesc);
                    _dBContext.AddParameters("ARBlockUnit", userEntity.ARBlockUnit);
                    _dBContext.AddParameters("ARBlockDiscount", userEntity.ARBlockDiscount);
                    _dBContext.AddParameters("APBlockDesc", userEntity.APBlockDesc);
                    _dBContext.AddParameters("APBlockUnit", userEntity.APBlockUnit);
                    _dBContext.AddParameters("APBlockDiscount", userEntity.APBlockDiscount);
                    _dBContext.AddParameters("WHDelDriver", userEntity.WHDelDriver);
                    _dBContext.AddParameters("WHDelVehicle", userEntity.WHDelVehicle);
                    _dBContext.AddParameters("WHDelRoute", userEntity.WHDelRoute);
                    _dBContext.AddParameters("ARCreditRequests", userEntity.ARCreditRequests);
                    _dBContext.AddParameters("BITab", userEntity.BITab);
                    _dBContext.AddParameters("BICubeAdd", userEntity.BICubeAdd);
                    _dBContext.AddParameters("BICubeEdit", userEntity.BICubeEdit);
                    _dBContext.AddParameters("BICubeDelete", userEntity.BICubeDelete);
                    _dBContext.AddParameters("BIViewAdd", userEntity.BIViewAdd);
                    _dBContext.AddParameters("BIViewEdit", userEntity.BIViewEdit);
                    _dBContext.AddParameters("BIViewDelete", userEntity.BIViewDelete);
                    _dBContext.AddParameters("ARSendPricelists", userEntity.ARSendPricelists);
                    _dBContext.AddParameters("InvNumConv", userEntity.InvNumConv);
                    _dBContext.AddParameters("InvSerialTypes", userEntity.InvSerialTypes);
                    _dBContext.AddParameters("APCats", userEntity.APCats);
                    _dBContext.AddParameters("ARPrintPreview", userEntity.ARPrintPreview);
                    _dBContext.AddParameters("ARCNChangesAllowed", userEntity.ARCNChangesAllowed);
                    _dBContext.AddParameters("ARPriceChangeAllowed", userEntity.ARPriceChangeAllowed);
                    _dBContext.AddParameters("APDNChangesAllowed", userEntity.APDNChangesAllowed);
                    _dBContext.AddParameters("ARInvoiceAdjAllowed", userEntity.ARInvoiceAdjAllowed);
                    _dBContext.AddParameters("ARAllowCreditNotesAndRequestItems", userEntity.ARAllowCreditNotesAndRequestItems);
                    _dBContext.AddParameters("APPaymentApprovals", userEntity.APPaymentApprovals);
                    _dBContext.AddParameters("InvForecasting", userEntity.InvForecasting);
                    _dBContext.AddParameters("InvBarcode", userEntity.InvBarcode);
                    _dBContext.AddParameters("InvItemCostUpdater", userEntity.InvItemCostUpdater);
                    _dBContext.AddParameters("InvItemRenaming", userEntity.InvItemRenaming);
                    _dBContext.AddParameters("APECOMSettings", userEntity.APECOMSettings);
                    _dBContext.AddParameters("APShowStatsOnDocs", userEntity.APShowStatsOnDocs);
                    _dBContext.AddParameters("ARShowStatsOnDocs", userEntity.ARShowStatsOnDocs);
                    _dBContext.AddParameters("GLOpenItemAlloc", userEntity.GLOpenItemAlloc);
                    _dBContext.AddParameters("GLLR", userEntity.GLLR);
                    _dBContext.AddParameters("GLLRFin", userEntity.GLLRFin);
                    _dBContext.AddParameters("GLLRFinBalSheetStd", userEntity.GLLRFinBalSheetStd);
                    _dBContext.AddParameters("GLLRFinBalSheetComp", userEntity.GLLRFinBalSheetComp);
                    _dBContext.AddParameters("GLLRFinIncomeStd", userEntity.GLLRFinIncomeStd);
                    _dBContext.AddParameters("GLLRFinIncomeComp", userEntity.GLLRFinIncomeComp);
                    _dBContext.AddParameters("GLLRFinIncomeMulti", userEntity.GLLRFinIncomeMulti);
                    _dBContext.AddParameters("GLLRFinIncomeGP", userEntity.GLLRFinIncomeGP);
                    _dBContext.AddParameters("GLLRFinIncomeMini", userEntity.GLLRFinIncomeMini);
                    _dBContext.AddParameters("GLLRFinTrialBal", userEntity.GLLRFinTrialBal);
                    _dBContext.AddParameters("GLLRFinPerMovement", userEntity.GLLRFinPerMovement);
                    _dBContext.AddParameters("GLLRFinMultiCompany", userEntity.GLLRFinMultiCompany);
                    _dBContext.AddParameters("GLLRTran", userEntity.GLLRTran);
                    _dBContext.AddParameters("GLLRTranLedger", userEntity.GLLRTranLedger);
                    _dBContext.AddParameters("GLLRTranEntryType", userEntity.GLLRTranEntryType);
                    _dBContext.AddParameters("GLLRTranTax", userEntity.GLLRTranTax);
                    _dBContext.AddParameters("GLLRTranDocTran", userEntity.GLLRTranDocTran);
                    _dBContext.AddParameters("GLLRBudgets", userEntity.GLLRBudgets);
                    _dBContext.AddParameters("GLLRBudgetsAmounts", userEntity.GLLRBudgetsAmounts);
                    _dBContext.AddParameters("GLLRBudgetsCompIncome", userEntity.GLLRBudgetsCompIncome);
                    _dBContext.AddParameters("GLLRBudgetsCompIncomeF", userEntity.GLLRBudgetsCompIncomeF);
                    _dBContext.AddParameters("GLLRBudgetsCompBalSheet", userEntity.GLLRBudgetsCompBalSheet);
                    _dBContext.AddParameters("GLLRDept", userEntity.GLLRDept);
                    _dBContext.AddParameters("GLLRDeptBalSheetStd", userEntity.GLLRDeptBalSheetStd);
                    _dBContext.AddParameters("GLLRDeptIncomeStd", userEntity.GLLRDeptIncomeStd);
                    _dBContext.AddParameters("GLLRDeptIncomeComp", userEntity.GLLRDeptIncomeComp);
                    _dBContext.AddParameters("GLLRDeptTrialBal", userEntity.GLLRDeptTrialBal);
                    _dBContext.AddParameters("GLLRDeptLedger", userEntity.GLLRDeptLedger);
                    _dBContext.AddParameters("GLLRDeptBudgetAmounts", userEntity.GLLRDeptBudgetAmounts);
                    _dBContext.AddParameters("GLLRDeptCompIncome", userEntity.GLLRDeptCompIncome);
                    _dBContext.AddParameters("GLLRLists", userEntity.GLLRLists);
                    _dBContext.AddParameters("GLLRListsAccounts", userEntity.GLLRListsAccounts);
                    _dBContext.AddParameters("GLLRListsAccountSets", userEntity.GLLRListsAccountSets);
                    _dBContext.AddParameters("GLLRListsJournalCodes", userEntity.GLLRListsJournalCodes);
                    _dBContext.AddParameters("GLCR", userEntity.GLCR);
                    _dBContext.AddParameters("GLCRFin", userEntity.GLCRFin);
                    _dBContext.AddParameters("GLCRFinIncome", userEntity.GLCRFinIncome);
                    _dBContext.AddParameters("GLCRFinIncomeMulti", userEntity.GLCRFinIncomeMulti);
                    _dBContext.AddParameters("GLCRTran", userEntity.GLCRTran);
                    _dBContext.AddParameters("GLCRTranAlloc", userEntity.GLCRTranAlloc);
                    _dBContext.AddParameters("GLCRTranAllocMissing", userEntity.GLCRTranAllocMissing);
                    _dBContext.AddParameters("GLCRBudget", userEntity.GLCRBudget);
                    _dBContext.AddParameters("GLCRBudgetCompBudget", userEntity.GLCRBudgetCompBudget);
                    _dBContext.AddParameters("GLCRLists", userEntity.GLCRLists);
                    _dBContext.AddParameters("GLCRListsProfitCenters", userEntity.GLCRListsProfitCenters);
                    _dBContext.AddParameters("APPR", userEntity.APPR);
                    _dBContext.AddParameters("APPRFin", userEntity.APPRFin);
                    _dBContext.AddParameters("APPRFinVendorAged", userEntity.APPRFinVendorAged);
                    _dBContext.AddParameters("APPRTran", userEntity.APPRTran);
                    _dBContext.AddParameters("APPRTranVendorPurchases", userEntity.APPRTranVendorPurchases);
                    _dBContext.AddParameters("APPRTranPendingPurchaseOrders", userEntity.APPRTranPendingPurchaseOrders);
                    _dBContext.AddParameters("APPRTranPendingPurchaseReq", userEntity.APPRTranPendingPurchaseReq);
                    _dBContext.AddParameters("APPRTranVendorTran", userEntity.APPRTranVendorTran);
                    _dBContext.AddParameters("APETIMSPurchasesTrans", userEntity.APETIMSPurchasesTrans);
                    _dBContext.AddParameters("APPRLists", userEntity.APPRLists);
                    _dBContext.AddParameters("APPRListsVendors", userEntity.APPRListsVendors);
                    _dBContext.AddParameters("APPRListsContacts", userEntity.APPRListsContacts);
                    _dBContext.AddParameters("ARRR", userEntity.ARRR);
                    _dBContext.AddParameters("ARRRFin", userEntity.ARRRFin);
                    _dBContext.AddParameters("ARRRFinCustAged", userEntity.ARRRFinCustAged);
                    _dBContext.AddParameters("ARRRFinCallSheet", userEntity.ARRRFinCallSheet);
                    _dBContext.AddParameters("ARRRFinCustStatements", userEntity.ARRRFinCustStatements);
                    _dBContext.AddParameters("ARRRFinSalesStatements", userEntity.ARRRFinSalesStatements);
                    _dBContext.AddParameters("ARRRFinInvoiceGP", userEntity.ARRRFinInvoiceGP);
                    _dBContext.AddParameters("ARRRFinCustProfiability", userEntity.ARRRFinCustProfiability);
                    _dBContext.AddParameters("ARRRFinCustSalesTargets", userEntity.ARRRFinCustSalesTargets);
                    _dBContext.AddParameters("ARRRFinCustSalesTrends", userEntity.ARRRFinCustSalesTrends);
                    _dBContext.AddParameters("ARRRFinSPPerf", userEntity.ARRRFinSPPerf);
                    _dBContext.AddParameters("ARRRFinSPTargets", userEntity.ARRRFinSPTargets);
                    _dBContext.AddParameters("ARRRTran", userEntity.ARRRTran);
                    _dBContext.AddParameters("ARRRTranCustSales", userEntity.ARRRTranCustSales);
                    _dBContext.AddParameters("ARRRTranSPSales", userEntity.ARRRTranSPSales);
                    _dBContext.AddParameters("ARRRTranSPMissing", userEntity.ARRRTranSPMissing);
                    _dBContext.AddParameters("ARRRTranInvoiceDocs", userEntity.ARRRTranInvoiceDocs);
                    _dBContext.AddParameters("ARRRTranCashUp", userEntity.ARRRTranCashUp);
                    _dBContext.AddParameters("ARRRTranPendingSalesOrders", userEntity.ARRRTranPendingSalesOrders);
                    _dBContext.AddParameters("ARRRTranClosedSalesOrders", userEntity.ARRRTranClosedSalesOrders);
                    _dBContext.AddParameters("ARRRTranCredits", userEntity.ARRRTranCredits);
                    _dBContext.AddParameters("ARRRTranCustTran", userEntity.ARRRTranCustTran);
                    _dBContext.AddParameters("ARRRTranOpenQuotes", userEntity.ARRRTranOpenQuotes);
                    _dBContext.AddParameters("ARRRLists", userEntity.ARRRLists);
                    _dBContext.AddParameters("ARRRListsPricelist", userEntity.ARRRListsPricelist);
                    _dBContext.AddParameters("ARRRListsCustomers", userEntity.ARRRListsCustomers);
                    _dBContext.AddParameters("ARRRListsSalesPersons", userEntity.ARRRListsSalesPersons);
                    _dBContext.AddParameters("ARRRListsContactsList", userEntity.ARRRListsContactsList);
                    _dBContext.AddParameters("IR", userEntity.IR);
                    _dBContext.AddParameters("IRFin", userEntity.IRFin);
                    _dBContext.AddParameters("IRFinInvAged", userEntity.IRFinInvAged);
                    _dBContext.AddParameters("IRFinInvValuation", userEntity.IRFinInvValuation);
                    _dBContext.AddParameters("IRFinLocSum", userEntity.IRFinLocSum);
                    _dBContext.AddParameters("IRFinInvLoc", userEntity.IRFinInvLoc);
                    _dBContext.AddParameters("IRFinQuantity", userEntity.IRFinQuantity);
                    _dBContext.AddParameters("IRFinQuantityLoc", userEntity.IRFinQuantityLoc);
                    _dBContext.AddParameters("IRFinInvSalesTargets", userEntity.IRFinInvSalesTargets);
                    _dBContext.AddParameters("IRTran", userEntity.IRTran);
                    _dBContext.AddParameters("IRTranInvSales", userEntity.IRTranInvSales);
                    _dBContext.AddParameters("IRTranInvTran", userEntity.IRTranInvTran);
                    _dBContext.AddParameters("IRTranInvLedger", userEntity.IRTranInvLedger);
                    _dBContext.AddParameters("IRTranInvLedgerLoc", userEntity.IRTranInvLedgerLoc);
                    _dBContext.AddParameters("IRTranNegInvCorrections", userEntity.IRTranNegInvCorrections);
                    _dBContext.AddParameters("IRTranPricelistChangeLog", userEntity.IRTranPricelistChangeLog);
                    _dBContext.AddParameters("IRTranSegInvMovement", userEntity.IRTranSegInvMovement);
                    _dBContext.AddParameters("IRTranSegInvSales", userEntity.IRTranSegInvSales);
                    _dBContext.AddParameters("IRTranSerializedItemTracking", userEntity.IRTranSerializedItemTracking);
                    // The procedure parameter is IRTranLotNumMovement while the property is
                    // IRTranLotNumberMovement. The parameter name is what must match the
                    // procedure, so keep it unchanged when renaming the property.
                    _dBContext.AddParameters("IRTranLotNumMovement", userEntity.IRTranLotNumberMovement);
                    _dBContext.AddParameters("IRLists", userEntity.IRLists);
                    _dBContext.AddParameters("IRListsPricing", userEntity.IRListsPricing);
                    _dBContext.AddParameters("IRListsInventory", userEntity.IRListsInventory);
                    _dBContext.AddParameters("IRListsStockCountSheets", userEntity.IRListsStockCountSheets);
                    _dBContext.AddParameters("IRListsAdjustments", userEntity.IRListsAdjustments);
                    _dBContext.AddParameters("WR", userEntity.WR);
                    _dBContext.AddParameters("WROrders", userEntity.WROrders);
                    _dBContext.AddParameters("WROrdersPendingPurchaseOrders", userEntity.WROrdersPendingPurchaseOrders);
                    _dBContext.AddParameters("WROrdersPendingSalesOrders", userEntity.WROrdersPendingSalesOrders);
                    _dBContext.AddParameters("POSR", userEntity.POSR);
                    _dBContext.AddParameters("POSRFin", userEntity.POSRFin);
                    _dBContext.AddParameters("POSRFinDrawerClosing", userEntity.POSRFinDrawerClosing);
                    _dBContext.AddParameters("POSRFinCashierVariance", userEntity.POSRFinCashierVariance);
                    _dBContext.AddParameters("POSRLists", userEntity.POSRLists);
                    _dBContext.AddParameters("POSRListsCashDrawers", userEntity.POSRListsCashDrawers);
                    _dBContext.AddParameters("BR", userEntity.BR);
                    _dBContext.AddParameters("BRProj", userEntity.BRProj);
                    _dBContext.AddParameters("BRProjTender", userEntity.BRProjTender);
                    _dBContext.AddParameters("BRProjAlloc", userEntity.BRProjAlloc);
                    _dBContext.AddParameters("BRProjMissingAllow", userEntity.BRProjMissingAllow);
                    _dBContext.AddParameters("BRProjSalesMatrix", userEntity.BRProjSalesMatrix);
                    _dBContext.AddParameters("BRProjPurchMatrix", userEntity.BRProjPurchMatrix);
                    _dBContext.AddParameters("BRProjCombinedMatrix", userEntity.BRProjCombinedMatrix);
                    _dBContext.AddParameters("BRProjActvsBudget", userEntity.BRProjActvsBudget);
                    _dBContext.AddParameters("BRAdmin", userEntity.BRAdmin);
                    _dBContext.AddParameters("BRAdminHistory", userEntity.BRAdminHistory);
                    _dBContext.AddParameters("SMSRLog", userEntity.SMSRLog);
                    _dBContext.AddParameters("GLJournalReports", userEntity.GLJournalReports);
                    _dBContext.AddParameters("GLTransactionReports", userEntity.GLTransactionReports);
                    _dBContext.AddParameters("GLZRAVatTrans", userEntity.GLZRAVatTrans);
                    _dBContext.AddParameters("APPaymentsReports", userEntity.APPaymentsReports);
                    _dBContext.AddParameters("APTransactionsReports", userEntity.APTransactionsReports);
                    _dBContext.AddParameters("ARReceiptsReports", userEntity.ARReceiptsReports);
                    _dBContext.AddParameters("ARTransactionsReports", userEntity.ARTransactionsReports);
                    _dBContext.AddParameters("ISalesReports", userEntity.ISalesReports);
                    _dBContext.AddParameters("ITransactionsReports", userEntity.ITransactionsReports);
                    _dBContext.AddParameters("SMSR", userEntity.SMSR);
                    _dBContext.AddParameters("FHQCanApprove", userEntity.FHQCanApprove);
                    _dBContext.AddParameters("FHQCreatePurchaseOrder", userEntity.FHQCreatePurchaseOrder);
                    _dBContext.AddParameters("ARViewMarginPercentage", userEntity.ARViewMarginPercentage);
                    _dBContext.AddParameters("APPendingPayApprovals", userEntity.APPendingPayApprovals);
                    _dBContext.AddParameters("GLLRTranCashBook", userEntity.GLLRTranCashBook);
                    _dBContext.AddParameters("APPRTranVendAccrual", userEntity.APPRTranVendAccrual);
                    _dBContext.AddParameters("IRListsItemWhereUsed", userEntity.IRListsItemWhereUsed);
                    _dBContext.AddParameters("IRTranBillOfMaterials", userEntity.IRTranBillOfMaterials);
                    _dBContext.AddParameters("APBulkRFQ", userEntity.APBulkRFQ);
                    _dBContext.AddParameters("InvProdSchedule", userEntity.InvProdSchedule);
                    _dBContext.AddParameters("InvWorkCentres", userEntity.InvWorkCentres);
                    _dBContext.AddParameters("IRListsProductionSchedule", userEntity.IRListsProductionSchedule);
                    _dBContext.AddParameters("APPRTranBulkRFQ", userEntity.APPRTranBulkRFQ);
                    _dBContext.AddParameters("RecReceiptsReversal", userEntity.RecReceiptsReversal);
                    _dBContext.AddParameters("ARRRTranSalesSummary", userEntity.ARRRTranSalesSummary);
                    _dBContext.AddParameters("DashMain", userEntity.DashMain);
                    _dBContext.AddParameters("DashBusiness", userEntity.DashBusiness);
                    _dBContext.AddParameters("DashAR", userEntity.DashAR);
                    _dBContext.AddParameters("ARChangeCustOnSO", userEntity.ARChangeCustOnSO);
                    _dBContext.AddParameters("ARChangeCustOnSQ", userEntity.ARChangeCustOnSQ);
                    _dBContext.AddParameters("APOrdersRemove", userEntity.APOrdersRemove);
                    _dBContext.AddParameters("APReqRemove", userEntity.APReqRemove);
                    _dBContext.AddParameters("AROrdersRemove", userEntity.AROrdersRemove);
                    _dBContext.AddParameters("ARQuotesRemove", userEntity.ARQuotesRemove);
                    _dBContext.AddParameters("ARCreditRequestsRemove", userEntity.ARCreditRequestsRemove);
                    _dBContext.AddParameters("APBlockTax", userEntity.APBlockTax);
                    _dBContext.AddParameters("ARBlockTax", userEntity.ARBlockTax);
                    _dBContext.AddParameters("APBulkRFQRemove", userEntity.APBulkRFQRemove);
                    _dBContext.AddParameters("ARQuSysRemove", userEntity.ARQuSysRemove);
                    _dBContext.AddParameters("WHStPickRemove", userEntity.WHStPickRemove);
                    _dBContext.AddParameters("WHRecRemove", userEntity.WHRecRemove);
                    _dBContext.AddParameters("WHShpRemove", userEntity.WHShpRemove);
                    _dBContext.AddParameters("WHContRemove", userEntity.WHContRemove);
                    _dBContext.AddParameters("ARMatrixType", userEntity.ARMatrixType);
                    _dBContext.AddParameters("ARMatrixTypeEdit", userEntity.ARMatrixTypeEdit);
                    _dBContext.AddParameters("ARMatrixTypeRemove", userEntity.ARMatrixTypeRemove);
                    _dBContext.AddParameters("IRTranInvEfficiency", userEntity.IRTranInvEfficiency);
                    _dBContext.AddParameters("InvLotNumExpiryDates", userEntity.InvLotNumExpiryDates);
                    _dBContext.AddParameters("ARRRTranMatrixTypeChangeLog", userEntity.ARRRTranMatrixTypeChangeLog);
                    _dBContext.AddParameters("InvBulkLabelPrinting", userEntity.InvBulkLabelPrinting);
                    _dBContext.AddParameters("InvVoucher", userEntity.InvVoucher);
                    _dBContext.AddParameters("InvShowItemCost", userEntity.InvShowItemCost);
                    _dBContext.AddParameters("InvWebstoreSync", userEntity.InvWebstoreSync);
                    // SalesName, ARDept and APDept turn missing values into DBNull, so the
                    // procedure stores SQL NULL rather than an empty string or a default number. A
                    // null or empty SalesName becomes DBNull. A department with a value is boxed
                    // and sent, so ARDept = 12 arrives as 12, while ARDept = null arrives as NULL.
                    _dBContext.AddParameters("SalesName", string.IsNullOrEmpty(userEntity.SalesName) ? (object)DBNull.Value : userEntity.SalesName);
                    _dBContext.AddParameters("ARDept", userEntity.ARDept.HasValue ? (object)userEntity.ARDept : (object)DBNull.Value);
                    _dBContext.AddParameters("APDept", userEntity.APDept.HasValue ? (object)userEntity.APDept : (object)DBNull.Value);
                    _dBContext.AddParameters("ARVoucerReprint", userEntity.ARVoucerReprint);
                    _dBContext.AddParameters("ARChangeDocInfo", userEntity.ARChangeDocInfo);
                    _dBContext.AddParameters("APChangeDocInfo", userEntity.APChangeDocInfo);
                    _dBContext.AddParameters("FADepreciateAsset", userEntity.FADepreciateAsset);
                    _dBContext.AddParameters("FAAssets", userEntity.FAAssets);
                    _dBContext.AddParameters("FAAssetTypes", userEntity.FAAssetTypes);
                    _dBContext.AddParameters("FADepreciationMethods", userEntity.FADepreciationMethods);
                    _dBContext.AddParameters("FACostTypes", userEntity.FACostTypes);
                    _dBContext.AddParameters("FADisposalMethods", userEntity.FADisposalMethods);
                    _dBContext.AddParameters("FAR", userEntity.FAR);
                    _dBContext.AddParameters("FARSummary", userEntity.FARSummary);
                    _dBContext.AddParameters("FARAssetListing", userEntity.FARAssetListing);
                    _dBContext.AddParameters("FARDisposals", userEntity.FARDisposals);
                    _dBContext.AddParameters("FARDepreciationListing", userEntity.FARDepreciationListing);
                    _dBContext.AddParameters("FARAssetPurchases", userEntity.FARAssetPurchases);
                    _dBContext.AddParameters("FARAssetEfficiency", userEntity.FARAssetEfficiency);
                    _dBContext.AddParameters("InvDimensions", userEntity.InvDimensions);
                    _dBContext.AddParameters("InvValueBasedPrice", userEntity.InvValueBasedPrice);
                    _dBContext.AddParameters("InvValueBasedPriceEdit", userEntity.InvValueBasedPriceEdit);
                    _dBContext.AddParameters("InvValueBasedPriceRemove", userEntity.InvValueBasedPriceRemove);
                    _dBContext.AddParameters("FARTran", userEntity.FARTran);
                    _dBContext.AddParameters("FARLists", userEntity.FARLists);
                    _dBContext.AddParameters("ARSOAdjAllowed", userEntity.ARSOAdjAllowed);
                    _dBContext.AddParameters("ARSQAdjAllowed", userEntity.ARSQAdjAllowed);
                    _dBContext.AddParameters("ARFHQAdjAllowed", userEntity.ARFHQAdjAllowed);
                    _dBContext.AddParameters("ARCNAdjAllowed", userEntity.ARCNAdjAllowed);
                    _dBContext.AddParameters("ARCRAdjAllowed", userEntity.ARCRAdjAllowed);
                    _dBContext.AddParameters("ARCreditNotes", userEntity.ARCreditNotes);
                    _dBContext.AddParameters("ARChangeDept", userEntity.ARChangeDept);
                    _dBContext.AddParameters("APInvoiceAdjAllowed", userEntity.APInvoiceAdjAllowed);
                    _dBContext.AddParameters("APPOAdjAllowed", userEntity.APPOAdjAllowed);
                    _dBContext.AddParameters("APPRAdjAllowed", userEntity.APPRAdjAllowed);
                    _dBContext.AddParameters("ARChangeCenter", userEntity.ARChangeCenter);

                    // The POS, manufacturing, fixed asset and mobile flags that follow use the
                    // same one-to-one mapping. The order in which parameters are added here is the
                    // order they sit in the context's list.
                    _dBContext.AddParameters("POSEnableEditDiscount", userEntity.POSEnableEditDiscount);
                    _dBContext.AddParameters("POSOrders", userEntity.POSOrders);
                    _dBContext.AddParameters("POSQuotes", userEntity.POSQuotes);
                    _dBContext.AddParameters("POSConvertOrders", userEntity.POSConvertOrders);
                    _dBContext.AddParameters("POSConvertQuotes", userEntity.POSConvertQuotes);
                    _dBContext.AddParameters("POSAuthPayByAccount", userEntity.POSAuthPayByAccount);
                    _dBContext.AddParameters("POSAuthoriseRefunds", userEntity.POSAuthoriseRefunds);
                    _dBContext.AddParameters("ARCreditBlockSI", userEntity.ARCreditBlockSI);
                    _dBContext.AddParameters("ARCreditBlockSO", userEntity.ARCreditBlockSO);
                    _dBContext.AddParameters("ARDeliveryAdvice", userEntity.ARDeliveryAdvice);
                    _dBContext.AddParameters("ARDeliveryAdviceRemove", userEntity.ARDeliveryAdviceRemove);
                    _dBContext.AddParameters("InvCanChangeSellingPrice", userEntity.InvCanChangeSellingPrice);
                    _dBContext.AddParameters("ARSalesPersonChangeApproval", userEntity.ARSalesPersonChangeApproval);
                    _dBContext.AddParameters("IRFinInvCostAnalysis", userEntity.IRFinInvCostAnalysis);
                    _dBContext.AddParameters("MFWorkOrders", userEntity.MFWorkOrders);
                    _dBContext.AddParameters("MFJobs", userEntity.MFJobs);
                    _dBContext.AddParameters("MFJobAdjustApproval", userEntity.MFJobAdjustApproval);
                    _dBContext.AddParameters("MFProductionSchedule", userEntity.MFProductionSchedule);
                    _dBContext.AddParameters("MFPostWIP", userEntity.MFPostWIP);
                    _dBContext.AddParameters("MFBillOfMaterial", userEntity.MFBillOfMaterial);
                    _dBContext.AddParameters("MFBOMAdjustApproval", userEntity.MFBOMAdjustApproval);
                    _dBContext.AddParameters("MFWorkCentres", userEntity.MFWorkCentres);
                    _dBContext.AddParameters("MFLabour", userEntity.MFLabour);
                    _dBContext.AddParameters("MFMachinery", userEntity.MFMachinery);
                    _dBContext.AddParameters("MFTransferJobs", userEntity.MFTransferJobs);
                    _dBContext.AddParameters("MFR", userEntity.MFR);
                    _dBContext.AddParameters("MFRTran", userEntity.MFRTran);
                    _dBContext.AddParameters("MFRWorkInProgress", userEntity.MFRWorkInProgress);
                    _dBContext.AddParameters("MFRLists", userEntity.MFRLists);
                    _dBContext.AddParameters("MFRBillOfMaterial", userEntity.MFRBillOfMaterial);
                    _dBContext.AddParameters("MFRResource", userEntity.MFRResource);
                    _dBContext.AddParameters("MFRItemWhereUsed", userEntity.MFRItemWhereUsed);
                    _dBContext.AddParameters("MFRSerialLotOutOfSeq", userEntity.MFRSerialLotOutOfSeq);
                    _dBContext.AddParameters("MFRMRP", userEntity.MFRMRP);
                    _dBContext.AddParameters("InvWorkOrder", userEntity.InvWorkOrder);
                    _dBContext.AddParameters("InvIntReq", userEntity.InvIntReq);
                    _dBContext.AddParameters("InvIssReq", userEntity.InvIssReq);
                    _dBContext.AddParameters("ARRRTranCustAccrual", userEntity.ARRRTranCustAccrual);
                    _dBContext.AddParameters("ARRRFinOrderStatement", userEntity.ARRRFinOrderStatement);
                    _dBContext.AddParameters("IRListsInvIntReq", userEntity.IRListsInvIntReq);
                    _dBContext.AddParameters("MFCloseJobs", userEntity.MFCloseJobs);
                    _dBContext.AddParameters("FAAssetsDisposal", userEntity.FAAssetsDisposal);
                    _dBContext.AddParameters("FAAssetsLocations", userEntity.FAAssetsLocations);
                    _dBContext.AddParameters("FARAssetRegister", userEntity.FARAssetRegister);
                    _dBContext.AddParameters("DashAP", userEntity.DashAP);
                    _dBContext.AddParameters("DashInventory", userEntity.DashInventory);
                    _dBContext.AddParameters("DashWarehouse", userEntity.DashWarehouse);
                    _dBContext.AddParameters("APSetupPOApprovers", userEntity.APSetupPQApprovers);
                    _dBContext.AddParameters("ApprovePurchaseOrders", userEntity.ApprovePurchaseQuotes);
                    _dBContext.AddParameters("MFRWCTransfer", userEntity.MFRWCTransfer);
                    _dBContext.AddParameters("InvCatMarginApproval", userEntity.InvCatMarginApproval);
                    _dBContext.AddParameters("MobSa", userEntity.MobSa);
                    _dBContext.AddParameters("MobSaOrdProcess", userEntity.MobSaOrdProcess);
                    _dBContext.AddParameters("MobSaGeoTrack", userEntity.MobSaGeoTrack);
                    _dBContext.AddParameters("MobPhDash", userEntity.MobPhDash);
                    _dBContext.AddParameters("MobPhDashBankBal", userEntity.MobPhDashBankBal);
                    _dBContext.AddParameters("MobPhDashSalesItemComp", userEntity.MobPhDashSalesItemComp);
                    _dBContext.AddParameters("MobPhDashSalesCustCat", userEntity.MobPhDashSalesCustCat);
                    _dBContext.AddParameters("MobPhDashOutCustCat", userEntity.MobPhDashOutCustCat);
                    _dBContext.AddParameters("MobPhDashCustVendBal", userEntity.MobPhDashCustVendBal);
                    _dBContext.AddParameters("MobPhDashInvQty", userEntity.MobPhDashInvQty);
                    _dBContext.AddParameters("MobPhDashSalesPerf", userEntity.MobPhDashSalesPerf);
                    _dBContext.AddParameters("MobPhPOApproval", userEntity.MobPhPOApproval);
                    _dBContext.AddParameters("MobPhDashTimesheet", userEntity.MobPhDashTimesheet);
                    _dBContext.AddParameters("BRProjClaimStatement", userEntity.BRProjClaimStatement);
                    _dBContext.AddParameters("ARRRTranCancelSalesDocs", userEntity.ARRRTranCancelSalesDocs);
                    _dBContext.AddParameters("AREditDeliveryMethod", userEntity.AREditDeliveryMethod);
                    _dBContext.AddParameters("InvIsRepackaging", userEntity.InvIsRepackaging);
                    _dBContext.AddParameters("IRRepackaging", userEntity.IRRepackaging);
                    _dBContext.AddParameters("ContractBilling", userEntity.ContractBilling);
                    _dBContext.AddParameters("ContractBillingType", userEntity.ContractBillingType);
                    _dBContext.AddParameters("ProcessContractBilling", userEntity.ProcessContractBilling);
                    _dBContext.AddParameters("ARRRecurringInvoice", userEntity.ARRRecurringInvoice);
                    _dBContext.AddParameters("ARRContractExpiry", userEntity.ARRContractExpiry);
                    _dBContext.AddParameters("ARRContractReconciliation", userEntity.ARRContractReconciliation);
                    _dBContext.AddParameters("APReOrders", userEntity.APReOrders);
                    _dBContext.AddParameters("ARShipmentsAuditTrail", userEntity.ARShipmentsAuditTrail);
                    _dBContext.AddParameters("WHDelMethod", userEntity.WHDelMethod);
                    _dBContext.AddParameters("BankManager", userEntity.BankManager);
                    _dBContext.AddParameters("APPRTranInvoiceDocs", userEntity.APPRTranInvoiceDocs);
                    _dBContext.AddParameters("MFRJobStatus", userEntity.MFRJobStatus);
                    _dBContext.AddParameters("ARSalesOrderEDI", userEntity.ARSalesOrderEDI);
                    _dBContext.AddParameters("WHRecAdjust", userEntity.WHRecAdjust);
                    _dBContext.AddParameters("APReturn", userEntity.APReturn);
                    _dBContext.AddParameters("RetAprAdjust", userEntity.RetAprAdjust);
                    _dBContext.AddParameters("ARDeliveryAdviceAdjustApproval", userEntity.ARDeliveryAdviceAdjustApproval);
                    _dBContext.AddParameters("IRFinInvBin", userEntity.IRFinInvBin);
                    _dBContext.AddParameters("MFRProdVariance", userEntity.MFRProdVariance);
                    _dBContext.AddParameters("MFRManVariance", userEntity.MFRManVariance);
                    _dBContext.AddParameters("APPriceChangeAllowed", userEntity.APPriceChangeAllowed);
                    _dBContext.AddParameters("DashManage", userEntity.DashManage);
                    _dBContext.AddParameters("MergeAcct", userEntity.MergeAcct);
                    _dBContext.AddParameters("WSWorkshop", userEntity.WSWorkshop);
                    _dBContext.AddParameters("WSBrowser", userEntity.WSBrowser);
                    _dBContext.AddParameters("WSInvoice", userEntity.WSInvoice);
                    _dBContext.AddParameters("WSInvoiceAdjAllowed", userEntity.WSInvoiceAdjAllowed);
                    _dBContext.AddParameters("WSPrintPreview", userEntity.WSPrintPreview);
                    _dBContext.AddParameters("WSProcessJob", userEntity.WSProcessJob);
                    _dBContext.AddParameters("WSProcessJobRemove", userEntity.WSProcessJobRemove);
                    _dBContext.AddParameters("WSProcessJobAdjAllowed", userEntity.WSProcessJobAdjAllowed);
                    _dBContext.AddParameters("WSQuote", userEntity.WSQuote);
                    _dBContext.AddParameters("WSQuoteRemove", userEntity.WSQuoteRemove);
                    _dBContext.AddParameters("WSQuoteAdjAllowed", userEntity.WSQuoteAdjAllowed);
                    _dBContext.AddParameters("WSCreditNote", userEntity.WSCreditNote);
                    _dBContext.AddParameters("WSCNChangesAllowed", userEntity.WSCNChangesAllowed);
                    _dBContext.AddParameters("WSCNAdjAllowed", userEntity.WSCNAdjAllowed);
                    _dBContext.AddParameters("WSCreditRequest", userEntity.WSCreditRequest);
                    _dBContext.AddParameters("WSCreditRequestsRemove", userEntity.WSCreditRequestsRemove);
                    _dBContext.AddParameters("WSCRAdjAllowed", userEntity.WSCRAdjAllowed);
                    _dBContext.AddParameters("WSAllowCreditNotesAndRequestItems", userEntity.WSAllowCreditNotesAndRequestItems);
                    _dBContext.AddParameters("WSReceipts", userEntity.WSReceipts);
                    _dBContext.AddParameters("WSReceiptsReversal", userEntity.WSReceiptsReversal);
                    _dBContext.AddParameters("WSServiceableItem", userEntity.WSServiceableItem);
                    _dBContext.AddParameters("WSServiceableItemType", userEntity.WSServiceableItemType);
                    _dBContext.AddParameters("WSJobTemplate", userEntity.WSJobTemplate);
                    _dBContext.AddParameters("WSSetupTechnician", userEntity.WSSetupTechnician);
                    _dBContext.AddParameters("WSSchedule", userEntity.WSSchedule);
                    _dBContext.AddParameters("WSInventoryIssue", userEntity.WSInventoryIssue);
                    _dBContext.AddParameters("workshop0", userEntity.workshop0);
                    _dBContext.AddParameters("WSTran", userEntity.WSTran);
                    _dBContext.AddParameters("WSWorkInProgress", userEntity.WSWorkInProgress);
                    _dBContext.AddParameters("WSJobProfitability", userEntity.WSJobProfitability);
                    _dBContext.AddParameters("WSResourceUsage", userEntity.WSResourceUsage);
                    _dBContext.AddParameters("WSJobCostVariance", userEntity.WSJobCostVariance);
                    _dBContext.AddParameters("WSLists", userEntity.WSLists);
                    _dBContext.AddParameters("WSJobTemplateList", userEntity.WSJobTemplateList);
                    _dBContext.AddParameters("WSProcDocuments", userEntity.WSProcDocuments);
                    _dBContext.AddParameters("WSViewMarginPercentage", userEntity.WSViewMarginPercentage);
                    _dBContext.AddParameters("WSCreditBlockIJB", userEntity.WSCreditBlockIJB);
                    _dBContext.AddParameters("WSCreditBlockPJB", userEntity.WSCreditBlockPJB);
                    _dBContext.AddParameters("ARConfirmDeliveryAllowed", userEntity.ARConfirmDeliveryAllowed);
                    _dBContext.AddParameters("GLContracts", userEntity.GLContracts);
                    _dBContext.AddParameters("GLLRContracts", userEntity.GLLRContracts);
                    _dBContext.AddParameters("GLLRContractsMonthly", userEntity.GLLRContractsMonthly);
                    _dBContext.AddParameters("GLLRContractsIncomeStatement", userEntity.GLLRContractsIncomeStatement);
                    _dBContext.AddParameters("POSPayouts", userEntity.POSPayouts);
                    _dBContext.AddParameters("ARLayby", userEntity.ARLayby);
                    _dBContext.AddParameters("ARChangeCustOnLB", userEntity.ARChangeCustOnLB);
                    _dBContext.AddParameters("ARLaybyRemove", userEntity.ARLaybyRemove);
                    _dBContext.AddParameters("ARLBAdjAllowed", userEntity.ARLBAdjAllowed);
                    _dBContext.AddParameters("ARCreditBlockLB", userEntity.ARCreditBlockLB);
                    _dBContext.AddParameters("POSLayby", userEntity.POSLayby);
                    _dBContext.AddParameters("POSConvertLayby", userEntity.POSConvertLayby);
                    _dBContext.AddParameters("APVenRecon", userEntity.APVenRecon);
                    _dBContext.AddParameters("APVenReconWorksheet", userEntity.APVenReconWorksheet);
                    _dBContext.AddParameters("APBuyers", userEntity.APBuyers);
                    _dBContext.AddParameters("APVenReconTypes ", userEntity.APVenReconTypes);
                    _dBContext.AddParameters("BRProjResources", userEntity.BRProjResources);
                    _dBContext.AddParameters("BRProjFinInfo", userEntity.BRProjFinInfo);
                    _dBContext.AddParameters("BRProjChecklist", userEntity.BRProjChecklist);
                    _dBContext.AddParameters("BRProjCashFlow", userEntity.BRProjCashFlow);
                    _dBContext.AddParameters("ARPODManagement", userEntity.ARPODManagement);
                    _dBContext.AddParameters("InvEmployee", userEntity.InvEmployee);
                    _dBContext.AddParameters("ApproveInventoryRequistion", userEntity.ApproveInventoryRequistion);
                    _dBContext.AddParameters("APSetupIRApprovers ", userEntity.APSetupIRApprovers);
                    _dBContext.AddParameters("POSAuthoriseReturn", userEntity.POSAuthoriseReturn);
                    _dBContext.AddParameters("BinTransfer", userEntity.BinTransfer);
                    _dBContext.AddParameters("IBTBranchTransferOrder", userEntity.IBTBranchTransferOrder);
                    _dBContext.AddParameters("IBTBranchTransfer", userEntity.IBTBranchTransfer);
                    _dBContext.AddParameters("IBTBranchTransferReceipt", userEntity.IBTBranchTransferReceipt);
                    _dBContext.AddParameters("IBTGoodsInTransitReport", userEntity.IBTGoodsInTransitReport);
                    _dBContext.AddParameters("ARSoftBOMConfiguration", userEntity.ARSoftBOMConfiguration);
                    _dBContext.AddParameters("POSFormsSetup", userEntity.POSFormsSetup);
                    _dBContext.AddParameters("IRFinInvPurchaseTargets", userEntity.IRFinInvPurchaseTargets);
                    _dBContext.AddParameters("APPRBudOnPRApproval", userEntity.APPRBudOnPRApproval);
                    _dBContext.AddParameters("APBudgetAnalysis", userEntity.APBudgetAnalysis);
                    _dBContext.AddParameters("APZRAPurchasesTrans", userEntity.APZRAPurchasesTrans);
                    _dBContext.AddParameters("POSCreateCustomer", userEntity.POSCreateCustomer);
                    _dBContext.AddParameters("POSSync", userEntity.POSSync);
                    _dBContext.AddParameters("MFBOMBlockDesc", userEntity.MFBOMBlockDesc);
                    _dBContext.AddParameters("TrackUser", userEntity.TrackUser);
                    _dBContext.AddParameters("MobPerformanceDashboard", userEntity.MobPerformanceDashboard);
                    _dBContext.AddParameters("OverBudgetReq", userEntity.OverBudgetReq);
                    _dBContext.AddParameters("NonBudgetReq", userEntity.NonBudgetReq);
                    _dBContext.AddParameters("MaterialProfile", userEntity.MaterialProfile);
                    _dBContext.AddParameters("POSReinstallStoredProcedures", userEntity.POSReinstallStoredProcedures);
                    _dBContext.AddParameters("POSRePrintLastInvoice", userEntity.POSRePrintLastInvoice);
                    _dBContext.AddParameters("CRMTaskListing", userEntity.CRMTaskListing);
                    _dBContext.AddParameters("CRMOverdueTask", userEntity.CRMOverdueTask);
                    _dBContext.AddParameters("CRMStatusGroups", userEntity.CRMStatusGroups);
                    _dBContext.AddParameters("CRMProductivity", userEntity.CRMProductivity);
                    _dBContext.AddParameters("InvInventoryActive", userEntity.InvInventoryActive);
                    _dBContext.AddParameters("InvIncompatibleItems", userEntity.InvIncompatibleItems);
                    _dBContext.AddParameters("APRebateSetup", userEntity.APRebateSetup);
                    _dBContext.AddParameters("APProcessRebate", userEntity.APProcessRebate);
                    _dBContext.AddParameters("APRebateReport", userEntity.APRebateReport);
                    _dBContext.AddParameters("ESDSetupRegistration", userEntity.ESDSetupRegistration);
                    _dBContext.AddParameters("ARRRFinSPCOMM", userEntity.ARRRFinSPCOMM);
                    _dBContext.AddParameters("POSOpenCashDrawer", userEntity.POSOpenCashDrawer);
                    _dBContext.AddParameters("WSChangeCenter", userEntity.WSChangeCenter);

                    // mobile user levels
                    _dBContext.AddParameters("MobileUserLoginHistory", userEntity.MobileUserLoginHistory);
                    _dBContext.AddParameters("POSReprintInvoiceFromHistory", userEntity.POSReprintInvoiceFromHistory);
                    _dBContext.AddParameters("POSOpenPreviousReceipts", userEntity.POSOpenPreviousReceipts);
                    _dBContext.AddParameters("POSReversePreviousReceipts", userEntity.POSReversePreviousReceipts);

                    _dBContext.AddParameters("UserRegDetails", userEntity.UserRegDetails);
                    _dBContext.AddParameters("IsMobileUser", userEntity.IsMobileUser);
                    _dBContext.AddParameters("IsMonitorSalespersonsTracking", userEntity.IsMonitorSalespersonsTracking);
                    _dBContext.AddParameters("IsMobileSalesOrder", userEntity.IsMobileSalesOrder);
                    _dBContext.AddParameters("IsMobileSalesQuote", userEntity.IsMobileSalesQuote);
                    _dBContext.AddParameters("IsMobileFreehandQuote", userEntity.IsMobileFreehandQuote);
                    _dBContext.AddParameters("IsMobileCRMActivities", userEntity.IsMobileCRMActivities);
                    _dBContext.AddParameters("IsMobileCapturePOD", userEntity.IsMobileCapturePOD);
                    _dBContext.AddParameters("IsMobileCustomers", userEntity.IsMobileCustomers);
                    _dBContext.AddParameters("IsMobileExpenseClaims", userEntity.IsMobileExpenseClaims);
                    _dBContext.AddParameters("IsMobileDeliveryAdvice", userEntity.IsMobileDeliveryAdvice);
                    _dBContext.AddParameters("IsMobileEnuiriesByItem", userEntity.IsMobileEnuiriesByItem);
                    _dBContext.AddParameters("IsMobileEnuiriesByLocation", userEntity.IsMobileEnuiriesByLocation);
                    _dBContext.AddParameters("IsMobileWarehouseTransfer", userEntity.IsMobileWarehouseTransfer);
                    _dBContext.AddParameters("IsMobileBinTransfer", userEntity.IsMobileBinTransfer);
                    _dBContext.AddParameters("IsMobileGoodsReceiving", userEntity.IsMobileGoodsReceiving);
                    _dBContext.AddParameters("IsMobileStockCount", userEntity.IsMobileStockCount);
                    _dBContext.AddParameters("IsMobilePutAway", userEntity.IsMobilePutAway);
                    _dBContext.AddParameters("IsMobileStockPick", userEntity.IsMobileStockPick);
                    _dBContext.AddParameters("IsMobileJobWorkCentreTransfer", userEntity.IsMobileJobWorkCentreTransfer);
                    _dBContext.AddParameters("IsMobileInventoryIssue", userEntity.IsMobileInventoryIssue);
                    // The procedure parameter VendorName is filled from the VendName property. As
                    // with SalesName, a null or empty value is sent as DBNull.
                    // GetVendorDescription looks up a vendor by the same kind of name.
                    _dBContext.AddParameters("VendorName", string.IsNullOrEmpty(userEntity.VendName) ? (object)DBNull.Value : userEntity.VendName);
                    _dBContext.AddParameters("IsMobileWSCreateQuotation", userEntity.IsMobileWSCreateQuotation);
                    _dBContext.AddParameters("IsMobileWSProcessJob", userEntity.IsMobileWSProcessJob);
                    _dBContext.AddParameters("IsMobileWSSchedule", userEntity.IsMobileWSSchedule);
                    _dBContext.AddParameters("IsMobileWSInventoryIssue", userEntity.IsMobileWSInventoryIssue);
                    _dBContext.AddParameters("IsMobileProcuPurchaseRequisitions", userEntity.IsMobileProcuPurchaseRequisitions);
                    _dBContext.AddParameters("IsMobileProcuPurchaseOrder", userEntity.IsMobileProcuPurchaseOrder);
                    _dBContext.AddParameters("IsMobileWSServiceableItem", userEntity.IsMobileWSServiceableItem);
                    _dBContext.AddParameters("WSServiceHistory", userEntity.WSServiceHistory);
                    _dBContext.AddParameters("MFReverseJobs", userEntity.MFReverseJobs);
                    _dBContext.AddParameters("MFReverseJobEditQty", userEntity.MFReverseJobEditQty);
                    _dBContext.AddParameters("WRShipmentReport", userEntity.WRShipmentReport);
                    _dBContext.AddParameters("IsMobileSalesInvoice", userEntity.IsMobileSalesInvoice);
                    _dBContext.AddParameters("IsMobileCreditNoteApproval", userEntity.IsMobileCreditNoteApproval);
                    _dBContext.AddParameters("IsEditComponentCost", userEntity.IsEditComponentCost);
                    _dBContext.AddParameters("IsMobileFinance", userEntity.IsMobileFinance);
                    _dBContext.AddParameters("IsDispensingCashOnCashGuard", userEntity.IsDispensingCashOnCashGuard);
                    _dBContext.AddParameters("MFBOMItemCostsOnReport", userEntity.MFBOMItemCostsOnReport);
                    _dBContext.AddParameters("IsGLApprovalAdjusment", userEntity.IsGLApprovalAdjusment);
                    _dBContext.AddParameters("POSDrawerGroups", userEntity.POSDrawerGroups);
                    #region CRM USERS ACCESS LEVEL

                    _dBContext.AddParameters("DashCRM", userEntity.DashCRM);
                    _dBContext.AddParameters("CRMMyActivities", userEntity.CRMMyActivities);
                    _dBContext.AddParameters("CRMMyActions", userEntity.CRMMyActions);
                    _dBContext.AddParameters("CRMUnassignedActivities", userEntity.CRMUnassignedActivities);
                    _dBContext.AddParameters("CRMNotifications", userEntity.CRMNotifications);
                    _dBContext.AddParameters("CRMAllActivities", userEntity.CRMAllActivities);
                    _dBContext.AddParameters("CRMAllActions", userEntity.CRMAllActions);
                    _dBContext.AddParameters("CRMReports", userEntity.CRMReports);
                    _dBContext.AddParameters("CRMDashboard", userEntity.CRMDashboard);

                    #endregion CRM USERS ACCESS LEVEL

                    _dBContext.AddParameters("DefaultLanguage", userEntity.DefaultLanguage);
                    // DefaultCompanyLocation is filled from SelectedDefaultCompanyLocation.
                    // Together with DefaultLanguage, these are the last parameters added before
                    // the call.
                    _dBContext.AddParameters("DefaultCompanyLocation", userEntity.SelectedDefaultCompanyLocation);

                    // Runs the procedure with every parameter collected above. The command is
                    // requested only now so that it is built after the list is complete. This
                    // non-query variant reads nothing back, and the method's "Done" is a fixed
                    // string rather than a procedure result.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // SaveUsersDoc clears the context's parameters before building its own list,
                    // so it must run after the procedure call above, never while this list is
                    // still being built. It inserts the document-number row for the same UserName.
                    SaveUsersDoc(userEntity);

                    // Complete comes after both database calls. A failure in either one leaves the
                    // scope uncompleted, and it rolls back when the using block ends.
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates an existing user with the same field list as SaveUserDetails through the
        /// EditUserDetails procedure. It then replaces the user's tblUsersDoc row by deleting it
        /// and calling SaveUsersDoc, all within one TransactionScope. Unlike SaveUserDetails,
        /// CellNumber and Email are passed without turning null into an empty string. Returns
        /// "Done".
        /// </summary>
        public string EditUserDetails(UserEntity userEntity)
        {
            try
            {
                // As in SaveUserDetails, this scope is the ambient transaction that the delete of
                // tblUsersDoc and SaveUsersDoc's own scope run under, so Complete at the end is
                // the point where all three writes commit.
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "EditUserDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userEntity.UserName);
                    _dBContext.AddParameters("Name", userEntity.Name);
                    _dBContext.AddParameters("CellNumber", userEntity.CellNumber);
                    _dBContext.AddParameters("Email", userEntity.Email);
                    _dBContext.AddParameters("Password", userEntity.Password);
                    _dBContext.AddParameters("IsAdmin", userEntity.IsAdmin);
                    _dBContext.AddParameters("IsLockedOut", userEntity.IsLockedOut);
                    _dBContext.AddParameters("MustChange", userEntity.MustChange);
                    _dBContext.AddParameters("Company", userEntity.Company);
                    _dBContext.AddParameters("CoFileHandle", userEntity.CoFileHandle);
                    _dBContext.AddParameters("GL", userEntity.GL);
                    _dBContext.AddParameters("Payables", userEntity.Payables);
                    _dBContext.AddParameters("PayPayments", userEntity.PayPayments);
                    _dBContext.AddParameters("Receivables", userEntity.Receivables);
                    _dBContext.AddParameters("RecReceipts", userEntity.RecReceipts);
                    _dBContext.AddParameters("Inventory", userEntity.Inventory);
                    _dBContext.AddParameters("InvAdjust", userEntity.InvAdjust);
                    _dBContext.AddParameters("InvCount", userEntity.InvCount);
                    _dBContext.AddParameters("SMS", userEntity.SMS);
                    _dBContext.AddParameters("BusMgr", userEntity.BusMgr);
                    _dBContext.AddParameters("POS", userEntity.POS);
                    _dBContext.AddParameters("Projects", userEntity.Projects);
                    _dBContext.AddParameters("LastLogin", userEntity.LastLogin);
                    _dBContext.AddParameters("CashBook", userEntity.CashBook);
                    _dBContext.AddParameters("Reminders", userEntity.Reminders);
                    _dBContext.AddParameters("Marketing", userEntity.Marketing);
                    _dBContext.AddParameters("Collection", userEntity.Collection);
                    _dBContext.AddParameters("POSCash", userEntity.POSCash);
                    _dBContext.AddParameters("CoAdmin", userEntity.CoAdmin);
                    _dBContext.AddParameters("MainSum", userEntity.MainSum);
                    _dBContext.AddParameters("AcctSets", userEntity.AcctSets);
                    _dBContext.AddParameters("Journal", userEntity.Journal);
                    _dBContext.AddParameters("BankTrans", userEntity.BankTrans);
                    _dBContext.AddParameters("BankRecon", userEntity.BankRecon);
                    _dBContext.AddParameters("APPurch", userEntity.APPurch);
                    _dBContext.AddParameters("APTax", userEntity.APTax);
                    _dBContext.AddParameters("ARCredit", userEntity.ARCredit);
                    _dBContext.AddParameters("ARSales", userEntity.ARSales);
                    _dBContext.AddParameters("ARBatch", userEntity.ARBatch);
                    _dBContext.AddParameters("InvPricelists", userEntity.InvPricelists);
                    _dBContext.AddParameters("InvLoc", userEntity.InvLoc);
                    _dBContext.AddParameters("InvCats", userEntity.InvCats);
                    _dBContext.AddParameters("InvAssbly", userEntity.InvAssbly);
                    _dBContext.AddParameters("InvTrans", userEntity.InvTrans);
                    _dBContext.AddParameters("SMSCredits", userEntity.SMSCredits);
                    _dBContext.AddParameters("POSDrop", userEntity.POSDrop);
                    _dBContext.AddParameters("POSTerminalSetup", userEntity.POSTerminalSetup);
                    _dBContext.AddParameters("POSTerminalSetupList", userEntity.POSTerminalSetupList);
                    _dBContext.AddParameters("POSProfileMenu", userEntity.POSProfileMenu);
                    _dBContext.AddParameters("BulkSMS", userEntity.BulkSMS);
                    _dBContext.AddParameters("GLExpense", userEntity.GLExpense);
                    _dBContext.AddParameters("Deposits", userEntity.Deposits);
                    _dBContext.AddParameters("InvPDT", userEntity.InvPDT);
                    _dBContext.AddParameters("ARPersons", userEntity.ARPersons);
                    _dBContext.AddParameters("APBatch", userEntity.APBatch);
                    _dBContext.AddParameters("APBrowser", userEntity.APBrowser);
                    _dBContext.AddParameters("ARBrowser", userEntity.ARBrowser);
                    _dBContext.AddParameters("Templates", userEntity.Templates);
                    _dBContext.AddParameters("AREmail", userEntity.AREmail);
                    _dBContext.AddParameters("WHRec", userEntity.WHRec);
                    _dBContext.AddParameters("WHPick", userEntity.WHPick);
                    _dBContext.AddParameters("WHBatch", userEntity.WHBatch);
                    _dBContext.AddParameters("Files", userEntity.Files);
                    _dBContext.AddParameters("LocName", userEntity.LocName);
                    _dBContext.AddParameters("Cycle", userEntity.Cycle);
                    _dBContext.AddParameters("Interest", userEntity.Interest);
                    _dBContext.AddParameters("APOrders", userEntity.APOrders);
                    _dBContext.AddParameters("APReq", userEntity.APReq);
                    _dBContext.AddParameters("AROrders", userEntity.AROrders);
                    _dBContext.AddParameters("ARQuotes", userEntity.ARQuotes);
                    _dBContext.AddParameters("ARQuSys", userEntity.ARQuSys);
                    _dBContext.AddParameters("WHStPick", userEntity.WHStPick);
                    _dBContext.AddParameters("InvBrowser", userEntity.InvBrowser);
                    _dBContext.AddParameters("WHShp", userEntity.WHShp);
                    _dBContext.AddParameters("WHPrPack", userEntity.WHPrPack);
                    _dBContext.AddParameters("WHCont", userEntity.WHCont);
                    _dBContext.AddParameters("WHMani", userEntity.WHMani);
                    _dBContext.AddParameters("WHShBrow", userEntity.WHShBrow);
                    _dBContext.AddParameters("JobCost", userEntity.JobCost);
                    _dBContext.AddParameters("Dept", userEntity.Dept);
                    _dBContext.AddParameters("SubLedger", userEntity.SubLedger);
                    _dBContext.AddParameters("CLetters", userEntity.CLetters);
                    _dBContext.AddParameters("Top20", userEntity.Top20);
                    _dBContext.AddParameters("TransTab", userEntity.TransTab);
                    _dBContext.AddParameters("RecPayJournal", userEntity.RecPayJournal);
                    _dBContext.AddParameters("ARCats", userEntity.ARCats);
                    _dBContext.AddParameters("InvDiscMatrix", userEntity.InvDiscMatrix);
                    _dBContext.AddParameters("ARBlockDesc", userEntity.ARBlockDesc);
                    _dBContext.AddParameters("ARBlockUnit", userEntity.ARBlockUnit);
                    _dBContext.AddParameters("ARBlockDiscount", userEntity.ARBlockDiscount);
                    _dBContext.AddParameters("APBlockDesc", userEntity.APBlockDesc);
                    _dBContext.AddParameters("APBlockUnit", userEntity.APBlockUnit);
                    _dBContext.AddParameters("APBlockDiscount", userEntity.APBlockDiscount);
                    _dBContext.AddParameters("WHDelDriver", userEntity.WHDelDriver);
                    _dBContext.AddParameters("WHDelVehicle", userEntity.WHDelVehicle);
                    _dBContext.AddParameters("WHDelRoute", userEntity.WHDelRoute);
                    _dBContext.AddParameters("ARCreditRequests", userEntity.ARCreditRequests);
                    _dBContext.AddParameters("BITab", userEntity.BITab);
                    _dBContext.AddParameters("BICubeAdd", userEntity.BICubeAdd);
                    _dBContext.AddParameters("BICubeEdit", userEntity.BICubeEdit);
                    _dBContext.AddParameters("BICubeDelete", userEntity.BICubeDelete);
                    _dBContext.AddParameters("BIViewAdd", userEntity.BIViewAdd);
                    _dBContext.AddParameters("BIViewEdit", userEntity.BIViewEdit);
                    _dBContext.AddParameters("BIViewDelete", userEntity.BIViewDelete);
                    _dBContext.AddParameters("ARSendPricelists", userEntity.ARSendPricelists);
                    _dBContext.AddParameters("InvNumConv", userEntity.InvNumConv);
                    _dBContext.AddParameters("InvSerialTypes", userEntity.InvSerialTypes);
                    _dBContext.AddParameters("APCats", userEntity.APCats);
                    _dBContext.AddParameters("ARPrintPreview", userEntity.ARPrintPreview);
                    _dBContext.AddParameters("ARCNChangesAllowed", userEntity.ARCNChangesAllowed);
                    _dBContext.AddParameters("ARPriceChangeAllowed", userEntity.ARPriceChangeAllowed);
                    _dBContext.AddParameters("APDNChangesAllowed", userEntity.APDNChangesAllowed);
                    _dBContext.AddParameters("ARInvoiceAdjAllowed", userEntity.ARInvoiceAdjAllowed);
                    _dBContext.AddParameters("ARAllowCreditNotesAndRequestItems", userEntity.ARAllowCreditNotesAndRequestItems);
                    _dBContext.AddParameters("APPaymentApprovals", userEntity.APPaymentApprovals);
                    _dBContext.AddParameters("InvForecasting", userEntity.InvForecasting);
                    _dBContext.AddParameters("InvBarcode", userEntity.InvBarcode);
                    _dBContext.AddParameters("InvItemCostUpdater", userEntity.InvItemCostUpdater);
                    _dBContext.AddParameters("InvItemRenaming", userEntity.InvItemRenaming);
                    _dBContext.AddParameters("APECOMSettings", userEntity.APECOMSettings);
                    _dBContext.AddParameters("APShowStatsOnDocs", userEntity.APShowStatsOnDocs);
                    _dBContext.AddParameters("ARShowStatsOnDocs", userEntity.ARShowStatsOnDocs);
                    _dBContext.AddParameters("GLOpenItemAlloc", userEntity.GLOpenItemAlloc);
                    _dBContext.AddParameters("GLLR", userEntity.GLLR);
                    _dBContext.AddParameters("GLLRFin", userEntity.GLLRFin);
                    _dBContext.AddParameters("GLLRFinBalSheetStd", userEntity.GLLRFinBalSheetStd);
                    _dBContext.AddParameters("GLLRFinBalSheetComp", userEntity.GLLRFinBalSheetComp);
                    _dBContext.AddParameters("GLLRFinIncomeStd", userEntity.GLLRFinIncomeStd);
                    _dBContext.AddParameters("GLLRFinIncomeComp", userEntity.GLLRFinIncomeComp);
                    _dBContext.AddParameters("GLLRFinIncomeMulti", userEntity.GLLRFinIncomeMulti);
                    _dBContext.AddParameters("GLLRFinIncomeGP", userEntity.GLLRFinIncomeGP);
                    _dBContext.AddParameters("GLLRFinIncomeMini", userEntity.GLLRFinIncomeMini);
                    _dBContext.AddParameters("GLLRFinTrialBal", userEntity.GLLRFinTrialBal);
                    _dBContext.AddParameters("GLLRFinPerMovement", userEntity.GLLRFinPerMovement);
                    _dBContext.AddParameters("GLLRFinMultiCompany", userEntity.GLLRFinMultiCompany);
                    _dBContext.AddParameters("GLLRTran", userEntity.GLLRTran);
                    _dBContext.AddParameters("GLLRTranLedger", userEntity.GLLRTranLedger);
                    _dBContext.AddParameters("GLLRTranEntryType", userEntity.GLLRTranEntryType);
                    _dBContext.AddParameters("GLLRTranTax", userEntity.GLLRTranTax);
                    _dBContext.AddParameters("GLLRTranDocTran", userEntity.GLLRTranDocTran);
                    _dBContext.AddParameters("GLLRBudgets", userEntity.GLLRBudgets);
                    _dBContext.AddParameters("GLLRBudgetsAmounts", userEntity.GLLRBudgetsAmounts);
                    _dBContext.AddParameters("GLLRBudgetsCompIncome", userEntity.GLLRBudgetsCompIncome);
                    _dBContext.AddParameters("GLLRBudgetsCompIncomeF", userEntity.GLLRBudgetsCompIncomeF);
                    _dBContext.AddParameters("GLLRBudgetsCompBalSheet", userEntity.GLLRBudgetsCompBalSheet);
                    _dBContext.AddParameters("GLLRDept", userEntity.GLLRDept);
                    _dBContext.AddParameters("GLLRDeptBalSheetStd", userEntity.GLLRDeptBalSheetStd);
                    _dBContext.AddParameters("GLLRDeptIncomeStd", userEntity.GLLRDeptIncomeStd);
                    _dBContext.AddParameters("GLLRDeptIncomeComp", userEntity.GLLRDeptIncomeComp);
                    _dBContext.AddParameters("GLLRDeptTrialBal", userEntity.GLLRDeptTrialBal);
                    _dBContext.AddParameters("GLLRDeptLedger", userEntity.GLLRDeptLedger);
                    _dBContext.AddParameters("GLLRDeptBudgetAmounts", userEntity.GLLRDeptBudgetAmounts);
                    _dBContext.AddParameters("GLLRDeptCompIncome", userEntity.GLLRDeptCompIncome);
                    _dBContext.AddParameters("GLLRLists", userEntity.GLLRLists);
                    _dBContext.AddParameters("GLLRListsAccounts", userEntity.GLLRListsAccounts);
                    _dBContext.AddParameters("GLLRListsAccountSets", userEntity.GLLRListsAccountSets);
                    _dBContext.AddParameters("GLLRListsJournalCodes", userEntity.GLLRListsJournalCodes);
                    _dBContext.AddParameters("GLCR", userEntity.GLCR);
                    _dBContext.AddParameters("GLCRFin", userEntity.GLCRFin);
                    _dBContext.AddParameters("GLCRFinIncome", userEntity.GLCRFinIncome);
                    _dBContext.AddParameters("GLCRFinIncomeMulti", userEntity.GLCRFinIncomeMulti);
                    _dBContext.AddParameters("GLCRTran", userEntity.GLCRTran);
                    _dBContext.AddParameters("GLCRTranAlloc", userEntity.GLCRTranAlloc);
                    _dBContext.AddParameters("GLCRTranAllocMissing", userEntity.GLCRTranAllocMissing);
                    _dBContext.AddParameters("GLCRBudget", userEntity.GLCRBudget);
                    _dBContext.AddParameters("GLCRBudgetCompBudget", userEntity.GLCRBudgetCompBudget);
                    _dBContext.AddParameters("GLCRLists", userEntity.GLCRLists);
                    _dBContext.AddParameters("GLCRListsProfitCenters", userEntity.GLCRListsProfitCenters);
                    _dBContext.AddParameters("APPR", userEntity.APPR);
                    _dBContext.AddParameters("APPRFin", userEntity.APPRFin);
                    _dBContext.AddParameters("APPRFinVendorAged", userEntity.APPRFinVendorAged);
                    _dBContext.AddParameters("APPRTran", userEntity.APPRTran);
                    _dBContext.AddParameters("APPRTranVendorPurchases", userEntity.APPRTranVendorPurchases);
                    _dBContext.AddParameters("APPRTranPendingPurchaseOrders", userEntity.APPRTranPendingPurchaseOrders);
                    _dBContext.AddParameters("APPRTranPendingPurchaseReq", userEntity.APPRTranPendingPurchaseReq);
                    _dBContext.AddParameters("APPRTranVendorTran", userEntity.APPRTranVendorTran);
                    _dBContext.AddParameters("APETIMSPurchasesTrans", userEntity.APETIMSPurchasesTrans);
                    _dBContext.AddParameters("APPRLists", userEntity.APPRLists);
                    _dBContext.AddParameters("APPRListsVendors", userEntity.APPRListsVendors);
                    _dBContext.AddParameters("APPRListsContacts", userEntity.APPRListsContacts);
                    _dBContext.AddParameters("ARRR", userEntity.ARRR);
                    _dBContext.AddParameters("ARRRFin", userEntity.ARRRFin);
                    _dBContext.AddParameters("ARRRFinCustAged", userEntity.ARRRFinCustAged);
                    _dBContext.AddParameters("ARRRFinCallSheet", userEntity.ARRRFinCallSheet);
                    _dBContext.AddParameters("ARRRFinCustStatements", userEntity.ARRRFinCustStatements);
                    _dBContext.AddParameters("ARRRFinSalesStatements", userEntity.ARRRFinSalesStatements);
                    _dBContext.AddParameters("ARRRFinInvoiceGP", userEntity.ARRRFinInvoiceGP);
                    _dBContext.AddParameters("ARRRFinCustProfiability", userEntity.ARRRFinCustProfiability);
                    _dBContext.AddParameters("ARRRFinCustSalesTargets", userEntity.ARRRFinCustSalesTargets);
                    _dBContext.AddParameters("ARRRFinCustSalesTrends", userEntity.ARRRFinCustSalesTrends);
                    _dBContext.AddParameters("ARRRFinSPPerf", userEntity.ARRRFinSPPerf);
                    _dBContext.AddParameters("ARRRFinSPTargets", userEntity.ARRRFinSPTargets);
                    _dBContext.AddParameters("ARRRTran", userEntity.ARRRTran);
                    _dBContext.AddParameters("ARRRTranCustSales", userEntity.ARRRTranCustSales);
                    _dBContext.AddParameters("ARRRTranSPSales", userEntity.ARRRTranSPSales);
                    _dBContext.AddParameters("ARRRTranSPMissing", userEntity.ARRRTranSPMissing);
                    _dBContext.AddParameters("ARRRTranInvoiceDocs", userEntity.ARRRTranInvoiceDocs);
                    _dBContext.AddParameters("ARRRTranCashUp", userEntity.ARRRTranCashUp);
                    _dBContext.AddParameters("ARRRTranPendingSalesOrders", userEntity.ARRRTranPendingSalesOrders);
                    _dBContext.AddParameters("ARRRTranClosedSalesOrders", userEntity.ARRRTranClosedSalesOrders);
                    _dBContext.AddParameters("ARRRTranCredits", userEntity.ARRRTranCredits);
                    _dBContext.AddParameters("ARRRTranCustTran", userEntity.ARRRTranCustTran);
                    _dBContext.AddParameters("ARRRTranOpenQuotes", userEntity.ARRRTranOpenQuotes);
                    _dBContext.AddParameters("ARRRLists", userEntity.ARRRLists);
                    _dBContext.AddParameters("ARRRListsPricelist", userEntity.ARRRListsPricelist);
                    _dBContext.AddParameters("ARRRListsCustomers", userEntity.ARRRListsCustomers);
                    _dBContext.AddParameters("ARRRListsSalesPersons", userEntity.ARRRListsSalesPersons);
                    _dBContext.AddParameters("ARRRListsContactsList", userEntity.ARRRListsContactsList);
                    _dBContext.AddParameters("IR", userEntity.IR);
                    _dBContext.AddParameters("IRFin", userEntity.IRFin);
                    _dBContext.AddParameters("IRFinInvAged", userEntity.IRFinInvAged);
                    _dBContext.AddParameters("IRFinInvValuation", userEntity.IRFinInvValuation);
                    _dBContext.AddParameters("IRFinLocSum", userEntity.IRFinLocSum);
                    _dBContext.AddParameters("IRFinInvLoc", userEntity.IRFinInvLoc);
                    _dBContext.AddParameters("IRFinQuantity", userEntity.IRFinQuantity);
                    _dBContext.AddParameters("IRFinQuantityLoc", userEntity.IRFinQuantityLoc);
                    _dBContext.AddParameters("IRFinInvSalesTargets", userEntity.IRFinInvSalesTargets);
                    _dBContext.AddParameters("IRTran", userEntity.IRTran);
                    _dBContext.AddParameters("IRTranInvSales", userEntity.IRTranInvSales);
                    _dBContext.AddParameters("IRTranInvTran", userEntity.IRTranInvTran);
                    _dBContext.AddParameters("IRTranInvLedger", userEntity.IRTranInvLedger);
                    _dBContext.AddParameters("IRTranInvLedgerLoc", userEntity.IRTranInvLedgerLoc);
                    _dBContext.AddParameters("IRTranNegInvCorrections", userEntity.IRTranNegInvCorrections);
                    _dBContext.AddParameters("IRTranPricelistChangeLog", userEntity.IRTranPricelistChangeLog);
                    _dBContext.AddParameters("IRTranSegInvMovement", userEntity.IRTranSegInvMovement);
                    _dBContext.AddParameters("IRTranSegInvSales", userEntity.IRTranSegInvSales);
                    _dBContext.AddParameters("IRTranSerializedItemTracking", userEntity.IRTranSerializedItemTracking);
                    _dBContext.AddParameters("IRTranLotNumMovement", userEntity.IRTranLotNumberMovement);
                    _dBContext.AddParameters("IRLists", userEntity.IRLists);
                    _dBContext.AddParameters("IRListsPricing", userEntity.IRListsPricing);
                    _dBContext.AddParameters("IRListsInventory", userEntity.IRListsInventory);
                    _dBContext.AddParameters("IRListsStockCountSheets", userEntity.IRListsStockCountSheets);
                    _dBContext.AddParameters("IRListsAdjustments", userEntity.IRListsAdjustments);
                    _dBContext.AddParameters("WR", userEntity.WR);
                    _dBContext.AddParameters("WROrders", userEntity.WROrders);
                    _dBContext.AddParameters("WROrdersPendingPurchaseOrders", userEntity.WROrdersPendingPurchaseOrders);
                    _dBContext.AddParameters("WROrdersPendingSalesOrders", userEntity.WROrdersPendingSalesOrders);
                    _dBContext.AddParameters("POSR", userEntity.POSR);
                    _dBContext.AddParameters("POSRFin", userEntity.POSRFin);
                    _dBContext.AddParameters("POSRFinDrawerClosing", userEntity.POSRFinDrawerClosing);
                    _dBContext.AddParameters("POSRFinCashierVariance", userEntity.POSRFinCashierVariance);
                    _dBContext.AddParameters("POSRLists", userEntity.POSRLists);
                    _dBContext.AddParameters("POSRListsCashDrawers", userEntity.POSRListsCashDrawers);
                    _dBContext.AddParameters("BR", userEntity.BR);
                    _dBContext.AddParameters("BRProj", userEntity.BRProj);
                    _dBContext.AddParameters("BRProjTender", userEntity.BRProjTender);
                    _dBContext.AddParameters("BRProjAlloc", userEntity.BRProjAlloc);
                    _dBContext.AddParameters("BRProjMissingAllow", userEntity.BRProjMissingAllow);
                    _dBContext.AddParameters("BRProjSalesMatrix", userEntity.BRProjSalesMatrix);
                    _dBContext.AddParameters("BRProjPurchMatrix", userEntity.BRProjPurchMatrix);
                    _dBContext.AddParameters("BRProjCombinedMatrix", userEntity.BRProjCombinedMatrix);
                    _dBContext.AddParameters("BRProjActvsBudget", userEntity.BRProjActvsBudget);
                    _dBContext.AddParameters("BRAdmin", userEntity.BRAdmin);
                    _dBContext.AddParameters("BRAdminHistory", userEntity.BRAdminHistory);
                    _dBContext.AddParameters("SMSRLog", userEntity.SMSRLog);
                    _dBContext.AddParameters("GLJournalReports", userEntity.GLJournalReports);
                    _dBContext.AddParameters("GLTransactionReports", userEntity.GLTransactionReports);
                    _dBContext.AddParameters("GLZRAVatTrans", userEntity.GLZRAVatTrans);
                    _dBContext.AddParameters("APPaymentsReports", userEntity.APPaymentsReports);
                    _dBContext.AddParameters("APTransactionsReports", userEntity.APTransactionsReports);
                    _dBContext.AddParameters("ARReceiptsReports", userEntity.ARReceiptsReports);
                    _dBContext.AddParameters("ARTransactionsReports", userEntity.ARTransactionsReports);
                    _dBContext.AddParameters("ISalesReports", userEntity.ISalesReports);
                    _dBContext.AddParameters("ITransactionsReports", userEntity.ITransactionsReports);
                    _dBContext.AddParameters("SMSR", userEntity.SMSR);
                    _dBContext.AddParameters("FHQCanApprove", userEntity.FHQCanApprove);
                    _dBContext.AddParameters("FHQCreatePurchaseOrder", userEntity.FHQCreatePurchaseOrder);
                    _dBContext.AddParameters("ARViewMarginPercentage", userEntity.ARViewMarginPercentage);
                    _dBContext.AddParameters("APPendingPayApprovals", userEntity.APPendingPayApprovals);
                    _dBContext.AddParameters("GLLRTranCashBook", userEntity.GLLRTranCashBook);
                    _dBContext.AddParameters("APPRTranVendAccrual", userEntity.APPRTranVendAccrual);
                    _dBContext.AddParameters("IRListsItemWhereUsed", userEntity.IRListsItemWhereUsed);
                    _dBContext.AddParameters("IRTranBillOfMaterials", userEntity.IRTranBillOfMaterials);
                    _dBContext.AddParameters("APBulkRFQ", userEntity.APBulkRFQ);
                    _dBContext.AddParameters("InvProdSchedule", userEntity.InvProdSchedule);
                    _dBContext.AddParameters("InvWorkCentres", userEntity.InvWorkCentres);
                    _dBContext.AddParameters("IRListsProductionSchedule", userEntity.IRListsProductionSchedule);
                    _dBContext.AddParameters("APPRTranBulkRFQ", userEntity.APPRTranBulkRFQ);
                    _dBContext.AddParameters("RecReceiptsReversal", userEntity.RecReceiptsReversal);
                    _dBContext.AddParameters("ARRRTranSalesSummary", userEntity.ARRRTranSalesSummary);
                    _dBContext.AddParameters("DashMain", userEntity.DashMain);
                    _dBContext.AddParameters("DashBusiness", userEntity.DashBusiness);
                    _dBContext.AddParameters("DashAR", userEntity.DashAR);
                    _dBContext.AddParameters("ARChangeCustOnSO", userEntity.ARChangeCustOnSO);
                    _dBContext.AddParameters("ARChangeCustOnSQ", userEntity.ARChangeCustOnSQ);
                    _dBContext.AddParameters("APOrdersRemove", userEntity.APOrdersRemove);
                    _dBContext.AddParameters("APReqRemove", userEntity.APReqRemove);
                    _dBContext.AddParameters("AROrdersRemove", userEntity.AROrdersRemove);
                    _dBContext.AddParameters("ARQuotesRemove", userEntity.ARQuotesRemove);
                    _dBContext.AddParameters("ARCreditRequestsRemove", userEntity.ARCreditRequestsRemove);
                    _dBContext.AddParameters("APBlockTax", userEntity.APBlockTax);
                    _dBContext.AddParameters("ARBlockTax", userEntity.ARBlockTax);
                    _dBContext.AddParameters("APBulkRFQRemove", userEntity.APBulkRFQRemove);
                    _dBContext.AddParameters("ARQuSysRemove", userEntity.ARQuSysRemove);
                    _dBContext.AddParameters("WHStPickRemove", userEntity.WHStPickRemove);
                    _dBContext.AddParameters("WHRecRemove", userEntity.WHRecRemove);
                    _dBContext.AddParameters("WHShpRemove", userEntity.WHShpRemove);
                    _dBContext.AddParameters("WHContRemove", userEntity.WHContRemove);
                    _dBContext.AddParameters("ARMatrixType", userEntity.ARMatrixType);
                    _dBContext.AddParameters("ARMatrixTypeEdit", userEntity.ARMatrixTypeEdit);
                    _dBContext.AddParameters("ARMatrixTypeRemove", userEntity.ARMatrixTypeRemove);
                    _dBContext.AddParameters("IRTranInvEfficiency", userEntity.IRTranInvEfficiency);
                    _dBContext.AddParameters("InvLotNumExpiryDates", userEntity.InvLotNumExpiryDates);
                    _dBContext.AddParameters("ARRRTranMatrixTypeChangeLog", userEntity.ARRRTranMatrixTypeChangeLog);
                    _dBContext.AddParameters("InvBulkLabelPrinting", userEntity.InvBulkLabelPrinting);
                    _dBContext.AddParameters("InvVoucher", userEntity.InvVoucher);
                    _dBContext.AddParameters("InvShowItemCost", userEntity.InvShowItemCost);
                    _dBContext.AddParameters("InvWebstoreSync", userEntity.InvWebstoreSync);
                    _dBContext.AddParameters("SalesName", string.IsNullOrEmpty(userEntity.SalesName) ? (object)DBNull.Value : userEntity.SalesName);
                    _dBContext.AddParameters("ARDept", userEntity.ARDept.HasValue ? (object)userEntity.ARDept : (object)DBNull.Value);
                    _dBContext.AddParameters("APDept", userEntity.APDept.HasValue ? (object)userEntity.APDept : (object)DBNull.Value);
                    _dBContext.AddParameters("ARVoucerReprint", userEntity.ARVoucerReprint);
                    _dBContext.AddParameters("ARChangeDocInfo", userEntity.ARChangeDocInfo);
                    _dBContext.AddParameters("APChangeDocInfo", userEntity.APChangeDocInfo);
                    _dBContext.AddParameters("FADepreciateAsset", userEntity.FADepreciateAsset);
                    _dBContext.AddParameters("FAAssets", userEntity.FAAssets);
                    _dBContext.AddParameters("FAAssetTypes", userEntity.FAAssetTypes);
                    _dBContext.AddParameters("FADepreciationMethods", userEntity.FADepreciationMethods);
                    _dBContext.AddParameters("FACostTypes", userEntity.FACostTypes);
                    _dBContext.AddParameters("FADisposalMethods", userEntity.FADisposalMethods);
                    _dBContext.AddParameters("FAR", userEntity.FAR);
                    _dBContext.AddParameters("FARSummary", userEntity.FARSummary);
                    _dBContext.AddParameters("FARAssetListing", userEntity.FARAssetListing);
                    _dBContext.AddParameters("FARDisposals", userEntity.FARDisposals);
                    _dBContext.AddParameters("FARDepreciationListing", userEntity.FARDepreciationListing);
                    _dBContext.AddParameters("FARAssetPurchases", userEntity.FARAssetPurchases);
                    _dBContext.AddParameters("FARAssetEfficiency", userEntity.FARAssetEfficiency);
                    _dBContext.AddParameters("InvDimensions", userEntity.InvDimensions);
                    _dBContext.AddParameters("InvValueBasedPrice", userEntity.InvValueBasedPrice);
                    _dBContext.AddParameters("InvValueBasedPriceEdit", userEntity.InvValueBasedPriceEdit);
                    _dBContext.AddParameters("InvValueBasedPriceRemove", userEntity.InvValueBasedPriceRemove);
                    _dBContext.AddParameters("FARTran", userEntity.FARTran);
                    _dBContext.AddParameters("FARLists", userEntity.FARLists);
                    _dBContext.AddParameters("ARSOAdjAllowed", userEntity.ARSOAdjAllowed);
                    _dBContext.AddParameters("ARSQAdjAllowed", userEntity.ARSQAdjAllowed);
                    _dBContext.AddParameters("ARFHQAdjAllowed", userEntity.ARFHQAdjAllowed);
                    _dBContext.AddParameters("ARCNAdjAllowed", userEntity.ARCNAdjAllowed);
                    _dBContext.AddParameters("ARCRAdjAllowed", userEntity.ARCRAdjAllowed);
                    _dBContext.AddParameters("ARCreditNotes", userEntity.ARCreditNotes);
                    _dBContext.AddParameters("ARChangeDept", userEntity.ARChangeDept);
                    _dBContext.AddParameters("APInvoiceAdjAllowed", userEntity.APInvoiceAdjAllowed);
                    _dBContext.AddParameters("APPOAdjAllowed", userEntity.APPOAdjAllowed);
                    _dBContext.AddParameters("APPRAdjAllowed", userEntity.APPRAdjAllowed);
                    _dBContext.AddParameters("ARChangeCenter", userEntity.ARChangeCenter);

                    _dBContext.AddParameters("POSEnableEditDiscount", userEntity.POSEnableEditDiscount);
                    _dBContext.AddParameters("POSOrders", userEntity.POSOrders);
                    _dBContext.AddParameters("POSQuotes", userEntity.POSQuotes);
                    _dBContext.AddParameters("POSConvertOrders", userEntity.POSConvertOrders);
                    _dBContext.AddParameters("POSConvertQuotes", userEntity.POSConvertQuotes);
                    _dBContext.AddParameters("POSAuthPayByAccount", userEntity.POSAuthPayByAccount);
                    _dBContext.AddParameters("POSAuthoriseRefunds", userEntity.POSAuthoriseRefunds);
                    _dBContext.AddParameters("ARCreditBlockSI", userEntity.ARCreditBlockSI);
                    _dBContext.AddParameters("ARCreditBlockSO", userEntity.ARCreditBlockSO);
                    _dBContext.AddParameters("ARDeliveryAdvice", userEntity.ARDeliveryAdvice);
                    _dBContext.AddParameters("ARDeliveryAdviceRemove", userEntity.ARDeliveryAdviceRemove);
                    _dBContext.AddParameters("InvCanChangeSellingPrice", userEntity.InvCanChangeSellingPrice);
                    _dBContext.AddParameters("ARSalesPersonChangeApproval", userEntity.ARSalesPersonChangeApproval);
                    _dBContext.AddParameters("IRFinInvCostAnalysis", userEntity.IRFinInvCostAnalysis);
                    _dBContext.AddParameters("MFWorkOrders", userEntity.MFWorkOrders);
                    _dBContext.AddParameters("MFJobs", userEntity.MFJobs);
                    _dBContext.AddParameters("MFJobAdjustApproval", userEntity.MFJobAdjustApproval);
                    _dBContext.AddParameters("MFProductionSchedule", userEntity.MFProductionSchedule);
                    _dBContext.AddParameters("MFPostWIP", userEntity.MFPostWIP);
                    _dBContext.AddParameters("MFBillOfMaterial", userEntity.MFBillOfMaterial);
                    _dBContext.AddParameters("MFBOMAdjustApproval", userEntity.MFBOMAdjustApproval);
                    _dBContext.AddParameters("MFWorkCentres", userEntity.MFWorkCentres);
                    _dBContext.AddParameters("MFLabour", userEntity.MFLabour);
                    _dBContext.AddParameters("MFMachinery", userEntity.MFMachinery);
                    _dBContext.AddParameters("MFTransferJobs", userEntity.MFTransferJobs);
                    _dBContext.AddParameters("MFR", userEntity.MFR);
                    _dBContext.AddParameters("MFRTran", userEntity.MFRTran);
                    _dBContext.AddParameters("MFRWorkInProgress", userEntity.MFRWorkInProgress);
                    _dBContext.AddParameters("MFRLists", userEntity.MFRLists);
                    _dBContext.AddParameters("MFRBillOfMaterial", userEntity.MFRBillOfMaterial);
                    _dBContext.AddParameters("MFRResource", userEntity.MFRResource);
                    _dBContext.AddParameters("MFRItemWhereUsed", userEntity.MFRItemWhereUsed);
                    _dBContext.AddParameters("MFRSerialLotOutOfSeq", userEntity.MFRSerialLotOutOfSeq);
                    _dBContext.AddParameters("MFRMRP", userEntity.MFRMRP);
                    _dBContext.AddParameters("InvWorkOrder", userEntity.InvWorkOrder);
                    _dBContext.AddParameters("InvIntReq", userEntity.InvIntReq);
                    _dBContext.AddParameters("InvIssReq", userEntity.InvIssReq);
                    _dBContext.AddParameters("ARRRTranCustAccrual", userEntity.ARRRTranCustAccrual);
                    _dBContext.AddParameters("ARRRFinOrderStatement", userEntity.ARRRFinOrderStatement);
                    _dBContext.AddParameters("IRListsInvIntReq", userEntity.IRListsInvIntReq);
                    _dBContext.AddParameters("MFCloseJobs", userEntity.MFCloseJobs);
                    _dBContext.AddParameters("FAAssetsDisposal", userEntity.FAAssetsDisposal);
                    _dBContext.AddParameters("FAAssetsLocations", userEntity.FAAssetsLocations);
                    _dBContext.AddParameters("FARAssetRegister", userEntity.FARAssetRegister);
                    _dBContext.AddParameters("DashAP", userEntity.DashAP);
                    _dBContext.AddParameters("DashInventory", userEntity.DashInventory);
                    _dBContext.AddParameters("DashWarehouse", userEntity.DashWarehouse);
                    _dBContext.AddParameters("APSetupPOApprovers", userEntity.APSetupPQApprovers);
                    _dBContext.AddParameters("ApprovePurchaseOrders", userEntity.ApprovePurchaseQuotes);
                    _dBContext.AddParameters("MFRWCTransfer", userEntity.MFRWCTransfer);
                    _dBContext.AddParameters("InvCatMarginApproval", userEntity.InvCatMarginApproval);
                    _dBContext.AddParameters("MobSa", userEntity.MobSa);
                    _dBContext.AddParameters("MobSaOrdProcess", userEntity.MobSaOrdProcess);
                    _dBContext.AddParameters("MobSaGeoTrack", userEntity.MobSaGeoTrack);
                    _dBContext.AddParameters("MobPhDash", userEntity.MobPhDash);
                    _dBContext.AddParameters("MobPhDashBankBal", userEntity.MobPhDashBankBal);
                    _dBContext.AddParameters("MobPhDashSalesItemComp", userEntity.MobPhDashSalesItemComp);
                    _dBContext.AddParameters("MobPhDashSalesCustCat", userEntity.MobPhDashSalesCustCat);
                    _dBContext.AddParameters("MobPhDashOutCustCat", userEntity.MobPhDashOutCustCat);
                    _dBContext.AddParameters("MobPhDashCustVendBal", userEntity.MobPhDashCustVendBal);
                    _dBContext.AddParameters("MobPhDashInvQty", userEntity.MobPhDashInvQty);
                    _dBContext.AddParameters("MobPhDashSalesPerf", userEntity.MobPhDashSalesPerf);
                    _dBContext.AddParameters("MobPhPOApproval", userEntity.MobPhPOApproval);
                    _dBContext.AddParameters("MobPhDashTimesheet", userEntity.MobPhDashTimesheet);
                    _dBContext.AddParameters("BRProjClaimStatement", userEntity.BRProjClaimStatement);
                    _dBContext.AddParameters("ARRRTranCancelSalesDocs", userEntity.ARRRTranCancelSalesDocs);
                    _dBContext.AddParameters("AREditDeliveryMethod", userEntity.AREditDeliveryMethod);
                    _dBContext.AddParameters("InvIsRepackaging", userEntity.InvIsRepackaging);
                    _dBContext.AddParameters("IRRepackaging", userEntity.IRRepackaging);
                    _dBContext.AddParameters("ContractBilling", userEntity.ContractBilling);
                    _dBContext.AddParameters("ContractBillingType", userEntity.ContractBillingType);
                    _dBContext.AddParameters("ProcessContractBilling", userEntity.ProcessContractBilling);
                    _dBContext.AddParameters("ARRRecurringInvoice", userEntity.ARRRecurringInvoice);
                    _dBContext.AddParameters("ARRContractExpiry", userEntity.ARRContractExpiry);
                    _dBContext.AddParameters("ARRContractReconciliation", userEntity.ARRContractReconciliation);
                    _dBContext.AddParameters("APReOrders", userEntity.APReOrders);
                    _dBContext.AddParameters("ARShipmentsAuditTrail", userEntity.ARShipmentsAuditTrail);
                    _dBContext.AddParameters("WHDelMethod", userEntity.WHDelMethod);
                    _dBContext.AddParameters("BankManager", userEntity.BankManager);
                    _dBContext.AddParameters("APPRTranInvoiceDocs", userEntity.APPRTranInvoiceDocs);
                    _dBContext.AddParameters("MFRJobStatus", userEntity.MFRJobStatus);
                    _dBContext.AddParameters("ARSalesOrderEDI", userEntity.ARSalesOrderEDI);
                    _dBContext.AddParameters("WHRecAdjust", userEntity.WHRecAdjust);
                    _dBContext.AddParameters("APReturn", userEntity.APReturn);
                    _dBContext.AddParameters("RetAprAdjust", userEntity.RetAprAdjust);
                    _dBContext.AddParameters("ARDeliveryAdviceAdjustApproval", userEntity.ARDeliveryAdviceAdjustApproval);
                    _dBContext.AddParameters("IRFinInvBin", userEntity.IRFinInvBin);
                    _dBContext.AddParameters("MFRProdVariance", userEntity.MFRProdVariance);
                    _dBContext.AddParameters("MFRManVariance", userEntity.MFRManVariance);
                    _dBContext.AddParameters("APPriceChangeAllowed", userEntity.APPriceChangeAllowed);
                    _dBContext.AddParameters("DashManage", userEntity.DashManage);
                    _dBContext.AddParameters("MergeAcct", userEntity.MergeAcct);
                    _dBContext.AddParameters("WSWorkshop", userEntity.WSWorkshop);
                    _dBContext.AddParameters("WSBrowser", userEntity.WSBrowser);
                    _dBContext.AddParameters("WSInvoice", userEntity.WSInvoice);
                    _dBContext.AddParameters("WSInvoiceAdjAllowed", userEntity.WSInvoiceAdjAllowed);
                    _dBContext.AddParameters("WSPrintPreview", userEntity.WSPrintPreview);
                    _dBContext.AddParameters("WSProcessJob", userEntity.WSProcessJob);
                    _dBContext.AddParameters("WSProcessJobRemove", userEntity.WSProcessJobRemove);
                    _dBContext.AddParameters("WSProcessJobAdjAllowed", userEntity.WSProcessJobAdjAllowed);
                    _dBContext.AddParameters("WSQuote", userEntity.WSQuote);
                    _dBContext.AddParameters("WSQuoteRemove", userEntity.WSQuoteRemove);
                    _dBContext.AddParameters("WSQuoteAdjAllowed", userEntity.WSQuoteAdjAllowed);
                    _dBContext.AddParameters("WSCreditNote", userEntity.WSCreditNote);
                    _dBContext.AddParameters("WSCNChangesAllowed", userEntity.WSCNChangesAllowed);
                    _dBContext.AddParameters("WSCNAdjAllowed", userEntity.WSCNAdjAllowed);
                    _dBContext.AddParameters("WSCreditRequest", userEntity.WSCreditRequest);
                    _dBContext.AddParameters("WSCreditRequestsRemove", userEntity.WSCreditRequestsRemove);
                    _dBContext.AddParameters("WSCRAdjAllowed", userEntity.WSCRAdjAllowed);
                    _dBContext.AddParameters("WSAllowCreditNotesAndRequestItems", userEntity.WSAllowCreditNotesAndRequestItems);
                    _dBContext.AddParameters("WSReceipts", userEntity.WSReceipts);
                    _dBContext.AddParameters("WSReceiptsReversal", userEntity.WSReceiptsReversal);
                    _dBContext.AddParameters("WSServiceableItem", userEntity.WSServiceableItem);
                    _dBContext.AddParameters("WSServiceableItemType", userEntity.WSServiceableItemType);
                    _dBContext.AddParameters("WSJobTemplate", userEntity.WSJobTemplate);
                    _dBContext.AddParameters("WSSetupTechnician", userEntity.WSSetupTechnician);
                    _dBContext.AddParameters("WSSchedule", userEntity.WSSchedule);
                    _dBContext.AddParameters("WSInventoryIssue", userEntity.WSInventoryIssue);
                    _dBContext.AddParameters("workshop0", userEntity.workshop0);
                    _dBContext.AddParameters("WSTran", userEntity.WSTran);
                    _dBContext.AddParameters("WSWorkInProgress", userEntity.WSWorkInProgress);
                    _dBContext.AddParameters("WSJobProfitability", userEntity.WSJobProfitability);
                    _dBContext.AddParameters("WSResourceUsage", userEntity.WSResourceUsage);
                    _dBContext.AddParameters("WSJobCostVariance", userEntity.WSJobCostVariance);
                    _dBContext.AddParameters("WSLists", userEntity.WSLists);
                    _dBContext.AddParameters("WSJobTemplateList", userEntity.WSJobTemplateList);
                    _dBContext.AddParameters("WSProcDocuments", userEntity.WSProcDocuments);
                    _dBContext.AddParameters("WSViewMarginPercentage", userEntity.WSViewMarginPercentage);
                    _dBContext.AddParameters("WSCreditBlockIJB", userEntity.WSCreditBlockIJB);
                    _dBContext.AddParameters("WSCreditBlockPJB", userEntity.WSCreditBlockPJB);
                    _dBContext.AddParameters("ARConfirmDeliveryAllowed", userEntity.ARConfirmDeliveryAllowed);
                    _dBContext.AddParameters("GLContracts", userEntity.GLContracts);
                    _dBContext.AddParameters("GLLRContracts", userEntity.GLLRContracts);
                    _dBContext.AddParameters("GLLRContractsMonthly", userEntity.GLLRContractsMonthly);
                    _dBContext.AddParameters("GLLRContractsIncomeStatement", userEntity.GLLRContractsIncomeStatement);
                    _dBContext.AddParameters("POSPayouts", userEntity.POSPayouts);
                    _dBContext.AddParameters("ARLayby", userEntity.ARLayby);
                    _dBContext.AddParameters("ARChangeCustOnLB", userEntity.ARChangeCustOnLB);
                    _dBContext.AddParameters("ARLaybyRemove", userEntity.ARLaybyRemove);
                    _dBContext.AddParameters("ARLBAdjAllowed", userEntity.ARLBAdjAllowed);
                    _dBContext.AddParameters("ARCreditBlockLB", userEntity.ARCreditBlockLB);
                    _dBContext.AddParameters("POSLayby", userEntity.POSLayby);
                    _dBContext.AddParameters("POSConvertLayby", userEntity.POSConvertLayby);
                    _dBContext.AddParameters("APVenRecon", userEntity.APVenRecon);
                    _dBContext.AddParameters("APVenReconWorksheet", userEntity.APVenReconWorksheet);
                    _dBContext.AddParameters("APBuyers", userEntity.APBuyers);
                    _dBContext.AddParameters("APVenReconTypes ", userEntity.APVenReconTypes);
                    _dBContext.AddParameters("BRProjResources", userEntity.BRProjResources);
                    _dBContext.AddParameters("BRProjFinInfo", userEntity.BRProjFinInfo);
                    _dBContext.AddParameters("BRProjChecklist", userEntity.BRProjChecklist);
                    _dBContext.AddParameters("BRProjCashFlow", userEntity.BRProjCashFlow);
                    _dBContext.AddParameters("ARPODManagement", userEntity.ARPODManagement);
                    _dBContext.AddParameters("InvEmployee", userEntity.InvEmployee);
                    _dBContext.AddParameters("ApproveInventoryRequistion", userEntity.ApproveInventoryRequistion);
                    _dBContext.AddParameters("APSetupIRApprovers ", userEntity.APSetupIRApprovers);
                    _dBContext.AddParameters("POSAuthoriseReturn ", userEntity.POSAuthoriseReturn);
                    _dBContext.AddParameters("BinTransfer ", userEntity.BinTransfer);
                    _dBContext.AddParameters("IBTBranchTransferOrder", userEntity.IBTBranchTransferOrder);
                    _dBContext.AddParameters("IBTBranchTransfer", userEntity.IBTBranchTransfer);
                    _dBContext.AddParameters("IBTBranchTransferReceipt", userEntity.IBTBranchTransferReceipt);
                    _dBContext.AddParameters("IBTGoodsInTransitReport", userEntity.IBTGoodsInTransitReport);
                    _dBContext.AddParameters("ARSoftBOMConfiguration", userEntity.ARSoftBOMConfiguration);
                    _dBContext.AddParameters("POSFormsSetup ", userEntity.POSFormsSetup);
                    _dBContext.AddParameters("IRFinInvPurchaseTargets", userEntity.IRFinInvPurchaseTargets);
                    _dBContext.AddParameters("APPRBudOnPRApproval", userEntity.APPRBudOnPRApproval);
                    _dBContext.AddParameters("APBudgetAnalysis", userEntity.APBudgetAnalysis);
                    _dBContext.AddParameters("APZRAPurchasesTrans", userEntity.APZRAPurchasesTrans);
                    _dBContext.AddParameters("POSCreateCustomer", userEntity.POSCreateCustomer);
                    _dBContext.AddParameters("POSSync", userEntity.POSSync);
                    _dBContext.AddParameters("MFBOMBlockDesc", userEntity.MFBOMBlockDesc);
                    _dBContext.AddParameters("TrackUser", userEntity.TrackUser);
                    _dBContext.AddParameters("MobPerformanceDashboard", userEntity.MobPerformanceDashboard);
                    _dBContext.AddParameters("OverBudgetReq", userEntity.OverBudgetReq);
                    _dBContext.AddParameters("NonBudgetReq", userEntity.NonBudgetReq);
                    _dBContext.AddParameters("MaterialProfile", userEntity.MaterialProfile);
                    _dBContext.AddParameters("POSReinstallStoredProcedures", userEntity.POSReinstallStoredProcedures);
                    _dBContext.AddParameters("POSRePrintLastInvoice", userEntity.POSRePrintLastInvoice);
                    _dBContext.AddParameters("CRMTaskListing", userEntity.CRMTaskListing);
                    _dBContext.AddParameters("CRMOverdueTask", userEntity.CRMOverdueTask);
                    _dBContext.AddParameters("CRMStatusGroups", userEntity.CRMStatusGroups);
                    _dBContext.AddParameters("CRMProductivity", userEntity.CRMProductivity);
                    _dBContext.AddParameters("InvInventoryActive", userEntity.InvInventoryActive);
                    _dBContext.AddParameters("InvIncompatibleItems", userEntity.InvIncompatibleItems);
                    _dBContext.AddParameters("APRebateSetup", userEntity.APRebateSetup);
                    _dBContext.AddParameters("APProcessRebate", userEntity.APProcessRebate);
                    _dBContext.AddParameters("APRebateReport", userEntity.APRebateReport);
                    _dBContext.AddParameters("ESDSetupRegistration", userEntity.ESDSetupRegistration);
                    _dBContext.AddParameters("ARRRFinSPCOMM", userEntity.ARRRFinSPCOMM);

                    _dBContext.AddParameters("POSOpenCashDrawer", userEntity.POSOpenCashDrawer);
                    _dBContext.AddParameters("WSChangeCenter", userEntity.WSChangeCenter);

                    // mobile user levels
                    _dBContext.AddParameters("MobileUserLoginHistory", userEntity.MobileUserLoginHistory);
                    _dBContext.AddParameters("POSReprintInvoiceFromHistory", userEntity.POSReprintInvoiceFromHistory);
                    _dBContext.AddParameters("POSOpenPreviousReceipts", userEntity.POSOpenPreviousReceipts);
                    _dBContext.AddParameters("POSReversePreviousReceipts", userEntity.POSReversePreviousReceipts);

                    //addding user reg details
                    _dBContext.AddParameters("UserRegDetails", userEntity.UserRegDetails);
                    _dBContext.AddParameters("IsMobileUser", userEntity.IsMobileUser);
                    _dBContext.AddParameters("IsMonitorSalespersonsTracking", userEntity.IsMonitorSalespersonsTracking);
                    _dBContext.AddParameters("IsMobileSalesOrder", userEntity.IsMobileSalesOrder);
                    _dBContext.AddParameters("IsMobileSalesQuote", userEntity.IsMobileSalesQuote);
                    _dBContext.AddParameters("IsMobileFreehandQuote", userEntity.IsMobileFreehandQuote);
                    _dBContext.AddParameters("IsMobileCRMActivities", userEntity.IsMobileCRMActivities);
                    _dBContext.AddParameters("IsMobileCapturePOD", userEntity.IsMobileCapturePOD);
                    _dBContext.AddParameters("IsMobileCustomers", userEntity.IsMobileCustomers);
                    _dBContext.AddParameters("IsMobileExpenseClaims", userEntity.IsMobileExpenseClaims);
                    _dBContext.AddParameters("IsMobileDeliveryAdvice", userEntity.IsMobileDeliveryAdvice);
                    _dBContext.AddParameters("IsMobileEnuiriesByItem", userEntity.IsMobileEnuiriesByItem);
                    _dBContext.AddParameters("IsMobileEnuiriesByLocation", userEntity.IsMobileEnuiriesByLocation);
                    _dBContext.AddParameters("IsMobileWarehouseTransfer", userEntity.IsMobileWarehouseTransfer);
                    _dBContext.AddParameters("IsMobileBinTransfer", userEntity.IsMobileBinTransfer);
                    _dBContext.AddParameters("IsMobileGoodsReceiving", userEntity.IsMobileGoodsReceiving);
                    _dBContext.AddParameters("IsMobileStockCount", userEntity.IsMobileStockCount);
                    _dBContext.AddParameters("IsMobilePutAway", userEntity.IsMobilePutAway);
                    _dBContext.AddParameters("IsMobileStockPick", userEntity.IsMobileStockPick);
                    _dBContext.AddParameters("IsMobileJobWorkCentreTransfer", userEntity.IsMobileJobWorkCentreTransfer);
                    _dBContext.AddParameters("IsMobileInventoryIssue", userEntity.IsMobileInventoryIssue);
                    _dBContext.AddParameters("VendorName", string.IsNullOrEmpty(userEntity.VendName) ? (object)DBNull.Value : userEntity.VendName);
                    _dBContext.AddParameters("IsMobileWSCreateQuotation", userEntity.IsMobileWSCreateQuotation);
                    _dBContext.AddParameters("IsMobileWSProcessJob", userEntity.IsMobileWSProcessJob);
                    _dBContext.AddParameters("IsMobileWSSchedule", userEntity.IsMobileWSSchedule);
                    _dBContext.AddParameters("IsMobileWSInventoryIssue", userEntity.IsMobileWSInventoryIssue);
                    _dBContext.AddParameters("IsMobileProcuPurchaseRequisitions", userEntity.IsMobileProcuPurchaseRequisitions);
                    _dBContext.AddParameters("IsMobileProcuPurchaseOrder", userEntity.IsMobileProcuPurchaseOrder);
                    _dBContext.AddParameters("IsMobileWSServiceableItem", userEntity.IsMobileWSServiceableItem);
                    _dBContext.AddParameters("WSServiceHistory", userEntity.WSServiceHistory);
                    _dBContext.AddParameters("MFReverseJobs", userEntity.MFReverseJobs);
                    _dBContext.AddParameters("MFReverseJobEditQty", userEntity.MFReverseJobEditQty);
                    _dBContext.AddParameters("WRShipmentReport", userEntity.WRShipmentReport);
                    _dBContext.AddParameters("IsMobileSalesInvoice", userEntity.IsMobileSalesInvoice);
                    _dBContext.AddParameters("IsMobileCreditNoteApproval", userEntity.IsMobileCreditNoteApproval);
                    _dBContext.AddParameters("IsEditComponentCost", userEntity.IsEditComponentCost);
                    _dBContext.AddParameters("IsMobileFinance", userEntity.IsMobileFinance);
                    _dBContext.AddParameters("IsDispensingCashOnCashGuard", userEntity.IsDispensingCashOnCashGuard);
                    _dBContext.AddParameters("MFBOMItemCostsOnReport", userEntity.MFBOMItemCostsOnReport);
                    _dBContext.AddParameters("IsGLApprovalAdjusment", userEntity.IsGLApprovalAdjusment);
                    _dBContext.AddParameters("POSDrawerGroups", userEntity.POSDrawerGroups);
                    #region CRM USERS ACCESS LEVEL

                    _dBContext.AddParameters("DashCRM", userEntity.DashCRM);
                    _dBContext.AddParameters("CRMMyActivities", userEntity.CRMMyActivities);
                    _dBContext.AddParameters("CRMMyActions", userEntity.CRMMyActions);
                    _dBContext.AddParameters("CRMUnassignedActivities", userEntity.CRMUnassignedActivities);
                    _dBContext.AddParameters("CRMNotifications", userEntity.CRMNotifications);
                    _dBContext.AddParameters("CRMAllActivities", userEntity.CRMAllActivities);
                    _dBContext.AddParameters("CRMAllActions", userEntity.CRMAllActions);
                    _dBContext.AddParameters("CRMReports", userEntity.CRMReports);
                    _dBContext.AddParameters("CRMDashboard", userEntity.CRMDashboard);

                    #endregion CRM USERS ACCESS LEVEL

                    _dBContext.AddParameters("DefaultLanguage", userEntity.DefaultLanguage);
                    _dBContext.AddParameters("DefaultCompanyLocation", userEntity.SelectedDefaultCompanyLocation);

                    // Runs the update with the full list built above. The Save that follows
                    // commits the context's pending work before the document row is replaced.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    // The delete and its Save run after the EditUserDetails procedure and before
                    // SaveUsersDoc, all in the same scope. A failure while re-inserting the
                    // document row therefore leaves the scope uncompleted, and the delete is
                    // rolled back with the update as far as the work enlisted.
                    _dBContext.Repository<tblUsersDoc>().Delete(userEntity.UserName);
                    _dBContext.Save();

                    //Remove in case user exists and add again
                    SaveUsersDoc(userEntity);

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        
        /// <summary>
        /// Locks the user's account by setting the lock flag.
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public string LockoutUser(UserEntity userEntity)
        {
            try
            {
                // Runs LockoutUser with only the user name from the entity; no other field of
                // userEntity is read. There is no TransactionScope. The method returns a fixed
                // success message rather than anything reported by the procedure.
                _dBContext.ProcedureName = "LockoutUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userEntity.UserName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "User has been locked out successfully.";
            }
            catch (Exception ex)
            {
                // Every failure is rethrown as a new plain Exception whose message is the fixed
                // prefix plus the original message. The original exception is not attached as the
                // inner exception, so its type and details other than the message do not reach the
                // caller.
                throw new Exception("An error occurred while locking out the user: " + ex.Message);
            }
        }
        #endregion Crud Page Operations

        /// <summary>
        /// Deletes the tblUsersDoc row keyed by username and saves immediately. There is no
        /// try/catch and no TransactionScope in this method, so exceptions pass straight to the
        /// caller. EditUserDetails performs the same delete inline rather than calling this method.
        /// </summary>
        public void DeleteUsersDoc(string username)
        {
            _dBContext.Repository<tblUsersDoc>().Delete(username);
            _dBContext.Save();
        }

        /// <summary>
        /// Saves User Document in tblUsersDoc
        /// </summary>
        /// <param name="userEntity"></param>
        /// <returns></returns>
        public string SaveUsersDoc(UserEntity userEntity)
        {
            try
            {
                // Opens a TransactionScope with default options. When called from SaveUserDetails
                // or EditUserDetails it joins their ambient transaction, so the outer Complete
                // decides the commit. When called on its own, its Complete below commits the
                // insert.
                using (var scope = new TransactionScope())
                {
                    // ClearParameters runs first because _dBContext still holds the previous
                    // procedure's long parameter list when this method is called right after
                    // SaveUserDetails or EditUserDetails.
                    _dBContext.ClearParameters();
                    _dBContext.ProcedureName = "UserDocInsert";
                    _dBContext.CreateParameters();

                    _dBContext.AddParameters("UserName", userEntity.UserName);
                    // Each document-number value is trimmed of surrounding whitespace, and null or
                    // empty values become an empty string, so the procedure never receives NULL
                    // for these fields. For example, " INV " is sent as "INV", null as "", and a
                    // value made only of spaces also ends up as "".
                    _dBContext.AddParameters("InvNumber", string.IsNullOrEmpty(userEntity.InvNumber) ? string.Empty : userEntity.InvNumber.Trim());
                    _dBContext.AddParameters("SONumber", string.IsNullOrEmpty(userEntity.SONumber) ? string.Empty : userEntity.SONumber.Trim());
                    _dBContext.AddParameters("QuoteNumber", string.IsNullOrEmpty(userEntity.QuoteNumber) ? string.Empty : userEntity.QuoteNumber.Trim());
                    _dBContext.AddParameters("PINumber", string.IsNullOrEmpty(userEntity.PINumber) ? string.Empty : userEntity.PINumber.Trim());
                    _dBContext.AddParameters("PONumber", string.IsNullOrEmpty(userEntity.PONumber) ? string.Empty : userEntity.PONumber.Trim());
                    _dBContext.AddParameters("RCNumber", string.IsNullOrEmpty(userEntity.RCNumber) ? string.Empty : userEntity.RCNumber.Trim());
                    _dBContext.AddParameters("DPNumber", string.IsNullOrEmpty(userEntity.DPNumber) ? string.Empty : userEntity.DPNumber.Trim());
                    _dBContext.AddParameters("JENumber", string.IsNullOrEmpty(userEntity.JENumber) ? string.Empty : userEntity.JENumber.Trim());
                    _dBContext.AddParameters("CNNumber", string.IsNullOrEmpty(userEntity.CNNumber) ? string.Empty : userEntity.CNNumber.Trim());
                    _dBContext.AddParameters("DNNumber", string.IsNullOrEmpty(userEntity.DNNumber) ? string.Empty : userEntity.DNNumber.Trim());
                    _dBContext.AddParameters("RQNumber", string.IsNullOrEmpty(userEntity.RQNumber) ? string.Empty : userEntity.RQNumber.Trim());
                    _dBContext.AddParameters("QuSysNumber", string.IsNullOrEmpty(userEntity.QuSysNumber) ? string.Empty : userEntity.QuSysNumber.Trim());
                    _dBContext.AddParameters("GRVNumber", string.IsNullOrEmpty(userEntity.GRVNumber) ? string.Empty : userEntity.GRVNumber.Trim());
                    _dBContext.AddParameters("TKNumber", string.IsNullOrEmpty(userEntity.TKNumber) ? string.Empty : userEntity.TKNumber.Trim());
                    _dBContext.AddParameters("SHNumber", string.IsNullOrEmpty(userEntity.SHNumber) ? string.Empty : userEntity.SHNumber.Trim());
                    _dBContext.AddParameters("MSNumber", string.IsNullOrEmpty(userEntity.MSNumber) ? string.Empty : userEntity.MSNumber.Trim());
                    _dBContext.AddParameters("CRNumber", string.IsNullOrEmpty(userEntity.CRNumber) ? string.Empty : userEntity.CRNumber.Trim());
                    _dBContext.AddParameters("RFQNumber", string.IsNullOrEmpty(userEntity.RFQNumber) ? string.Empty : userEntity.RFQNumber.Trim());
                    _dBContext.AddParameters("PSNumber", string.IsNullOrEmpty(userEntity.PSNumber) ? string.Empty : userEntity.PSNumber.Trim());
                    _dBContext.AddParameters("DANumber", string.IsNullOrEmpty(userEntity.DANumber) ? string.Empty : userEntity.DANumber.Trim());
                    _dBContext.AddParameters("WONumber", string.IsNullOrEmpty(userEntity.WONumber) ? string.Empty : userEntity.WONumber.Trim());
                    _dBContext.AddParameters("JBNumber", string.IsNullOrEmpty(userEntity.JBNumber) ? string.Empty : userEntity.JBNumber.Trim());
                    _dBContext.AddParameters("WPNumber", string.IsNullOrEmpty(userEntity.WPNumber) ? string.Empty : userEntity.WPNumber.Trim());
                    _dBContext.AddParameters("IWONumber", string.IsNullOrEmpty(userEntity.IWONumber) ? string.Empty : userEntity.IWONumber.Trim());
                    _dBContext.AddParameters("PYNumber", string.IsNullOrEmpty(userEntity.PYNumber) ? string.Empty : userEntity.PYNumber.Trim());
                    _dBContext.AddParameters("CBNumber", string.IsNullOrEmpty(userEntity.CBNumber) ? string.Empty : userEntity.CBNumber.Trim());
                    _dBContext.AddParameters("PRONumber", string.IsNullOrEmpty(userEntity.PRONumber) ? string.Empty : userEntity.PRONumber.Trim());
                    _dBContext.AddParameters("BMNumber", string.IsNullOrEmpty(userEntity.BMNumber) ? string.Empty : userEntity.BMNumber.Trim());
                    _dBContext.AddParameters("LBNumber", string.IsNullOrEmpty(userEntity.LBNumber) ? string.Empty : userEntity.LBNumber.Trim());
                    _dBContext.AddParameters("WSQuoteNumber", string.IsNullOrEmpty(userEntity.WSQuoteNumber) ? string.Empty : userEntity.WSQuoteNumber.Trim());
                    _dBContext.AddParameters("WSPJBNumber", string.IsNullOrEmpty(userEntity.WSPJBNumber) ? string.Empty : userEntity.WSPJBNumber.Trim());
                    _dBContext.AddParameters("WSIJBNumber", string.IsNullOrEmpty(userEntity.WSIJBNumber) ? string.Empty : userEntity.WSIJBNumber.Trim());
                    _dBContext.AddParameters("WSWIPNumber", string.IsNullOrEmpty(userEntity.WSWIPNumber) ? string.Empty : userEntity.WSWIPNumber.Trim());

                    // Executes UserDocInsert once with all document-number parameters for the one
                    // user. Save and Complete follow, and the method returns the fixed "Done".
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save BI cube access rights
        /// </summary>
        /// <returns>Response from database</returns>
        public string SaveBIAccessRights(ObservableCollection<TreeViewEntity> biAccessRights, string username)
        {
            try
            {
                // ToList takes a copy of the collection before the scope opens. The records
                // streamed to the database reflect its contents at this point, even if the
                // ObservableCollection changes afterwards.
                var biAccessRightsAccess = biAccessRights.ToList();
                using (var scope = new TransactionScope())
                {
                    // The rights travel as one table-valued parameter: SqlDbType.Structured with
                    // TypeName UsersCubesTableType. That table type's columns are matched by
                    // position to the SqlMetaData built in CreateSqlDataRecords (Title, NodeId,
                    // NodeParentId, Level, IsChecked), so a change on either side must be mirrored
                    // on the other.
                    SqlParameter TVPParam = new SqlParameter();
                    TVPParam.ParameterName = "@tblBIAccessRights";
                    TVPParam.SqlDbType = SqlDbType.Structured;
                    //Passing the Enumerable function to set the Data Records  
                    TVPParam.Value = CreateSqlDataRecords(biAccessRightsAccess);
                    TVPParam.TypeName = "UsersCubesTableType";
                    // The command text passes @tblBIAccessRights and @strUserName positionally to
                    // SaveBIAccessRights, so their order in the string must follow the procedure's
                    // parameter order. The user name is typed NVarChar explicitly instead of being
                    // inferred.
                    _dBContext.ExecuteWithStoreProcedure("SaveBIAccessRights @tblBIAccessRights, @strUserName", TVPParam, new SqlParameter{ParameterName = "strUserName", SqlDbType = SqlDbType.NVarChar,Value = username});
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Yields one row per TreeViewEntity for the table-valued parameter. Rows are produced
        /// lazily, as ADO.NET reads the sequence while sending the parameter. A single
        /// SqlDataRecord is reused: each iteration overwrites its five columns and yields the same
        /// object. The consumer therefore has to use each row before asking for the next, which is
        /// how a streamed structured parameter reads it.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<TreeViewEntity> biAccessRights)
        {
            // Declares the record layout: Title up to 200 characters, NodeId and NodeParentId up
            // to 100, then an int level and a bit flag. The ordinals 0 to 4 used in the setters
            // below follow this array order.
            SqlDataRecord sqlRow = new SqlDataRecord(new[] {
                new SqlMetaData("Title", SqlDbType.VarChar, 200),
                new SqlMetaData("NodeId", SqlDbType.VarChar, 100),
                new SqlMetaData("NodeParentId", SqlDbType.VarChar, 100),
                new SqlMetaData("Level", SqlDbType.Int),
                new SqlMetaData("IsChecked", SqlDbType.Bit)
                    }
               );
            foreach (TreeViewEntity rec in biAccessRights)
            {
                sqlRow.SetString(0, rec.Title);
                sqlRow.SetString(1, rec.Id);
                // A null ParentId is written as an empty string, so top-level nodes reach the
                // procedure with NodeParentId equal to '' rather than NULL. Title and Id are
                // written as they stand.
                if (rec.ParentId == null)
                {
                    sqlRow.SetString(2, "");
                }
                else
                {
                    sqlRow.SetString(2, rec.ParentId);
                }
                sqlRow.SetInt32(3, rec.Level);
                sqlRow.SetBoolean(4, rec.IsChecked);
                yield return sqlRow;
            }
        }

        /// <summary>
        /// Delete existing accounts sec
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public string DeleteAccountsSec(string username)
        {
            try
            {
                using (var scope = new TransactionScope())
                {
                    // Removes the user's GL account security rows through the DeleteAccountsSec
                    // procedure in its own scope. SaveAccountsSec performs its own delete through
                    // the repository, so saving does not require calling this method first.
                    _dBContext.ProcedureName = "DeleteAccountsSec";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strUserName", username);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the GL account security entries of the user
        /// </summary>
        /// <returns>Response from database</returns>
        public string SaveAccountsSec(ObservableCollection<SegmentAccountEntity> biAccessRights, string username)
        {
            try
            {
                var biAccessRightsAccess = biAccessRights.ToList();
                using (var scope = new TransactionScope())
                {
                    // All existing tblAccountsSec rows of the user are deleted and saved before
                    // any insert, so the save is a full replace. With 3 stored GL numbers and 2
                    // entries passed in, the user ends up with just those 2. An empty collection
                    // leaves the user with none. Delete and inserts share the scope, so a failed
                    // insert rolls the delete back as far as the work enlisted.
                    _dBContext.Repository<tblAccountsSec>().Delete(c => c.strUserName == username);
                    _dBContext.Save();

                    // Calls the SaveAccountsSec procedure once per entry, rebuilding the parameter
                    // list each time; n entries mean n procedure calls and n Save calls. Only
                    // GLNumber is read from each SegmentAccountEntity, and the user name is the
                    // same for every row.
                    foreach (var biRight in biAccessRights)
                    {
                        _dBContext.ProcedureName = "SaveAccountsSec";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("GLNumber", biRight.GLNumber);
                        _dBContext.AddParameters("strUserName", username);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        
        #endregion PUBLIC METHODS.

        /// <summary>
        /// GetLocationNameADO
        /// </summary>
        /// <returns></returns>
        public string GetLocationNameADO()
        {
            try
            {
                // Reads a single scalar from GetDefaultLocationName with no parameters. A database
                // NULL becomes an empty string; otherwise the value's ToString is returned.
                // GetLocationName below is the LINQ counterpart and returns null rather than an
                // empty string when nothing matches.
                var result = ADONetOperations.GetScalarValue(manageConnectionString.GetConnection(), "GetDefaultLocationName", null);
                return result == DBNull.Value ? "" : result.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets location description
        /// </summary>
        /// <returns></returns>
        public string GetLocationName()
        {
            try
            {
                // Takes the strLocName of a tblInvLoc row flagged bitDefault. No ordering is
                // applied, so if several rows are flagged, which name comes back depends on the
                // data source. With no flagged row the result is null.
                var name = _dBContext.Repository<tblInvLoc>().Table().Where(t => t.bitDefault == true).Select(a => a.strLocName).FirstOrDefault();
                return name;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates users first name, surname, email and password
        /// Added to allow users to edit their user profile
        /// </summary>
        /// <param name="userEntity">Details to pass in</param>
        /// <returns>Done</returns>
        public string UpdateUserEditData(UserEntity userEntity)
        {
            try
            {
                // Updates only name, cell number, email and password for the user named in
                // UserName through UpdateUserEditData. There is no TransactionScope and no null
                // substitution, so the values reach the procedure as held. The parameter names
                // here, such as Cell and User, differ from those in SaveUserDetails and must match
                // this procedure.
                _dBContext.ProcedureName = "UpdateUserEditData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Name", userEntity.Name);
                _dBContext.AddParameters("Cell", userEntity.CellNumber);
                _dBContext.AddParameters("Email", userEntity.Email);
                _dBContext.AddParameters("Password", userEntity.Password);
                _dBContext.AddParameters("User", userEntity.UserName);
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
        /// Update users Last login date
        /// </summary>
        /// <param name="userEntity">User name of user to update</param>
        /// <returns></returns>
        public string UpdateLastLoginData(UserEntity userEntity)
        {
            try
            {
                // Only the user name is sent. The value written as the last login is decided
                // inside UpdateLastLoginData, not taken from userEntity.LastLogin.
                List<SqlParameter> parameters = new List<SqlParameter>
                {
                    new SqlParameter {ParameterName = "@UserName", Value = userEntity.UserName}
                };

                // Uses _dBContext.ConnectionString, so it follows the database chosen in the
                // constructor. The ADO reads such as GetUserDataByUserNameADO take their
                // connection from manageConnectionString.GetConnection() instead.
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "UpdateLastLoginData", parameters);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the count of all the users 
        /// </summary>
        /// <returns></returns>
        public int GetUserCount()
        {
            try
            {
                // Uses the same pattern as GetUsersListDataCount but sends no parameters. When the
                // procedure returns no rows, FirstOrDefault yields 0. GetUserCountADO reads the
                // same GetUserCountData procedure through ADONetOperations.
                _dBContext.ProcedureName = "GetUserCountData";
                _dBContext.CreateParameters();
                var data = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets Count of users using ADO
        /// </summary>
        /// <returns></returns>
        public int GetUserCountADO()
        {
            try
            {
                var result = ADONetOperations.GetScalarValue(manageConnectionString.GetConnection(), "GetUserCountData", null);
                // A null scalar is mapped to 0, matching the no-row result of GetUserCount. Any
                // other value goes through Convert.ToInt32.
                if (result != null)
                    return Convert.ToInt32(result);
                else
                    return 0;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets ADO Date time of Password change date
        /// </summary>
        /// <param name="username">Username to get Password change date of</param>
        /// <returns></returns>
        public DateTime? GetPasswordChangeDate(string username)
        {
            try
            {
                manageConnectionString.GetConnection();
                var parameters = new List<SqlParameter> { new SqlParameter("username", username) };
                var result = ADONetOperations.GetScalarValue(manageConnectionString.GetConnection(), "GetPasswordChangeDate", parameters);
                // A database NULL becomes a null DateTime?, which callers see as no recorded
                // change date. Any other value is converted with Convert.ToDateTime.
                if (result != DBNull.Value)
                    return Convert.ToDateTime(result);
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets vendor description
        /// </summary>
        /// <returns></returns>
        public string GetVendorDescription(string vendorName)
        {
            try
            {
                // Finds the first tblVendor whose strVendName equals vendorName. No match returns
                // string.Empty rather than null, so the result can be shown without a null check.
                var vendor = _dBContext.Repository<tblVendor>().Table().FirstOrDefault(v => v.strVendName == vendorName);
                if (vendor == null)
                    return string.Empty;
                else           
                    return vendor.strVendDesc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets User Session count
        /// </summary>
        /// <returns></returns>
        public int GetUserSessionCount(bool isOfflinePOSOnly)
        {
            try
            {
                var parameters = new List<SqlParameter>();
                // The offline-POS flag and the install key are sent with the request. The key here
                // comes from the static SystemVariables.InstallKey, whereas InsertNewUserSession
                // receives its key as an argument from the caller.
                parameters.Add(new SqlParameter { ParameterName = "IsOfflinePOSOnly", Value = isOfflinePOSOnly });
                parameters.Add(new SqlParameter { ParameterName = "InstallKey", Value = SystemVariables.InstallKey });
                // Reads cell [0][0] of the returned table. The procedure must return at least one
                // row, because Rows[0] on an empty DataRowCollection throws
                // IndexOutOfRangeException.
                return Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetUserSessionCount", parameters).Rows[0][0]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets user session list
        /// </summary>
        /// <param name="Username"></param>
        /// <returns></returns>
        public UserEntity GetUserSessionListByUserName(string Username)
        {
            try
            {
                var parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter { ParameterName = "UserName", Value = Username });
                parameters.Add(new SqlParameter { ParameterName = "InstallKey", Value = SystemVariables.InstallKey });
                var dt = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetUserSessionListByUserName", parameters);
                var ent = ADONetOperations.ConvertToList<UserEntity>(dt);
                // The whole table is converted with ConvertToList, but only the first UserEntity
                // is returned. When the procedure gives no rows, the result is null.
                return ent.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts new user session
        /// </summary>
        /// <param name="Username"></param>
        /// <param name="SessionID"></param>
        public string InsertNewUserSession(string Username, Guid SessionID, bool isOfflinePOSOnly, string installKey)
        {
            try
            {
                // Sends the user name, the session Guid, the offline flag and the caller-supplied
                // install key to InsertNewUserSession over _dBContext.ConnectionString. The Guid
                // value leads SqlClient to type SessionID as uniqueidentifier.
                var parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter { ParameterName = "UserName", Value = Username });
                parameters.Add(new SqlParameter { ParameterName = "SessionID", Value = SessionID });
                parameters.Add(new SqlParameter { ParameterName = "IsOfflinePOSOnly", Value = isOfflinePOSOnly });
                parameters.Add(new SqlParameter { ParameterName = "InstallKey", Value = installKey });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "InsertNewUserSession", parameters);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes old user session records
        /// </summary>
        /// <param name="UserName"></param>
        public string DeleteExistingUserSession(string UserName)
        {
            try
            {
                // The procedure receives only the user name, with no install key or offline flag,
                // unlike the insert and the session count above.
                var parameters = new List<SqlParameter>();
                parameters.Add(new SqlParameter { ParameterName = "UserName", Value = UserName });
                ADONetOperations.ADOExecuteNonQuery(_dBContext.ConnectionString, "DeleteExistingUserSession", parameters);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets authorised users list for procurement
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UserEntity> GetAuthorizationUsersList()
        {
            try
            {
                // Runs GetAuthorizationUsersList with the list that CreateParameters prepares and
                // no values added to it. The mapped users are returned as ExecWithStoreProcedure
                // produced them, without ToList, and the context's Save is called before
                // returning.
                _dBContext.ProcedureName = "GetAuthorizationUsersList";
                _dBContext.CreateParameters();
                var data = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
