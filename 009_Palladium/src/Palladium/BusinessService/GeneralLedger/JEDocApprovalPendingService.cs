/*
 * Loads journal entry picker rows through two stored procedures on the shared _dBContext. Each
 * method sets the procedure name, prepares the parameters, adds any values and then executes with
 * the current Parameters array. The results are turned into a list before being returned. Because
 * name and parameters live on the shared context, these steps must run in this order within each
 * call.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public class JEDocApprovalPendingService : BaseService
    {
        public JEDocApprovalPendingService() : base(false)
        {
        }

        /// <summary>
        /// For getting journal entry document type list with pending.
        /// </summary>
        public IEnumerable<JournalEntryPickerEntity> JournalDocsListRefrshForm2(bool IsCreditNote)
        {
            try
            {
                _dBContext.ProcedureName = "JournalDocsListRefrshForm2";
                _dBContext.CreateParameters();
                // The credit note flag is the only input passed to the procedure.
                _dBContext.AddParameters("IsCreditNote", IsCreditNote);

                // ToList reads every row at once, so the whole result is loaded inside the try
                // block.
                return _dBContext.ExecWithStoreProcedure<JournalEntryPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryPickerEntity> JournalDocsListRefrshForm1()
        {
            try
            {
                _dBContext.ProcedureName = "JournalDocsListRefrshForm1";
                _dBContext.CreateParameters();    
                
                // No values are added, so the array holds only what CreateParameters prepared.
                return _dBContext.ExecWithStoreProcedure<JournalEntryPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
