/*
 * Fetches documents awaiting approval and sets a cleared flag on documents, using stored
 * procedures on the shared `_dBContext`. The two readers copy the procedure results into an
 * `ObservableCollection` before returning. The three flag setters report success as a bool and
 * turn any exception into false. None of them uses a `TransactionScope`, and only
 * `TurnBitClearedONCN` calls `Save` after executing.
 */
using Microsoft.SqlServer.Server;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.ControlPanel
{
    public class PODocsAwaitingApprovalService : BaseService
    {
        public PODocsAwaitingApprovalService() : base(false) { }
        public IEnumerable<PODocsAwaitingApprovalEntity> GetAllDocsForApproval(string userName, bool aPPurchaseOrders, bool aPInvRequisitions)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAllDocsForApprovalMultiLevel";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("UserName", userName);
                this._dBContext.AddParameters("ApprovePurchaseOrders", aPPurchaseOrders);
                this._dBContext.AddParameters("ApproveInvRequisitions", aPInvRequisitions);
                // These two switches come from global `SystemVariables`, not from the caller, so
                // the result also depends on those settings at call time.
                this._dBContext.AddParameters("ApproveCreditRequest", SystemVariables.IsCreditNoteApprovalsActivated);
                this._dBContext.AddParameters("GeneralLedgerJournalApprovalsActivated", SystemVariables.IsGeneralLedgerJournalApprovalsActivated);
                // The `ObservableCollection` constructor copies the sequence at once, so the
                // procedure's rows are read before this method returns and inside its try block.
                return new ObservableCollection<PODocsAwaitingApprovalEntity>(this._dBContext.ExecWithStoreProcedure<PODocsAwaitingApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Takes only the user name; no approval switches are passed to this procedure.
        /// </summary>
        public IEnumerable<PODocsAwaitingApprovalEntity> GetAllDocsForApprovalofIR(string userName)
        {
            try
            {
                this._dBContext.ProcedureName = "GetAllIRDocsForApproval";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("UserName", userName);

                return new ObservableCollection<PODocsAwaitingApprovalEntity>(this._dBContext.ExecWithStoreProcedure<PODocsAwaitingApprovalEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Any exception is discarded and reported as false, so the caller cannot tell which step
        /// failed or why.
        /// </summary>
        public bool TurnBitClearedONOFF(string docId, bool bitClearedValue)
        {
            try
            {
                this._dBContext.ProcedureName = "TurnBitClearedONOFF";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocId", docId);
                this._dBContext.AddParameters("BitClearedValue", bitClearedValue);

                this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as `TurnBitClearedONOFF` but for its own procedure, and it also calls `Save` before
        /// reporting true.
        /// </summary>
        public bool TurnBitClearedONCN(string docId, bool bitClearedValue)
        {
            try
            {
                this._dBContext.ProcedureName = "TurnBitClearedONCN";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocId", docId);
                this._dBContext.AddParameters("BitClearedValue", bitClearedValue);

                this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same flag-setting pattern with its own procedure; like `TurnBitClearedONOFF`, it makes
        /// no `Save` call.
        /// </summary>
        public bool TurnBitClearedOffGL(string docId, bool bitClearedValue)
        {
            try
            {
                this._dBContext.ProcedureName = "TurnBitClearedOffGL";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocId", docId);
                this._dBContext.AddParameters("BitClearedValue", bitClearedValue);

                this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
