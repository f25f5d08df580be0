/*
 * Reads and changes a user's task list through stored procedures on the _dBContext inherited from
 * BaseService, and every method here shares that one context. Each call keeps the same order: set
 * ProcedureName, call CreateParameters, add the named parameters, then execute. The three write
 * methods run inside a TransactionScope, call Save after the procedure and complete the scope
 * last, returning the literal "Done" on success. The read method returns the mapped rows directly.
 */
namespace Palladium.BusinessService.Home
{
    #region using...
    using Palladium.Entities.CommonEntity;
    using Palladium.Model.DBContext;
    using System;
    using System.Collections.Generic;
    using System.Transactions;
    #endregion using...

    public class TaskListService : BaseService
    {
        #region Constructors...
        public TaskListService() : base(isFromAdoNet: false) { }
        #endregion Constructors...

        #region Tasklist
        /// <summary>
        /// Passes the admin flag, the user name and the selected status as parameters to
        /// GetTaskList.
        /// </summary>
        public IEnumerable<ToDoEntity> GetTaskList(bool isAdmin, string currentUserName, int status)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaskList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAdmin", isAdmin);
                _dBContext.AddParameters("UserName", currentUserName);
                _dBContext.AddParameters("SelectedTaskStatus", status);
                // The sequence from ExecWithStoreProcedure is returned as it is, without ToList,
                // straight from the shared context.
                return _dBContext.ExecWithStoreProcedure<ToDoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sends every field of the entity, including ID, to the single procedure SaveUpdateTask.
        /// </summary>
        public string SaveUpdateTask(ToDoEntity toDoEntity)
        {
            try
            {
                // If the procedure or Save throws, Complete is never reached, and disposing the
                // scope rolls the transaction back.
                using(TransactionScope sc= new TransactionScope())
                {
                    _dBContext.ProcedureName = "SaveUpdateTask";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("AssignedUser", toDoEntity.AssignedUser);
                    _dBContext.AddParameters("DueDate", toDoEntity.DueDate);
                    _dBContext.AddParameters("EnteredUser", toDoEntity.EnteredUser);
                    _dBContext.AddParameters("Module", toDoEntity.Module);
                    _dBContext.AddParameters("Title", toDoEntity.Title);
                    _dBContext.AddParameters("Body", toDoEntity.Body);
                    _dBContext.AddParameters("Id", toDoEntity.ID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete has to come after Save; it only marks the scope as ready to commit,
                    // and the commit happens when the using block disposes it.
                    sc.Complete();
                   return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Sets one task's status by id inside its own transaction, with the same execute, Save,
        /// Complete order as SaveUpdateTask.
        /// </summary>
        public string UpdateTaskStatus(long taskId, int taskStatus)
        {
            try
            {
                using (TransactionScope sc = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateTaskStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TaskId", taskId);
                    _dBContext.AddParameters("TaskStatus", taskStatus);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    sc.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Deletes one task by id, with the same transactional handling as the other write methods.
        /// </summary>
        public string DeleteTask(long taskId)
        {
            try
            {
                using (TransactionScope sc = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteTask";
                    _dBContext.CreateParameters();
                    // The parameter is named lngID, not TaskId as in UpdateTaskStatus; named
                    // SqlParameters must match the procedure's own parameter names.
                    _dBContext.AddParameters("lngID", taskId);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    sc.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion Tasklist
    }
}
