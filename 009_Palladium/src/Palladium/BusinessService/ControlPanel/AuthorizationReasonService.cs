using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Transactions;
using Palladium.Entities;
using Palladium.Model;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public class AuthorizationReasonService : BaseService
    {
        /// <summary>
        /// The service passes false to BaseService; every method here uses the _dBContext that
        /// BaseService supplies.
        /// </summary>
        public AuthorizationReasonService()
            : base(false)
        {

        }

        /// <summary>
        /// this method is used to get All Authorization reason records
        /// </summary>
        public IEnumerable<AuthorizationReasonEntity> GetAllAuthorizationReasons()
        {
            // The query is returned unexecuted, so a database error is raised when the caller
            // enumerates it, not inside this try block.
            try
            {
                // here IDBRepository<T>.Table() method will generate a query to select all the records from table of entity tblAuthorizeReason
                return _dBContext.Repository<tblAuthorizeReason>().Table()
                    .Select(authoreason => new AuthorizationReasonEntity
                    {
                        // create an instance of AuthorizationReasonEntity to encapsulate the columns which are used in query.
                        ID = authoreason.lngID,
                        AuthReasonCode = authoreason.strAuthReasonCode,
                        AuthReasonDesc = authoreason.strAuthReasonDesc,
                        Inactive = authoreason.bitInactive
                    }).OrderBy(j => j.AuthReasonCode);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// this method is used to get Authorization reason 
        /// </summary>
        /// <param name="authorizationReason">the id of the authorization reason</param>
        public AuthorizationReasonEntity GetAuthorizationReason(string authorizationReason)
        {
            // GetByID returns null when no row matches, and the field reads that follow then
            // throw; callers must pass a key that exists.
            AuthorizationReasonEntity authorizationReasonEntity = new AuthorizationReasonEntity();
            // here IDBRepository<T>.GetByID(id) selects an authorization by ID  from tblAuthorizeReason.
            tblAuthorizeReason tblAuthorizeReason = _dBContext.Repository<tblAuthorizeReason>().GetByID(authorizationReason);
            // then assign an encapsulated data to the authorization instance.
            authorizationReasonEntity.ID = tblAuthorizeReason.lngID;
            authorizationReasonEntity.AuthReasonCode = tblAuthorizeReason.strAuthReasonCode;
            authorizationReasonEntity.AuthReasonDesc = tblAuthorizeReason.strAuthReasonDesc;
            authorizationReasonEntity.Inactive = tblAuthorizeReason.bitInactive;
            return authorizationReasonEntity;
        }

        /// <summary>
        /// this method is used to Add a New Authorization Reason by Using AuthorizationReasonEntity
        /// </summary>
        public string AddAuthorizationReason(AuthorizationReasonEntity authorizationReasonEntity)
        {
            try
            {
                // The uniqueness check runs before the transaction scope opens, so a duplicate
                // code returns a message instead of throwing. Any matching row, active or
                // inactive, blocks the insert.
                if (_dBContext.Repository<tblAuthorizeReason>().Table().Where(a => a.strAuthReasonCode == authorizationReasonEntity.AuthReasonCode).ToList().Count > 0)
                {
                    // Callers tell success from rejection by the returned text: "Done" on success,
                    // this message on a duplicate code.
                    return "AuthorizationReasonCode is already in use";
                }
                // instantiate the transaction scope object to implement the transaction.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // set the name of the stored procedure to be executed.
                    _dBContext.ProcedureName = "AuthorizationReasonInsert";
                    // create Parameters method is used to create an instance to hold the list of parameters.
                    _dBContext.CreateParameters();
                    // add the collection of Parameters to get the required values.
                    _dBContext.AddParameters("strAuthReasonCode", authorizationReasonEntity.AuthReasonCode);
                    _dBContext.AddParameters("strAuthReasonDesc", authorizationReasonEntity.AuthReasonDesc);
                    _dBContext.AddParameters("bitInactive", authorizationReasonEntity.Inactive);
                    // the Execute with StoreProcedure is used to insert the data into the table with specified parameters and the storeprocedure as command
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                    //  save the changes made in the data.
                    _dBContext.Save();
                    // complete the transaction.
                    transactionScope.Complete();
                    // Returning inside the using block still disposes the scope; because Complete
                    // has already been called, the work is committed.
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                // Rethrowing the caught variable restarts the stack trace at this line, so callers
                // see the throw location here rather than where the failure began.
                throw exception;
            }
        }

        /// <summary>
        /// this method is used to Update the Details of the existing Authorization Reason Using Authorization Reason Entity
        /// </summary>
        public string EditAuthorizationReason(AuthorizationReasonEntity authorizationReasonEntity)
        {
            try
            {
                // Excluding the record's own lngID lets an edit keep its current code; only
                // another row with the same code counts as a clash. The check runs outside the
                // transaction, so a concurrent insert between the check and the update is not
                // caught here.
                if (_dBContext.Repository<tblAuthorizeReason>().Table().Where(a => a.strAuthReasonCode == authorizationReasonEntity.AuthReasonCode && a.lngID != authorizationReasonEntity.ID).ToList().Count > 0)
                {
                    return "AuthorizationReasonCode is already in use";
                }
                // instantiate the transaction scope object to implement the transaction.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    // set the name of the stored procedure to be executed.
                    _dBContext.ProcedureName = "AuthorizationReasonUpdate";
                    // create Parameters method is used to create an instance to hold the list of parameters.
                    _dBContext.CreateParameters();
                    // add the collection of Parameters to get the required values.
                    _dBContext.AddParameters("strAuthReasonCode", authorizationReasonEntity.AuthReasonCode);
                    _dBContext.AddParameters("strAuthReasonDesc", authorizationReasonEntity.AuthReasonDesc);
                    _dBContext.AddParameters("bitInactive", authorizationReasonEntity.Inactive);
                    // The update procedure receives lngID last, after the three value parameters,
                    // and uses it to pick the row to change.
                    _dBContext.AddParameters("lngID", authorizationReasonEntity.ID);
                    // the Execute with StoreProcedure is used to update the existing data into the table with specified parameters 
                    // and the storeprocedure as command.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray<object>());
                    // save the changes made in the data.
                    _dBContext.Save();
                    // complete the transaction.
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// this method is used to Delete the details of existing Authorization Reason based on Authorization Reason Code
        /// </summary>
        /// <param name="authorizationReasonCode">the key of the authorization reason to delete</param>
        public bool DeleteAuthorizationReason(string authorizationReasonCode)
        {
            // Returns false only when no row matches the key; when the row exists it returns true,
            // set before Save runs, so a failing Save throws instead of returning.
            bool deleted = false;
            // here GetById is used to fetch the particular authorization reason information based on authorizationReasonCode from table tblAuthorizeReason.
            if (_dBContext.Repository<tblAuthorizeReason>().GetByID(authorizationReasonCode) != null)
            {
                // here IDBRepository<T>. Delete(id) is used to Delete the details part using authorizationReasonCode in tblAuthorizeReason.
                _dBContext.Repository<tblAuthorizeReason>().Delete(authorizationReasonCode);
                deleted = true;
                //  save the changes made in the data.
                _dBContext.Save();

            }
            else
            {
                return deleted;
            }
            return deleted;

        }
    }
}
