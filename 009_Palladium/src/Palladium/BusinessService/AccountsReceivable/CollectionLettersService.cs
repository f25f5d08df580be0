/*
 * Supplies collection letter data: the receivable period settings, the customers with a nonzero
 * balance, and letter rows from stored procedures, either for one customer or for the whole list.
 * The procedure methods use the same sequence on the inherited _dBContext as the browser service
 * (ProcedureName, CreateParameters, AddParameters, GetExecuteSqlCommand) and wrap it in a
 * TransactionScope.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Entities;
using System.Linq.Expressions;
using Palladium.Model;
using System.Transactions;
namespace Palladium.BusinessService.AccountsReceivable
{
    public class CollectionLettersService : BaseService
    {
        public CollectionLettersService() : base(false)
        {
        }

        public CoOptEntity GetRecPeriod()
        {
            // Unlike the other methods, this one has no try block. It reads the first tblCoOpt row
            // with no ordering and returns null when the table is empty.
            return _dBContext.Repository<tblCoOpt>().Table().Select(debtCol => new CoOptEntity
            {
                RecPeriod1 = debtCol.intRecPeriod1,
                RecPeriod2 = debtCol.intRecPeriod2,
                RecPeriod3 = debtCol.intRecPeriod3
            }).FirstOrDefault();
        }

        /// <returns>
        ///  this method is to get list of
        ///  customers
        /// </returns>        
        public IEnumerable<DisplayCollectionLettersEntity> GetCustomerList()
        {
            try
            {
                IEnumerable<DisplayCollectionLettersEntity> _customerList = new List<DisplayCollectionLettersEntity>();
                // A customer is listed when either balance column is nonzero: decBalDue 0 with
                // decBalDueF 12.50 is included, but both at 0 is not. The list is sorted by
                // CustName after projection and materialised by ToList.
                _customerList = _dBContext.Repository<tblCustomer>().Table()
                    .Where(a => a.decBalDue != 0 || a.decBalDueF != 0)
                    .Select((customer) => new DisplayCollectionLettersEntity
                    {
                        CustName = customer.strCustName,
                        CustDesc = customer.strCustDesc
                    }).OrderBy(a => a.CustName).ToList();
                return _customerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<CustTransEntity> GetCustomerCollectionLettersData(string custName, DateTime asAt)
        {
            List<CustTransEntity> custTransList;
            try
            {
                // ToList reads every row inside the scope before Save and Complete run, so the
                // commit follows the full read. An exception before Complete leaves the scope
                // uncompleted when it is disposed, which rolls it back.
                using (TransactionScope _transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCustomerCollectionLettersData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Customer", custName);
                    _dBContext.AddParameters("AsAt", asAt);
                    // The same asAt value is sent twice, as AsAt and AsAt2.
                    _dBContext.AddParameters("AsAt2", asAt);
                    custTransList = _dBContext.ExecWithStoreProcedure<CustTransEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                        .ToList();
                    _dBContext.Save();
                    _transaction.Complete();
                }
                return custTransList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<DisplayCollectionLettersEntity> GetCollectionLettersList(DateTime asAtDate)
        {
            IEnumerable<DisplayCollectionLettersEntity> _displayCustomerList;
            try
            {
                using (TransactionScope _transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCollectionLettersList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("AsAt", asAtDate);
                    // Only the as-at date is passed, and the result is returned as
                    // ExecWithStoreProcedure produces it, without ToList.
                    _displayCustomerList = _dBContext.ExecWithStoreProcedure<DisplayCollectionLettersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                return _displayCustomerList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
