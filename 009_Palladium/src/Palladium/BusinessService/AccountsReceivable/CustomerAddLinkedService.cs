/*
 * Reads customers for a selection list in two ways. One is a deferred query over the customer
 * table with every row unchecked. The other runs a stored-procedure search inside a transaction
 * scope, using the shared _dBContext inherited from the base class, where procedure name,
 * parameters and command text must be set in that order before execution.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using System.Transactions;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class CustomerAddLinkedService : BaseService
    {
        public CustomerAddLinkedService()
            : base(false)
        {
        }

        #region Get Customer Add Linked

        public IEnumerable<CustomerAddLinkedEntity> GetCustomerAddLinked()
        {
            try
            {
                // The query is deferred and only runs when enumerated, so _dBContext must still be
                // usable then.
                var customer = from customerAddLinked in _dBContext.Repository<tblCustomer>().Table()
                               select new CustomerAddLinkedEntity
                               {
                                   CustName = customerAddLinked.strCustName,
                                   CustDesc = customerAddLinked.strCustDesc,
                                   IsRowChecked = false
                               };
                return customer;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion Get Customer Add Linked

        public IEnumerable<CustomerAddLinkedEntity> LinkedCustomersSearch(string searchText)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "LinkedCustomersSearch";
                    _dBContext.CreateParameters();
                    // A null search is sent as SQL NULL through DBNull.Value.
                    _dBContext.AddParameters("Search", searchText == null ? (object)DBNull.Value : searchText);
                    var executeSQL = _dBContext.GetExecuteSqlCommand();
                    // ToList runs the procedure and materializes results inside the scope, before
                    // it is completed.
                    var linkedCustomers = _dBContext.ExecWithStoreProcedure<CustomerAddLinkedEntity>(executeSQL, _dBContext.Parameters.ToArray()).ToList();

                    //here is where the changes will be saved to the database
                    _dBContext.Save();
                    // Without Complete, disposing the scope rolls the transaction back.
                    ts.Complete();
                    return linkedCustomers;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
