/*
 * Runs one stored procedure on the shared database context with a journal entry number, line
 * number and document number, and returns the rows as a materialized list of
 * JournalEntryApplyEntity.
 */
using Palladium.Common;
using Palladium.Entities.GeneralLedger.Processing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        public IEnumerable<JournalEntryApplyEntity> GetDataJournalEntryDocApprovalPendingDTApplied(string _name, string docNumber, int i)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataJournalEntryDocApprovalPendingDTApplied";
                // The parameter collection is created after the procedure name is set and before
                // any parameters are added.
                _dBContext.CreateParameters();
                // The _name argument is sent as the journal entry number.
                _dBContext.AddParameters("JENo", _name);
                _dBContext.AddParameters("LineNo", i);
                _dBContext.AddParameters("DocNumber", docNumber);
                // ToList runs the query before returning, so database errors are raised inside
                // this try block.
                return _dBContext.ExecWithStoreProcedure<JournalEntryApplyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
