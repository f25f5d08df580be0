/*
 * Fetches vendor grid rows for a set of selected part numbers by running one stored procedure
 * inside a transaction scope, optionally against a database given by connection string.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Account = Palladium.Entities.Account;

namespace Palladium.BusinessService
{
    #region PurchaseReorderFilterVendorsService service for handling business logic between the front end and the repository

    public class PurchaseReorderFilterVendorsService : BaseService
    {

        /// <summary>
        /// Kept only to build the alternate context; an empty value means the base context is used.
        /// </summary>
        private string _connectionString=string.Empty;
        #region Constructors
        public PurchaseReorderFilterVendorsService() : base(false) { }
        public PurchaseReorderFilterVendorsService(string connectionString) : base(false)
        {
            _connectionString =connectionString;
            if (!string.IsNullOrEmpty(_connectionString))
                _dBContext = new DbContext(_connectionString);
        }
        #endregion
        /// <summary>
        /// GetVendors
        /// </summary>
        public IEnumerable<VendorEntity> GetVendors(string selectedPartNumbers)
        {
            try
            {
                // The scope commits only if Complete runs. If the query or Save throws, disposing
                // the scope without Complete rolls back any work enlisted in it.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetFilterVendorsGridData";//Changing the procedure name
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SelectedPartNumbers", selectedPartNumbers);
                    // ToList materialises the rows before Save and Complete, so the result is
                    // fully read while the transaction is still open.
                    var data = _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return data;
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
    #endregion
}
