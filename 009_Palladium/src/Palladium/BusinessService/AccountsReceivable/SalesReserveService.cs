/*
 * Supplies defaults and persistence for reserving a sales document. GetNextDocNumbersSales reads
 * the next document numbers. GetTerm picks the default customer term, and GetTenderTypes picks the
 * account tender type. SaveSalesReserve sends an invoice document, an invoice flag and a next ID
 * to the SaveSalesReserve procedure inside a transaction. The three lookups are independent reads;
 * the save uses only what the caller passes in.
 */
using System;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common;

using System.Transactions;
using Palladium.Entities.Inventory;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesReserveService : BaseService
    {
        public SalesReserveService() : base(false)
        {
        }

        public LastIDEntity GetNextDocNumbersSales()
        {
            try
            {
                // This overload takes the procedure name directly instead of using the
                // ProcedureName and parameter setup. FirstOrDefault yields null when the procedure
                // returns no rows.
                var lastIdResult = _dBContext.ExecWithStoreProcedure<LastIDEntity>("NextDocNumbersSales").FirstOrDefault();
                return lastIdResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetTerm()
        {
            try
            {
                // Returns the first term flagged as the customer default, or null when none is
                // flagged. The query has no ordering, so if several terms are flagged, the
                // database decides which row comes first.
                return _dBContext.Repository<tblTerm>().Table().Where(p => p.bitDefCustomers == true).Select(y => y.strTerm).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetTenderTypes()
        {
            try
            {
                // Despite the plural name, only one tender type name is returned: the first one
                // flagged for accounts, or null if none is flagged.
                return _dBContext.Repository<tblTenderType>().Table().Where(p => p.bitAccount == true).Select(y => y.strName).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public string SaveSalesReserve(InvoiceDocEntity invoiceDocObject, bool isCheckedInvoice, long nextId)
        {

            try
            {
                // The scope is completed only after both the procedure and Save succeed. If either
                // one throws, the scope is disposed without Complete and the transaction is rolled
                // back.
                using (var scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "SaveSalesReserve";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InvDocID", invoiceDocObject.InvDocID);
                    _dBContext.AddParameters("SystemDate", invoiceDocObject.SystemDate);
                    _dBContext.AddParameters("JournalDate", invoiceDocObject.JournalDate);
                    _dBContext.AddParameters("Required", invoiceDocObject.Required);
                    _dBContext.AddParameters("UserName", invoiceDocObject.UserName);
                    // A null Notes value is replaced with an empty string, so the procedure never
                    // receives a null note.
                    _dBContext.AddParameters("Notes", invoiceDocObject.Notes == null ? string.Empty : invoiceDocObject.Notes);
                    _dBContext.AddParameters("Currency ", invoiceDocObject.Currency);
                    _dBContext.AddParameters("Term", invoiceDocObject.Term);
                    _dBContext.AddParameters("Field13", invoiceDocObject.Field13);
                    _dBContext.AddParameters("Field14", invoiceDocObject.Field14);
                    _dBContext.AddParameters("PaidByText", invoiceDocObject.PaidByText);
                    _dBContext.AddParameters("IsCheckedInvoice", isCheckedInvoice);
                    _dBContext.AddParameters("NextId", nextId);
                    _dBContext.AddParameters("IsNoPODRequired", invoiceDocObject.IsNoPODRequired);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    _dBContext.ClearParameters();
                    scope.Complete();
                    // "Done" is returned after Complete and inside the using block, so disposing
                    // the scope then commits the transaction.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
