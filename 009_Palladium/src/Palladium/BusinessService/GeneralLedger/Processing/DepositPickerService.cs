/*
 * Fetches the rows for the deposit picker through a single stored procedure call on the inherited
 * database context. The account number, date range, GL number and sort code are passed as they
 * are, and the rows are mapped to DepositPickerEntity.
 */
using Palladium.Entities.GeneralLedger.Processing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    public class DepositPickerService : BaseService
    {
        public DepositPickerService() : base(false)
        {
        }

        /// <summary>
        /// Parameter names carry no prefix and must match the procedure's argument names. The
        /// procedure decides whether End is inclusive and what each Sort value means.
        /// </summary>
        public IEnumerable<DepositPickerEntity> GetDepositePickerData(string AcctNumber, DateTime Start, DateTime End, string GLNumber, int Sort)
        {
            try
            {
                _dBContext.ProcedureName = "GetDepositePickerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AcctNumber", AcctNumber);
                _dBContext.AddParameters("Start", Start);
                _dBContext.AddParameters("End", End);
                _dBContext.AddParameters("GLNumber", GLNumber);
                _dBContext.AddParameters("Sort", Sort);
                return _dBContext.ExecWithStoreProcedure<DepositPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
