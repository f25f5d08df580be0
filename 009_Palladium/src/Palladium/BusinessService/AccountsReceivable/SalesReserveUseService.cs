/*
 * Reads the invoice documents returned by the GetSalesReserveUseInvoiceData procedure. It then
 * calls Save and clears the shared parameter list before it returns those rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class SalesReserveUseService : BaseService
    {
        public SalesReserveUseService() : base(false)
        {
        }

        public IEnumerable<InvoiceDocEntity> GetSalesReserveUseInvoiceData()
        {
            try
            {
                // Any exception from the procedure, Save or ClearParameters passes through both
                // handlers to the caller, and no rows are returned in that case.
                try
                {
                    _dBContext.ProcedureName = "GetSalesReserveUseInvoiceData";
                    _dBContext.CreateParameters();
                    var result = _dBContext.ExecWithStoreProcedure<InvoiceDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Parameters are cleared after Save, so the context's list is empty for
                    // whichever call uses it next.
                    _dBContext.ClearParameters();
                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
