/*
 * Supplies the lookups behind a customer's sales document information: the customer's description,
 * currency, email, VAT and invoice form name, overdue invoices, open orders, quotes, and the form
 * location used for emailing. The customer and form lookups query tables through the shared
 * _dBContext repository. The three lists come from stored procedures, called in the usual order:
 * set ProcedureName, create and add parameters, then execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesDocInfoService : BaseService
    {
        public SalesDocInfoService() : base(false)
        {

        }

        public CustomerEntity GetCustomerDescription(string customerNumber)
        {
            try
            {
                // Matches on strCustName and returns null when no customer has that number, or the
                // first match if several do.
                return _dBContext.Repository<tblCustomer>().Table().Where(a => a.strCustName == customerNumber).Select(customer => new CustomerEntity
                {
                    Description = customer.strCustDesc,
                    Currency = customer.strCurrency,
                    Email = customer.strEmail,
                    VAT = customer.strVAT,
                    INVFormDocName = customer.strINVFormDocName
                }).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        public IEnumerable<SalesDocInfoEntity> GetOverdueInvoices(string customerNumber, DateTime sessionDate, bool IsFromWorkshop)
        {
            try
            {
                _dBContext.ProcedureName = "GetOverdueInvoices";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                // The session date and workshop flag are sent alongside the customer number, and
                // none of the three is checked for null here.
                _dBContext.AddParameters("SessionDate", sessionDate);
                _dBContext.AddParameters("IsFromWorkshop", IsFromWorkshop);
                return _dBContext.ExecWithStoreProcedure<SalesDocInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<OrderDocDTEntity> GetOpenOrders(string customerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetOpenOrders";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public IEnumerable<OrderDocDTEntity> GetQuotes(string customerNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetQuotes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                return _dBContext.ExecWithStoreProcedure<OrderDocDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public string GetFormLocationForEmailSalesDocInfo(string formDocName, string machineName)
        {
            try
            {
                // A row for this machine and a row with no machine both qualify. No ordering is
                // applied, so when both exist, which one is returned is left to the database. Null
                // comes back when none match.
                return _dBContext.Repository<tblFormsDoc>().Table().Where(x => x.strName == formDocName && x.intType == 5 && (x.strMachine == machineName || x.strMachine == null)).Select(d => d.strForm)
                    .FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
