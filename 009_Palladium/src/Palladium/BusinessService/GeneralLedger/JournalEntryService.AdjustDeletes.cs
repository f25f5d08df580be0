/*
 * Private helpers of JournalEntryService that remove or update database rows tied to one journal,
 * each by calling a stored procedure through the shared _dBContext. Every method follows the same
 * order: set ProcedureName, call CreateParameters, add each parameter, execute, then Save. The
 * procedure name and parameters live on the shared context, so a method must finish before another
 * changes them. The three delete methods each open their own TransactionScope, but
 * UpdateJournalEntAllocation does not.
 */
#region Using Directives

using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using System;
using System.Data.Common;
using System.Linq;
using Palladium.Model;
using System.Net.Mime;

#endregion Using Directives

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {


     
        /// <summary>
        /// Runs "DeleteCustomerVendorPay" keyed by both the journal date and the journal ID.
        /// </summary>
        private void DeleteCustomerVendorPay(long journalID, DateTime journalDate)
        {
            try
            {
                // If anything throws before Complete is reached, disposing the scope rolls the
                // work back instead of committing it.
                using (System.Transactions.TransactionScope transactionScope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteCustomerVendorPay";
                    // The parameter list is built after the procedure name is set and before the
                    // execute call reads both from the context.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalDate", (object)journalDate);
                    _dBContext.AddParameters("JournalID", (object)journalID);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    // Complete runs only after Save succeeds, so the delete commits only when both
                    // steps worked.
                    transactionScope.Complete();
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Uses the same transaction pattern as DeleteCustomerVendorPay but passes only the journal
        /// ID.
        /// </summary>
        private void DeleteCenterEntForJournalID(long journalID)
        {
            try
            {
                using (System.Transactions.TransactionScope transactionScope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteCenterEntForJournalID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalID", (object)journalID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Same as DeleteCenterEntForJournalID, but it calls the "DeleteCenterEntLYForJournalID"
        /// procedure.
        /// </summary>
        private void DeleteCenterEntLYForJournalID(long journalID)
        {
            try
            {
                using (System.Transactions.TransactionScope transactionScope = new System.Transactions.TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteCenterEntLYForJournalID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("JournalID", (object)journalID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();

                    transactionScope.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

      

        /// <summary>
        /// Has no TransactionScope of its own, so it joins the caller's ambient transaction if one
        /// exists. The adjustment journal ID is passed under the name "lngJourID".
        /// </summary>
        private void UpdateJournalEntAllocation(long adjJourId)
        {
            try
            {
                _dBContext.ProcedureName = "UPDATEJournalEnt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("lngJourID", (object)adjJourId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
    }
}
