/*
 * Reads the current-year and prior-year data behind summary views: account balances, invoice
 * documents and summary detail rows. The four table readers project repository rows into entity
 * objects. They return the query unenumerated, so the database is read when the caller enumerates
 * it, outside these try blocks. The two detail readers share the context's procedure name and
 * parameter list. Each call sets the procedure name, resets the parameters, adds the item index
 * and then executes, all within one transaction scope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Linq.Expressions;
using Palladium.Common;
using Palladium.Entities.PartialEntities;
using System.Transactions;

namespace Palladium.BusinessService.Summary
{
    public class SummaryServices : BaseService
    {
        public SummaryServices() : base(false) { }

        public IEnumerable<AccountEntity> GetAccountDetailsList()
        {
            try
            {
                // Select is deferred, so only type, class and balance are pulled, and only when
                // the result is iterated.
                IEnumerable<AccountEntity> AccountList = _dBContext.Repository<tblAccount>().Table()
                   .Select(account => new AccountEntity
                   {
                       AccType = account.intAccType,
                       AccClass = account.intAccClass,
                       Balance = account.decBalance
                   });
                return AccountList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<AccountsLYEntity> GetAccountDetailsListPY()
        {
            try
            {
                // Same projection as the current-year reader, but over the last-year accounts
                // table, so callers can compare balances by type and class.
                IEnumerable<AccountsLYEntity> AccountListPY = _dBContext.Repository<tblAccountsLY>().Table()
                   .Select(accountLastYear => new AccountsLYEntity
                   {
                       AccType = accountLastYear.intAccType,
                       AccClass = accountLastYear.intAccClass,
                       Balance = accountLastYear.decBalance
                   });
                return AccountListPY;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceDocPEntity> GetInvoiceDocP()
        {
            try
            {
                // Projects total, journal date and payer only.
                IEnumerable<InvoiceDocPEntity> invoiceDocP = _dBContext.Repository<tblInvoiceDocP>().Table()
                        .Select(invoiceDoc => new InvoiceDocPEntity
                        {
                            Total = invoiceDoc.decTotal,
                            JournalDate = invoiceDoc.dteJournalDate,
                            PaidBy = invoiceDoc.intPaidBy
                        });
                return invoiceDocP;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<InvoiceDocEntity> GetInvoiceDoc()
        {
            try
            {
                // Also carries the history flag and subtotal, which the paid-invoice reader omits.
                IEnumerable<InvoiceDocEntity> invoiceDocs = _dBContext.Repository<tblInvoiceDoc>().Table()
                       .Select(invoiceDoc => new InvoiceDocEntity
                       {
                           Total = invoiceDoc.decTotal,
                           JournalDate = invoiceDoc.dteJournalDate,
                           PaidBy = invoiceDoc.intPaidBy,
                           HistoryTrans = invoiceDoc.bitHistoryTrans,
                           SubTotal = invoiceDoc.decSubTotal
                       })
                       .OrderBy(x => x.JournalDate.Year)
                       .ThenBy(x => x.JournalDate.Month);
                return invoiceDocs;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        public IEnumerable<SummaryDetailEntity> GetSummaryDetailDataCY(int selectedItemIndex)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // The procedure name and parameters live on the shared context, so they must
                    // be set immediately before execution.
                    _dBContext.ProcedureName = "GetSummaryDetailData";
                    // Resetting before adding keeps a parameter from an earlier call from being
                    // sent again.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ListItemNum", selectedItemIndex);
                    IEnumerable<SummaryDetailEntity> tmpGroupNames = _dBContext.ExecWithStoreProcedure<SummaryDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // If anything throws before Complete, disposing the scope rolls the
                    // transaction back.
                    _dBContext.Save();
                    scope.Complete();
                    return tmpGroupNames;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<SummaryDetailEntity> GetSummaryDetailDataPY(int selectedItemIndex)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Same sequence as the current-year reader, but it calls the last-year
                    // procedure with the same list item parameter.
                    _dBContext.ProcedureName = "GetSummaryDetailDataLY";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ListItemNum", selectedItemIndex);
                    IEnumerable<SummaryDetailEntity> tmpGroupNames = _dBContext.ExecWithStoreProcedure<SummaryDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return tmpGroupNames;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
