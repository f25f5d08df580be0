/*
 * Manages repackaging reason codes. It provides a sorted list, a single lookup by key, add and
 * edit through stored procedures guarded by a duplicate-code check, and delete by key. Reads and
 * deletes use the repository on the context inherited from BaseService. Writes set a procedure
 * name and parameters on that shared context and execute it inside a TransactionScope before
 * saving. Add and edit return either "Done" or a conflict message, so callers must check the
 * returned string.
 */
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class RepackReasonService : BaseService
    {
        public RepackReasonService() : base(false)
        {
        }
        /// <summary>
        /// The Select and the OrderBy on RepackagingReasonCode are deferred, so the query executes
        /// when the caller enumerates the result, outside this try block.
        /// </summary>
        public IEnumerable<RepackReasonEntity> GetAllRepackReasonReasons()
        {
            try
            {

                var repackReason = _dBContext.Repository<tblRepackReason>().Table().Select(repackreason => new RepackReasonEntity()
                {
                    ID = repackreason.lngID,
                    RepackagingReasonCode = repackreason.strRepackagingReasonCode,
                    RepackagingReasonDesc = repackreason.strRepackagingReasonDesc,
                    Inactive = repackreason.bitInactive,
                }).OrderBy(j => j.RepackagingReasonCode);

                return repackReason;

            }
            catch (Exception)
            {
                throw;
            }
        }
        public RepackReasonEntity GetRepackagingReason(string repackagingReason)
        {
            RepackReasonEntity entity = new RepackReasonEntity();
            // The lookup is by key, and a missing row returns an empty entity.
            tblRepackReason model = _dBContext.Repository<tblRepackReason>().GetByID(repackagingReason);
            if (model == null)
            {
                return entity;
            }
            entity.ID = model.lngID;
            entity.RepackagingReasonCode = model.strRepackagingReasonCode;
            entity.RepackagingReasonDesc = model.strRepackagingReasonDesc;
            entity.Inactive = model.bitInactive;
            return entity;
        }
        public string AddRepackagingReason(RepackReasonEntity repackReasonEntity)
        {
            try
            {
                // Any row already holding the code stops the insert with a message rather than an
                // exception. This read happens before the transaction opens, so it is not covered
                // by the rollback.
                if(_dBContext.Repository<tblRepackReason>().Table().Where(a => a.strRepackagingReasonCode == repackReasonEntity.RepackagingReasonCode).ToList().Count > 0)
                {
                    return "RepackagingReasonCode is already in use";
                }
               
                // Execute, Save and Complete run in that order. An exception before Complete
                // leaves the scope uncompleted, and its disposal then rolls back the work.
                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "RepackReasonInsert";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strRepackagingReasonCode", repackReasonEntity.RepackagingReasonCode);
                    _dBContext.AddParameters("strRepackagingReasonDesc", repackReasonEntity.RepackagingReasonDesc);
                    _dBContext.AddParameters("bitInactive", (repackReasonEntity.Inactive));
                    

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string EditRepackagingReason(RepackReasonEntity repackReasonEntity)
        {
            try
            {
                // Rows with the edited entity's own ID are ignored, so keeping row 3's code on row
                // 3 passes. Taking a code already held by row 8 returns the message.
                if (_dBContext.Repository<tblRepackReason>().Table().Where(a => a.strRepackagingReasonCode == repackReasonEntity.RepackagingReasonCode && a.lngID != repackReasonEntity.ID).ToList().Count > 0)
                {
                    return "RepackagingReasonCode is already in use";
                }


                using (TransactionScope transactionScope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "RepackReasonUpdate";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strRepackagingReasonCode", repackReasonEntity.RepackagingReasonCode);
                    _dBContext.AddParameters("strRepackagingReasonDesc", repackReasonEntity.RepackagingReasonDesc);
                    _dBContext.AddParameters("bitInactive", (repackReasonEntity.Inactive));
                    // lngID identifies which row the update procedure changes; the other three
                    // parameters match those of the insert.
                    _dBContext.AddParameters("lngID", (repackReasonEntity.ID));


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transactionScope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses the code string as the repository key for both the lookup and the delete. Save runs
        /// only after a row was found and removed, which gives true; an unknown code returns false
        /// with nothing saved.
        /// </summary>
        public bool DeleteRepackReason(string repackagoingReasonCode)
        {
            bool status = false;
            var repackReason = _dBContext.Repository<tblRepackReason>().GetByID(repackagoingReasonCode);
            if (repackReason != null)
            {
                _dBContext.Repository<tblRepackReason>().Delete(repackagoingReasonCode);
                status = true;
                _dBContext.Save();
            }
            else
            {
                return status;
            }
            return status;
        }

    }
}
