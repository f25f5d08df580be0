/*
 * Reads and deletes recurring receipt and payment journal entries through stored procedures on the
 * shared _dBContext. Both methods set the procedure name, prepare and add parameters, run the
 * command and then call Save. The isReceiptPaymentJournal flag is passed straight to each
 * procedure. A delete is picked by the flag together with the recurring name.
 */
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    public class JournalEntryREPickerService : BaseService
    {
        public JournalEntryREPickerService() : base(false)
        {
        }

        public IEnumerable<JournalEntryREPickerEntity> GetReceiptsPaymentJournalRecurringData(bool isReceiptPaymentJournal)
        {
            try
            {
                _dBContext.ProcedureName = "GetReceiptsPaymentJournalRecurringData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsReceiptPaymentJournal", isReceiptPaymentJournal);

                // This result is not passed to ToList, so whether rows are read before Save runs
                // depends on what ExecWithStoreProcedure returns.
                var result = _dBContext.ExecWithStoreProcedure<JournalEntryREPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteREEntry(bool isReceiptPaymentJournal, string recurringName)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteReceiptsPaymentJournalRecurringData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsReceiptPaymentJournal", isReceiptPaymentJournal);
                // The recurring name goes to the procedure as the REName parameter.
                _dBContext.AddParameters("REName", recurringName);

                // This runs the command without reading any rows back.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // A successful call always returns the fixed string "Done". A failure does not
                // return a value; it comes back as an exception.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
