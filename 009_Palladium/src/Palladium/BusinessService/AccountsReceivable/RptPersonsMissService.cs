/*
 * Fetches rows for the persons-miss report by running GetPersonsMissReportData over a date range
 * and mapping each result row to InvoiceDocImportExportEntity.
 */
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Linq.Expressions;
using System;
using Palladium.Model;
using System.Transactions;
using System.Data.SqlClient;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptPersonsMissService : BaseService
    {
        public IEnumerable<InvoiceDocImportExportEntity> GetPersonsMissReportData(DateTime startDate, DateTime finishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetPersonsMissReportData";
                _dBContext.CreateParameters();
                // The start and finish dates go to the procedure as SQStart and SQEnd in that
                // order, passed as the DateTime values they are, time of day included, with no
                // check here that start comes before finish.
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", finishDate);

                return _dBContext.ExecWithStoreProcedure<InvoiceDocImportExportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public RptPersonsMissService() : base(false)
        {
        }
    }
}
