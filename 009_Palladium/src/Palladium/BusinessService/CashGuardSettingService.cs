/*
 * Reads and writes Cash Guard settings through stored procedures, using the `_dBContext` field
 * inherited from `BaseService`. Every method follows the same order on that shared context: set
 * `ProcedureName`, call `CreateParameters`, add parameters, execute with `GetExecuteSqlCommand`,
 * then call `Save`. Because `_dBContext` is one object per service instance, each call overwrites
 * the procedure name and parameter set left by the previous call. The delete, insert and update
 * methods wrap this sequence in a `TransactionScope`, and on success they return the literal
 * string "Done". Any exception is caught and thrown again to the caller.
 */
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    /// <summary>
    /// The methods hold no state of their own; all database state lives in the inherited
    /// `_dBContext`.
    /// </summary>
    public class CashGuardSettingService : BaseService
    {

        /// <summary>
        /// Passes false to the `BaseService` constructor, which prepares `_dBContext` before any
        /// method here uses it.
        /// </summary>
        public CashGuardSettingService()
            : base(false)
        {

        }

        /// <summary>
        /// Get all Cash Guard settings details in grid
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CashGuardSettingEntity> GetCashGuardSettingsList()
        {
            try
            {
                // The procedure name must be set before `GetExecuteSqlCommand` builds the command
                // text. `CreateParameters` then starts a fresh parameter set, so parameters from
                // an earlier call are not sent again.
                _dBContext.ProcedureName = "GetCashGuardSettingsList";
                _dBContext.CreateParameters();

                // This call passes no parameter array, unlike the other methods, because this
                // procedure takes no arguments. `ToList` runs the query at once, so rows are
                // materialised before `Save` runs.
                var result = _dBContext.ExecWithStoreProcedure<CashGuardSettingEntity>
                    (_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Cash Guard settings by username
        /// </summary>
        /// <param name="UserName">username of the logedin user</param>
        /// <returns></returns>
        public CashGuardSettingEntity GetCashGuardSettingsListByUserName(string UserName)
        {
            List<CashGuardSettingEntity> empCashGuardSettingsList;
            try
            {
                _dBContext.ProcedureName = "GetCashGuardSettingsListByUserName";
                _dBContext.CreateParameters();
                // The user name is passed unchanged, so matching depends on how the procedure
                // compares it.
                _dBContext.AddParameters("UserName", UserName);
                empCashGuardSettingsList = _dBContext.ExecWithStoreProcedure<CashGuardSettingEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                // If the procedure returns several rows for one user, only the first is kept. With
                // no rows the method returns null, so callers must handle a missing setting.
                if (empCashGuardSettingsList != null && empCashGuardSettingsList.Count > 0)
                {
                    return empCashGuardSettingsList.FirstOrDefault();
                }
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get users for Cash Guard settings
        /// </summary>
        /// <returns>Returns list of users</returns>
        public IEnumerable<UserEntity> GetUserListForCashGuard(long id)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserListForCashGuard";
                _dBContext.CreateParameters();
                // The id is sent as the `Id` parameter. How it filters the user list is decided
                // inside the procedure.
                _dBContext.AddParameters("Id", id);
                var result = _dBContext.ExecWithStoreProcedure<UserEntity>
                    (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes Cash Guard setting details
        /// </summary>
        /// <param name="id">Id of the record to delete</param>
        /// <returns>Done</returns>
        public string DeleteCashGuardSetting(long id)
        {
            try
            {
                // The transaction commits only if `Complete` is reached. If
                // `ExecuteWithStoreProcedure` or `Save` throws, the scope is disposed without
                // completing and the work rolls back.
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteCashGuardSetting";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ID", id);
                    _dBContext.ExecuteWithStoreProcedure
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // `Complete` must come after `Save` and before the scope is disposed, which
                    // happens as the return leaves the using block.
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
        /// Add new Cash Guard setting with details
        /// </summary>
        /// <param name="cashGuardEntity">All parameters related to cash guard</param>
        /// <returns>Done</returns>
        public string InsertCashGuardSetting(CashGuardSettingEntity cashGuardEntity)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertCashGuardSetting";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ConfigType", cashGuardEntity.ConfigType);
                    // A null, empty or whitespace-only COM port is stored as database NULL rather
                    // than as an empty string. Any other value is trimmed, so " COM3 " is stored
                    // as "COM3".
                    if (cashGuardEntity.COMPort == null || string.IsNullOrWhiteSpace(cashGuardEntity.COMPort))
                    {
                        _dBContext.AddParameters("COMPort", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("COMPort", cashGuardEntity.COMPort.Trim());
                    }

                    // `IPAddress` must not be null, because `Trim` is called on it directly. A
                    // null here throws before the procedure runs, and the transaction rolls back.
                    _dBContext.AddParameters("IPAddress", cashGuardEntity.IPAddress.Trim());
                    _dBContext.AddParameters("PortNumber", cashGuardEntity.PortNumber);
                    _dBContext.AddParameters("APIType", cashGuardEntity.APIType);
                    _dBContext.AddParameters("UserName", cashGuardEntity.UserName);
                    // Insert records `CreatedBy`, while update records `UpdatedBy` instead. Each
                    // procedure expects only its own audit parameter.
                    _dBContext.AddParameters("CreatedBy", cashGuardEntity.CreatedBy);
                    _dBContext.ExecuteWithStoreProcedure
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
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
        /// Updates Cash Guard setting with details
        /// </summary>
        /// <param name="cashGuardEntity">All parameters related to cash guard</param>
        /// <returns>Done</returns>
        public string UpdateCashGuardSetting(CashGuardSettingEntity cashGuardEntity)
        {
            try
            {
                using (var transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCashGuardSetting";
                    _dBContext.CreateParameters();
                    // Unlike insert, update sends the record `ID` first so the procedure knows
                    // which row to change. The remaining parameters mirror insert, including the
                    // same COM port and IP address handling.
                    _dBContext.AddParameters("ID", cashGuardEntity.ID);
                    _dBContext.AddParameters("ConfigType", cashGuardEntity.ConfigType);
                    if (cashGuardEntity.COMPort == null || string.IsNullOrWhiteSpace(cashGuardEntity.COMPort))
                    {
                        _dBContext.AddParameters("COMPort", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("COMPort", cashGuardEntity.COMPort.Trim());
                    }
                    _dBContext.AddParameters("IPAddress", cashGuardEntity.IPAddress.Trim());
                    _dBContext.AddParameters("PortNumber", cashGuardEntity.PortNumber);
                    _dBContext.AddParameters("APIType", cashGuardEntity.APIType);
                    _dBContext.AddParameters("UserName", cashGuardEntity.UserName);
                    _dBContext.AddParameters("UpdatedBy", cashGuardEntity.UpdatedBy);
                    // The procedure's result is not read here; success is signalled only by
                    // reaching the "Done" return.
                    _dBContext.ExecuteWithStoreProcedure
                        (_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transaction.Complete();
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
