/*
 * Backs a picker over recurring sales entries. One method lists the entries through the
 * GetSalesRecurringData procedure, and the other deletes one entry by name through DeleteREEntry.
 * Both execute a stored procedure on the inherited context and then call Save on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using System.Data.SqlClient;
using Palladium.Model;
using System.Data.Entity.Infrastructure;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesREPickerService : BaseService
    {
        public SalesREPickerService() : base(false)
        {
        }

        #region Public Methods
        public IEnumerable<SalesREEntity> GetSalesRecurringData()
        {
            try
            {
                _dBContext.ProcedureName = "GetSalesRecurringData";
                _dBContext.CreateParameters();
                // Save runs after the procedure has executed and before the rows are returned to
                // the caller.
                var result = _dBContext.ExecWithStoreProcedure<SalesREEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The entry is identified only by its recurring name, which is passed as REName. The
        /// method returns "Done" on success, and any failure comes out as an exception, so no other
        /// string is ever returned.
        /// </summary>
        public string DeleteREEntry(string recurringName)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteREEntry";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", recurringName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
