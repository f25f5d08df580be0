/*
 * Runs stored procedures that insert, update, list, look up and delete action-type records, using
 * the _dBContext inherited from BaseService. Each method sets ProcedureName, calls
 * CreateParameters, adds named parameters, executes through GetExecuteSqlCommand and then calls
 * Save. Insert, update and delete run inside a TransactionScope that is completed only after Save
 * returns. The two read methods run without one. Any exception is rethrown to the caller.
 */
namespace Palladium.BusinessService.CRM
{
    using Palladium.Entities;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Transactions;

    public class ActionsTypeService : BaseService
    {
        public ActionsTypeService() : base(false)
        {
        }

        #region Transactions

        /// <summary>
        /// Trim is called on ActionType, ActionDescription and CreatedUser, so each must be
        /// non-null or a NullReferenceException is thrown before the procedure runs. On success the
        /// method returns the literal string Done.
        /// </summary>
        public string InsertActionType(ActionsTypeEntity actionsTypeEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertActionType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActionType", actionsTypeEntity.ActionType.Trim());
                    _dBContext.AddParameters("ActionDescription", actionsTypeEntity.ActionDescription.Trim());
                    _dBContext.AddParameters("IsInactive", actionsTypeEntity.IsInactive);
                    _dBContext.AddParameters("CreatedUser", actionsTypeEntity.CreatedUser.Trim());
                    _dBContext.AddParameters("CreatedDate", actionsTypeEntity.CreatedDate);

                    _dBContext.AddParameters("IsEmailAction", actionsTypeEntity.IsEmailAction);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete lets the scope commit when the using block disposes it; if
                    // execution or Save throws first, this line is skipped and the scope rolls
                    // back.
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same fields as InsertActionType except that UpdatedUser and UpdatedDate
        /// replace the created pair. UpdatedUser, ActionType and ActionDescription must be non-null
        /// because they are trimmed.
        /// </summary>
        public string UpdateActionType(ActionsTypeEntity actionsTypeEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateActionType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActionType", actionsTypeEntity.ActionType.Trim());
                    _dBContext.AddParameters("ActionDescription", actionsTypeEntity.ActionDescription.Trim());
                    _dBContext.AddParameters("IsInactive", actionsTypeEntity.IsInactive);
                    _dBContext.AddParameters("UpdatedUser", actionsTypeEntity.UpdatedUser.Trim());
                    _dBContext.AddParameters("UpdatedDate", actionsTypeEntity.UpdatedDate);

                    _dBContext.AddParameters("IsEmailAction", actionsTypeEntity.IsEmailAction);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Queries
        public IEnumerable<ActionsTypeEntity> GetActionTypeList()
        {
            try
            {
                _dBContext.ProcedureName = "GetActionTypeList";
                _dBContext.CreateParameters();
                // ToList reads every returned row into memory before Save runs.
                List<ActionsTypeEntity> actionListEntities = _dBContext.ExecWithStoreProcedure<ActionsTypeEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return actionListEntities;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the trimmed ActionType and CreatedUser, so both must be non-null. FirstOrDefault
        /// gives the first row returned, or null when the procedure returns none, so callers must
        /// check for null.
        /// </summary>
        public ActionsTypeEntity GetActionTypeListByName(ActionsTypeEntity actionsTypeEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetActionTypeListByName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActionType", actionsTypeEntity.ActionType.Trim());
                _dBContext.AddParameters("CreatedUser", actionsTypeEntity.CreatedUser.Trim());
                IEnumerable<ActionsTypeEntity> actionTypeParam = _dBContext.ExecWithStoreProcedure<ActionsTypeEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return actionTypeParam.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only the trimmed ActionType and CreatedUser are sent; the entity's other fields are
        /// ignored. It uses the same transaction pattern as insert and update, and returns Done
        /// once the scope is completed.
        /// </summary>
        public string DeleteActionType(ActionsTypeEntity actionsTypeEntity)
        {
            try
            {
                using (TransactionScope tranScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteActionType";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActionType", actionsTypeEntity.ActionType.Trim());
                    _dBContext.AddParameters("CreatedUser", actionsTypeEntity.CreatedUser.Trim());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    tranScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
