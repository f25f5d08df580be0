/*
 * Maintains requisition reason records on the shared `_dBContext`. Listing is a LINQ projection
 * over the repository table. Single lookup and delete go through the repository's `GetByID` keyed
 * by the passed string. Inserts and updates go through stored procedures inside a
 * `TransactionScope`, after a duplicate-code check against the table. Add and Edit return "Done"
 * or a duplicate message, and other failures are rethrown; Delete returns a bool.
 */
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
   public class RequisitionReasonService : BaseService
    {
        public RequisitionReasonService() : base(false) { }

        public IEnumerable<RequisitionReasonEntity> GetAllRequisitionReasonReasons()
        {
            try
            {
                // `Select` and `OrderBy` are deferred. The query runs when the caller enumerates
                // the result, so errors raised then surface at the caller, outside this try block.
                IEnumerable<RequisitionReasonEntity> requisitionreasonq = this._dBContext.Repository<tblRequisitionReason>().Table().Select(requisitionreason => new RequisitionReasonEntity
                {
                    ID = requisitionreason.lngID,
                    RequisitionReasonCode = requisitionreason.strIRReasonCode,
                    RequisitionReasonDesc = requisitionreason.strIRReasonDesc,
                    Inactive = requisitionreason.bitInactive,
                }).OrderBy(j => j.RequisitionReasonCode);

                return requisitionreasonq;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public RequisitionReasonEntity GetRequisitionReason(string requisitionReason)
        {
            var requisitionReasonEntity = new RequisitionReasonEntity();
            // The string passed in is used as the repository key, and each field of the found
            // record is copied onto a new entity.
            var requisitionReasonRecord = this._dBContext.Repository<tblRequisitionReason>().GetByID(requisitionReason);  //trying to get the record of specific Code
            requisitionReasonEntity.ID = requisitionReasonRecord.lngID;
            requisitionReasonEntity.RequisitionReasonCode = requisitionReasonRecord.strIRReasonCode;
            requisitionReasonEntity.RequisitionReasonDesc = requisitionReasonRecord.strIRReasonDesc;
            requisitionReasonEntity.Inactive = requisitionReasonRecord.bitInactive;
            return requisitionReasonEntity;
        }

        public string AddRequisitionReason(RequisitionReasonEntity requisitionReasonEntity)
        {
            
            try
            {
               
                // The check runs before the transaction opens. For example, adding code "X" while
                // a row with "X" exists returns the message and inserts nothing.
                if (this._dBContext.Repository<tblRequisitionReason>().Table().Where(a => a.strIRReasonCode == requisitionReasonEntity.RequisitionReasonCode).ToList().Count > 0)
                {
                    // A duplicate is reported as a return string, not an exception, so callers
                    // must compare the result with "Done".
                    return "RequisitionReasonCode is already in use";
                }
                else
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                        this._dBContext.ProcedureName = "RequisitionReasonInsert";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strRequisitionReasonCode", requisitionReasonEntity.RequisitionReasonCode);
                        this._dBContext.AddParameters("strRequisitionReasonDesc", requisitionReasonEntity.RequisitionReasonDesc);
                        this._dBContext.AddParameters("bitInactive", requisitionReasonEntity.Inactive);

                        this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                // `throw ex` rethrows the same exception but resets its stack trace to this line.
                throw ex;
            }
            
        }

        public string EditRequisitionReason(RequisitionReasonEntity requisitionReasonEntity)
        {
            try
            {
                // The row's own id is excluded. Editing id 5 while keeping code "A" passes;
                // changing id 5 to "B" when id 7 already holds "B" returns the message.
                if (this._dBContext.Repository<tblRequisitionReason>().Table().Where(a => a.strIRReasonCode == requisitionReasonEntity.RequisitionReasonCode && a.lngID != requisitionReasonEntity.ID).ToList().Count > 0)
                {
                    return "RequisitionReasonCode is already in use";
                }
                else
                {
                    using (TransactionScope scope = new TransactionScope())
                    {

                        this._dBContext.ProcedureName = "RequisitionReasonUpdate";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("strRequisitionReasonCode", requisitionReasonEntity.RequisitionReasonCode);
                        this._dBContext.AddParameters("strRequisitionReasonDesc", requisitionReasonEntity.RequisitionReasonDesc);
                        this._dBContext.AddParameters("bitInactive", requisitionReasonEntity.Inactive);
                        // `lngID` selects the row the procedure updates; the code, description and
                        // flag are its new values.
                        this._dBContext.AddParameters("lngID", requisitionReasonEntity.ID);
                        this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                        scope.Complete();
                        return "Done";
                    }
                }
            }
            catch (Exception ex)
            {
                // As in `AddRequisitionReason`, `throw ex` replaces the original stack trace.
                throw ex;
            }

        }

        /// <summary>
        /// Looks up and deletes by the same key, calling `Save` only when the record is found.
        /// There is no try block or `TransactionScope`, so failures propagate directly.
        /// </summary>
        public bool DeleteRequisitionReason(string requisitionReasonCode)
        {
            bool isDelete = false;
            var requisitionReasonModel = this._dBContext.Repository<tblRequisitionReason>().GetByID(requisitionReasonCode);
            if (requisitionReasonModel != null)
            {
                this._dBContext.Repository<tblRequisitionReason>().Delete(requisitionReasonCode);
                isDelete = true;
                _dBContext.Save();

            }
            else
            {
                return isDelete;
            }
           
            return isDelete;
        }
    }
}
