/*
 * Fetches the contract reconciliation report rows with one stored procedure call that takes two
 * separate date ranges. It uses the inherited _dBContext in the usual order: set the name, create
 * parameters, add them, then execute.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using Entities = Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptContractReconciliationService : BaseService
    {
        public RptContractReconciliationService()
            : base(false)
        {
        }

        #region "Public Methods"

        /// <summary>
        /// The two ranges are independent: startDate/finishDate and startDate2/finishDate2 are each
        /// sent as their own pair of DateTime parameters, and nothing here checks that a start
        /// comes before its finish.
        /// </summary>
        public IEnumerable<ContractBillDTEntity> GetRptContractReconciliationReportData(DateTime startDate, DateTime finishDate, DateTime startDate2, DateTime finishDate2)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptContractReconciliationReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("StartDate2", startDate2);
                _dBContext.AddParameters("FinishDate2", finishDate2);


                return _dBContext.ExecWithStoreProcedure<ContractBillDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion
    }
}
