/*
 * Looks up the exchange-rate rows for one currency as of a given date by calling a stored
 * procedure on the inherited database context. The result is copied into a list before it is
 * returned, so the procedure runs during this call and not later, when the caller enumerates the
 * rows.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class BankTransferService : BaseService
    {
        public BankTransferService() : base(false)
        {
        }

        public IEnumerable<CurrencyExcEntity> GetRateFromTblCurrencyExc(string strFromCurrency, DateTime Now)
        {
            _dBContext.ProcedureName = "GetRateFromTblCurrencyExc";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQCurrency", strFromCurrency);
            _dBContext.AddParameters("SQTransDate", Now);
            IEnumerable<CurrencyExcEntity> Entity = _dBContext.ExecWithStoreProcedure<CurrencyExcEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            return Entity;
        }

    }
}
