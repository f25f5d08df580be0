/*
 * Manages company bulletins: saving and updating them with their recipient lists, deleting them,
 * recording read state, and listing bulletins, notifications and users. Most methods share one
 * _dBContext and reuse its ProcedureName and parameter set. Each stored-procedure call therefore
 * sets ProcedureName and calls CreateParameters before adding its own parameters. SaveBulletin and
 * UpdateBulletin chain several procedures inside one TransactionScope, so the bulletin row, its
 * user links and the tracking entry commit together. GetNotificationByUserADO reaches the same
 * procedure as GetNotificationByUser through the ADO.NET helper instead, and SavePUSHNotification
 * builds its SqlParameters by hand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using CompanyBulletinsEntity = Palladium.Entities.CompanyBulletinsEntity;
using Palladium.Model;

namespace Palladium.BusinessService.Home
{
    public class CompanyBulletinsService : BaseService
    {
        public CompanyBulletinsService() : base(false)
        {

        }

        /// <summary>
        /// Runs BulletinDelete for one id without a TransactionScope, so the call and Save stand on
        /// their own. Returns "Done" when neither throws.
        /// </summary>
        public string DeleteBulletin(long bulletinID)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BulletinID", bulletinID);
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
        /// Creates a bulletin and returns "Done". First, BulletinSave runs and must return the new
        /// id in the first cell of its first row. Then, if CompanyBulletinUser is not null,
        /// BulletinDeleteUser runs, followed by one BulletinInsertUser per entry. Last,
        /// BulletinTracking logs LogType "Insert". A null list leaves user links alone; an empty
        /// list runs only the delete.
        /// </summary>
        public string SaveBulletin(CompanyBulletinsEntity entity)
        {
            try
            {
                // Every procedure below runs inside this scope. An exception before ts.Complete
                // disposes the scope uncompleted and rolls back every step, including the bulletin
                // row.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "BulletinSave";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BulletinDate", entity.BulletinDate);
                    _dBContext.AddParameters("OwnerName", entity.OwnerName);
                    _dBContext.AddParameters("BulletinNote", entity.BulletinNote);
                    _dBContext.AddParameters("CreatedDate", entity.CreatedDate);
                    _dBContext.AddParameters("CreatedUser", entity.CreatedUser);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdatedDate);
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("CRMGroup", entity.CRMGroup);
                    // This call returns a DataTable rather than running a plain command, because
                    // it is how the new bulletin id comes back.
                    DataTable dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    // Reads the id as text and converts it to int. An empty result throws on
                    // Rows[0], and a value above Int32.MaxValue throws OverflowException.
                    int bulletinID = Convert.ToInt32(dt.Rows[0][0].ToString());
                    if (entity.CompanyBulletinUser != null)
                    {
                        // Clears the user links for this id before the inserts below re-add them
                        // from the submitted list.
                        _dBContext.ProcedureName = "BulletinDeleteUser";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BulletinId", bulletinID);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        // Each user gets its own procedure call and Save. CreatedUser is logged as
                        // the acting user for every insert.
                        foreach (CompanyBulletinsUserEntity User in entity.CompanyBulletinUser)
                        {
                            _dBContext.ProcedureName = "BulletinInsertUser";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("BulletinId", bulletinID);
                            _dBContext.AddParameters("UserName", User.UserName);
                            _dBContext.AddParameters("LogUser", entity.CreatedUser);
                            _dBContext.AddParameters("LogType", "Insert");
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    // The tracking entry is written last, after the user links, and logs
                    // CreatedUser with LogType "Insert".
                    _dBContext.ProcedureName = "BulletinTracking";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BulletinId", bulletinID);
                    _dBContext.AddParameters("LogUser", entity.CreatedUser);
                    _dBContext.AddParameters("LogType", "Insert");
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the users linked to a bulletin via BulletinGetUserListById. Save is called after
        /// the read, as in the other list methods here.
        /// </summary>
        public IEnumerable<UserEntity> GetBulletinUserByID(long bulletinId)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinGetUserListById";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BulletinId", bulletinId);
                IEnumerable<UserEntity> userEntity = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return userEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches bulletin notifications for one user through _dBContext.
        /// </summary>
        public IEnumerable<CompanyBulletinsEntity> GetNotificationByUser(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinGetNotificationByUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                IEnumerable<CompanyBulletinsEntity> companyBulletinEntity = _dBContext.ExecWithStoreProcedure<CompanyBulletinsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return companyBulletinEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same procedure as GetNotificationByUser, but through ADONetOperations on a
        /// connection from manageConnectionString. The rows are filled into a DataTable and
        /// converted to CompanyBulletinsEntity objects.
        /// </summary>
        public IEnumerable<CompanyBulletinsEntity> GetNotificationByUserADO(string userName)
        {
            try
            {
                manageConnectionString.GetConnection(string.Empty);
                List<SqlParameter> sqlParameters = new List<SqlParameter>();
                sqlParameters.Add(new SqlParameter("UserName", userName));
                DataTable dt = ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(string.Empty), "BulletinGetNotificationByUser", sqlParameters);
                // No rows yields a new empty list without calling ConvertToList.
                if (dt.Rows.Count > 0)
                {
                    return ADONetOperations.ConvertToList<CompanyBulletinsEntity>(dt);
                }
                return new List<CompanyBulletinsEntity>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records read state for one user on one bulletin. ReadDate and IsRead are passed through
        /// unchanged.
        /// </summary>
        public string UpdateNotificationDetails(CompanyBulletinsNotificationsEntity companyBulletinsNotificationsEntity)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinUpdateNotificationDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BulletinId", companyBulletinsNotificationsEntity.BulletinId);
                _dBContext.AddParameters("UserName", companyBulletinsNotificationsEntity.UserName);
                _dBContext.AddParameters("ReadDate", companyBulletinsNotificationsEntity.ReadDate);
                _dBContext.AddParameters("IsRead", companyBulletinsNotificationsEntity.IsRead);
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
        /// Does the same for CRM activity notifications, but the field names differ from the
        /// parameters. CreatedUser is sent as UserName, UpdatedUser as LoginUserName, and
        /// NotificationReadDate and IsNotificationRead as ReadDate and IsRead.
        /// </summary>
        public string UpdateActivityNotificationDetails(CRMActivityEntity cRMActivityNotificationEntity)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateActivityNotificationDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", cRMActivityNotificationEntity.ActivityID);
                _dBContext.AddParameters("UserName", cRMActivityNotificationEntity.CreatedUser);
                _dBContext.AddParameters("ReadDate", cRMActivityNotificationEntity.NotificationReadDate);
                _dBContext.AddParameters("IsRead", cRMActivityNotificationEntity.IsNotificationRead);
                _dBContext.AddParameters("LoginUserName", cRMActivityNotificationEntity.UpdatedUser);
                _dBContext.AddParameters("NotificationsType", cRMActivityNotificationEntity.NotificationsType);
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
        /// Lists the users in the named CRM group via BulletinGetCRMGroupUserList.
        /// </summary>
        public IEnumerable<UserEntity> GetCRMGroupUserList(string activityGroupName)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinGetCRMGroupUserList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupName", activityGroupName);
                IEnumerable<UserEntity> companyBulletinEntity = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return companyBulletinEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the per-user notification rows for one bulletin from
        /// GetBulletinReadUnreadUserList.
        /// </summary>
        public IEnumerable<CompanyBulletinsNotificationsEntity> GetBulletinReadUnreadUserList(long bulletinId)
        {
            try
            {
                _dBContext.ProcedureName = "GetBulletinReadUnreadUserList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BulletinId", bulletinId);
                IEnumerable<CompanyBulletinsNotificationsEntity> companyBulletinsNotificationsEntity = _dBContext.ExecWithStoreProcedure<CompanyBulletinsNotificationsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return companyBulletinsNotificationsEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors SaveBulletin for an existing bulletin, with four differences. The id comes from
        /// entity.BulletinId rather than a procedure result. UpdatedUser is logged instead of
        /// CreatedUser. LogType is "Update". CreatedDate and CreatedUser are not sent to
        /// BulletinUpdate.
        /// </summary>
        public string UpdateBulletin(CompanyBulletinsEntity entity)
        {
            try
            {
                // As in SaveBulletin, the update, the rebuilt user links and the tracking row
                // commit or roll back together.
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "BulletinUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BulletinId", entity.BulletinId);
                    _dBContext.AddParameters("BulletinDate", entity.BulletinDate);
                    _dBContext.AddParameters("OwnerName", entity.OwnerName);
                    _dBContext.AddParameters("BulletinNote", entity.BulletinNote);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdatedDate);
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("CRMGroup", entity.CRMGroup);
                    DataTable dt =  _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    // A null CompanyBulletinUser keeps the existing recipient links; a non-null
                    // list, even an empty one, replaces them.
                    if (entity.CompanyBulletinUser != null)
                    {
                        _dBContext.ProcedureName = "BulletinDeleteUser";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BulletinId", entity.BulletinId);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (CompanyBulletinsUserEntity User in entity.CompanyBulletinUser)
                        {
                            _dBContext.ProcedureName = "BulletinInsertUser";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("BulletinId", entity.BulletinId);
                            _dBContext.AddParameters("UserName", User.UserName);
                            _dBContext.AddParameters("LogUser", entity.UpdatedUser);
                            _dBContext.AddParameters("LogType", "Update");
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }
                    _dBContext.ProcedureName = "BulletinTracking";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BulletinId", entity.BulletinId);
                    _dBContext.AddParameters("LogUser", entity.UpdatedUser);
                    _dBContext.AddParameters("LogType", "Update");
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns nstrBulletin from the first row the query yields. With no ordering, the database
        /// decides which row that is, and null comes back when the table is empty.
        /// </summary>
        public string GetBulletin()
        {
            try
            {
                return _dBContext.Repository<tblBulletin>().Table().Select(x => x.nstrBulletin).FirstOrDefault();
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters the bulletin list by inactive flag, admin flag and owner name, all of which
        /// GetBulletinList interprets.
        /// </summary>
        public IEnumerable<CompanyBulletinsEntity> GetBulletinList(bool isInactive, bool isAdmin, string ownerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBulletinList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("IsAdmin", isAdmin);
                _dBContext.AddParameters("OwnerName", ownerName);
                IEnumerable<CompanyBulletinsEntity> companyBulletinsEntity = _dBContext.ExecWithStoreProcedure<CompanyBulletinsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return companyBulletinsEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists notifications for the given owner name, which is sent as the UserName parameter.
        /// </summary>
        public IEnumerable<CompanyBulletinsEntity> GetNotificationListByUser(string ownerName)
        {
            try
            {
                _dBContext.ProcedureName = "BulletinGetNotificationListByUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", ownerName);
                IEnumerable<CompanyBulletinsEntity> companyBulletinsEntity = _dBContext.ExecWithStoreProcedure<CompanyBulletinsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return companyBulletinsEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the users from BulletinGetUserList. No parameters are added.
        /// </summary>
        public IEnumerable<UserEntity> GetUserList()
        {
            try
            {
                _dBContext.ProcedureName = "BulletinGetUserList";
                _dBContext.CreateParameters();
                IEnumerable<UserEntity> userEntity = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return userEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Saves a push notification through SavePUSHNotification and returns the UserInfoEntity
        /// rows it yields, materialized with ToList. Each field is converted with ToString, so any
        /// null among OwnerName, BulletinNote, CRMGroup, LogType or UserList throws
        /// NullReferenceException before the call.
        /// </summary>
        public List<UserInfoEntity> SavePUSHNotification(CompanyBulletinsEntity companyBulletinsEntity)
        {
            try
            {

                SqlParameter p1 = new SqlParameter();
                p1.ParameterName = "@OwnerName";
                p1.Value = companyBulletinsEntity.OwnerName.ToString();
                // DateTime is sent as a string formatted to whole seconds, so a time of
                // 14:05:09.750 arrives as 14:05:09. The placeholders are positional procedure
                // arguments, so their order must match the procedure's parameter order.
                return _dBContext.ExecWithStoreProcedure<UserInfoEntity>("SavePUSHNotification @OwnerName, @BulletinNote ,@IsInactive,@CRMGroup,@DateTime ,@LogType,@UserList", p1, new SqlParameter("BulletinNote", SqlDbType.VarChar) { Value = companyBulletinsEntity.BulletinNote.ToString() }, new SqlParameter("IsInactive", SqlDbType.Bit) { Value = companyBulletinsEntity.IsInactive }, new SqlParameter("CRMGroup", SqlDbType.VarChar) { Value = companyBulletinsEntity.CRMGroup.ToString() }, new SqlParameter("DateTime", SqlDbType.DateTime) { Value = companyBulletinsEntity.BulletinDate.ToString("yyyy-MM-dd HH:mm:ss") }, new SqlParameter("LogType", SqlDbType.VarChar) { Value = companyBulletinsEntity.LogType.ToString() }, new SqlParameter("UserList", SqlDbType.VarChar) { Value = companyBulletinsEntity.UserList.ToString() }).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
