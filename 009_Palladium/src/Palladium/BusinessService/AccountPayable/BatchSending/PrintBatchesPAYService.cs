/*
 * Runs three stored procedures for print batches. One reads purchase-order document rows filtered
 * by date range, document, status and vendor name, and two update one invoice or order document by
 * its ID. Each method drives the shared _dBContext in the same order: set ProcedureName, call
 * CreateParameters, add the named parameters, then execute with the command from
 * GetExecuteSqlCommand and the parameter array. Exceptions are rethrown to the caller.
 */
using Palladium.Entities.AccountsPayable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.BatchSending
{
    public class PrintBatchesPAYService : BaseService
    {
        public PrintBatchesPAYService() : base(false)
        {
        }

        public IEnumerable<PurchaseOrderDocEntity> GetPrintBatchData(DateTime startDate, DateTime endDate, int selectedDocument, int selectedStatus, string vendName)
        {
            try
            {
                _dBContext.ProcedureName = "GetPrintBatchData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStart", startDate);
                _dBContext.AddParameters("SQEnd", endDate);
                _dBContext.AddParameters("SelectedDocument", selectedDocument);
                _dBContext.AddParameters("SelectedStatus", selectedStatus);
                // A null vendor name becomes DBNull.Value, so the procedure gets a database null.
                // Any other string, including an empty one, is sent as is.
                _dBContext.AddParameters("VendName", vendName == null ? DBNull.Value : (object)vendName);
                // ToList reads every row before returning, so the caller gets a filled list rather
                // than a deferred sequence.
                var data = _dBContext.ExecWithStoreProcedure<PurchaseOrderDocEntity>(
                 _dBContext.GetExecuteSqlCommand(),
                 _dBContext.Parameters.ToArray()
                 ).ToList();

                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateInvoiceDocPData(string DocId)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvoiceDocPData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocId);

                _dBContext.ExecuteWithStoreProcedure(
                 _dBContext.GetExecuteSqlCommand(),
                 _dBContext.Parameters.ToArray()
                 );

                // Save runs on the same context after the procedure call. The method returns the
                // fixed string Done only when both finish without throwing.
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateOrderDocPData(string DocId)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateOrderDocPData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocID", DocId);

                _dBContext.ExecuteWithStoreProcedure(
                 _dBContext.GetExecuteSqlCommand(),
                 _dBContext.Parameters.ToArray()
                 );

                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
