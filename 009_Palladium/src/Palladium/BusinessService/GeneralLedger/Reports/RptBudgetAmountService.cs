/*
 * Fetches budget-amount report rows through two stored procedures whose names carry a _WPF suffix
 * that the method names lack. SPRptBudgets_MultiGL sends a budget name and an inactive flag.
 * SPRptFilterSubAccountsBusinessLogic_MultiGL sends an account string with the same budget name.
 * Both set the procedure name, create parameters, add them and execute on the inherited
 * _dBContext, in that order.
 */
using Palladium.Entities.GeneralLedger;
using Palladium.Entities;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptBudgetAmountService : BaseService
    {
       
        public System.Collections.Generic.IEnumerable<RptDepartmentalBudgetAmountsLoadQueryEntity> SPRptBudgets_MultiGL(string SQBudgetName,bool bitoptInActive)
        {
            try
            {
                // The procedure run is the _WPF variant, so searching for the method name alone
                // will not find it.
                _dBContext.ProcedureName = "SPRptBudgets_MultiGL_WPF";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQBudgetName", SQBudgetName);
                _dBContext.AddParameters("bitoptInActive", bitoptInActive);
                return _dBContext.ExecWithStoreProcedure<RptDepartmentalBudgetAmountsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Both arguments are sent unconditionally, and the rows map to RptBudgetAmountLoadEntity
        /// rather than the departmental entity used above.
        /// </summary>
        public System.Collections.Generic.IEnumerable<RptBudgetAmountLoadEntity> SPRptFilterSubAccountsBusinessLogic_MultiGL(string SQAcct, string SQBudgetName)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterSubAccountsBusinessLogic_MultiGL_WPF";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQBudgetName", SQBudgetName);
                return _dBContext.ExecWithStoreProcedure<RptBudgetAmountLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptBudgetAmountService() : base(false)
        {
        }
    }
}
