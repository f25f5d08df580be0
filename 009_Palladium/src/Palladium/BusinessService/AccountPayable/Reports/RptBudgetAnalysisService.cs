/*
 * Runs the budget analysis stored procedure for a date range and hands back its rows as report
 * entities. It uses the database context inherited from BaseService in the same order as the other
 * report services: name the procedure, start the parameter collection, add the values, then
 * execute.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptBudgetAnalysisService : BaseService
    {


        /// <summary>
        /// BudgetAnalysis_Select
        /// </summary>
        /// <returns>IEnumerable of BudgetAnalysis_Select to return</returns>        
        public IEnumerable<RptBudgetAnalysisEntity> BudgetAnalysis_Select(DateTime periodStartDate, DateTime periodEndDate)
        {
            try
            {
                this._dBContext.ProcedureName = "prBudgetAnalysis_Select";
                _dBContext.CreateParameters();
                // Both dates are sent unchanged under these names, and any check on the range is
                // left to the procedure.
                _dBContext.AddParameters("periodStartDate", periodStartDate);
                _dBContext.AddParameters("periodEndDate", periodEndDate);

                return this._dBContext.ExecWithStoreProcedure<RptBudgetAnalysisEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
