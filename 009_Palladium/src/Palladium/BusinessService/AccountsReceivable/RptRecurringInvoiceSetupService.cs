/*
 * Loads recurring invoice report rows for a date range from
 * rptAPGetRecurringInvoiceSummaryandDetailReportData and maps them to RecurringInvoiceEntity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptRecurringInvoiceSetupService : BaseService
    {
        public IEnumerable<RecurringInvoiceEntity> GetRecurringInvoiceListReportData(DateTime startDate, DateTime finishDate
            , bool isCheckedSummary, bool isCheckedDetail)
        {
            try
            {
                _dBContext.ProcedureName = "rptAPGetRecurringInvoiceSummaryandDetailReportData";
                _dBContext.CreateParameters();
                // Parameters are added by name, so StartDate and FinishDate have to match the
                // names the procedure declares.
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                // Both layout flags are passed unchanged; nothing here enforces that exactly one
                // of summary or detail is set, so the procedure decides what both true or both
                // false return.
                _dBContext.AddParameters("IsCheckedSummary", isCheckedSummary);
                _dBContext.AddParameters("IsCheckedDetail", isCheckedDetail);
                return _dBContext.ExecWithStoreProcedure<RecurringInvoiceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public RptRecurringInvoiceSetupService() : base(false)
        {
        }
    }
}
