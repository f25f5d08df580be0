/*
 * Returns the list from the `GetAllTermsforPicker` stored procedure on the shared `_dBContext`.
 * The call runs inside a `TransactionScope` that calls `Save` and `Complete` before returning.
 */
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class TermPickerService : BaseService
    {
        public TermPickerService() : base(false) { }
        public IEnumerable<TermPickerEntity> GetAllTerms()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetAllTermsforPicker";
                    this._dBContext.CreateParameters();

                    IEnumerable<TermPickerEntity> termsPickerq = this._dBContext.ExecWithStoreProcedure<TermPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return termsPickerq;
                }
            }
            catch (Exception ex)
            {
                // `throw ex` rethrows with the stack trace reset to this line.
                throw ex;
            }
        }
    }
}
