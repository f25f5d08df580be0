/*
 * Runs a SQL statement built by the caller for the open quotes report. The full text goes as the
 * sqlquery parameter to the ExecuteStetement procedure, and the rows come back as whatever T the
 * caller names.
 */
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptOpenQuotesService : BaseService
    {
        public IEnumerable<T> OpenQuotesData<T>(string sqlquery)
        {
            try
            {
                _dBContext.ProcedureName = "ExecuteStetement";
                _dBContext.CreateParameters();

                // The text is sent as given, and T must fit the columns the statement returns.
                _dBContext.AddParameters("sqlquery", sqlquery);

                return _dBContext.ExecWithStoreProcedure<T>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptOpenQuotesService() : base(false)
        {
        }
    }
}
