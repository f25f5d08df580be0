/*
 * Reads and writes account budget rows through the _dBContext inherited from BaseService.
 * GetAccountBudgets runs a parameterless stored procedure that returns every budget.
 * ImportAccountBudget sends one budget's GL number, name, description and twelve period amounts to
 * another procedure inside a TransactionScope and returns the procedure's first string result.
 * IsGLNumberExist queries tblAccount directly, so callers can check an account before importing a
 * budget for it.
 */
using Palladium.Entities.ControlPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Model;
using Palladium.Entities;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class AccountBudgetsImportExportService : BaseService
    {
        /// <summary>
        /// Get Account Budgets 
        /// </summary>
        /// <returns>List of Accounts and Budget with respective dates</returns>
        public IEnumerable<AcctMultiBudgetImportExportEntity> GetAccountBudgets()
        {
            try
            {
                // The procedure is called by name with no parameters, so the query itself decides
                // which budgets are returned.
                IEnumerable<AcctMultiBudgetImportExportEntity> accountsBudgetList = _dBContext.ExecWithStoreProcedure<AcctMultiBudgetImportExportEntity>("GetAllAccountBudgets");
                _dBContext.Save();
                return accountsBudgetList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Import Account Budget excel data and save into database
        /// </summary>
        /// <param name="accountBudget"></param>
        /// <returns>string based on error data</returns>
        public string ImportAccountBudget(AcctMultiBudgetImportExportEntity accountBudget)
        {
            // If anything throws before scope.Complete, disposing the scope rolls back both the
            // procedure's writes and the Save.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    string result = string.Empty;
                    // The context is shared by every method of the service, so the procedure name
                    // and a new parameter set are set on each call. The parameter names below must
                    // match the procedure's parameters. Periods 1 to 12 are passed one by one.
                    _dBContext.ProcedureName = "ImportAccountBudget";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", accountBudget.GLNumber);
                    _dBContext.AddParameters("BudgetName", accountBudget.BudgetName);
                    _dBContext.AddParameters("BudgetDesc", accountBudget.BudgetDesc);
                    _dBContext.AddParameters("Period1", accountBudget.Period1);
                    _dBContext.AddParameters("Period2", accountBudget.Period2);
                    _dBContext.AddParameters("Period3", accountBudget.Period3);
                    _dBContext.AddParameters("Period4", accountBudget.Period4);
                    _dBContext.AddParameters("Period5", accountBudget.Period5);
                    _dBContext.AddParameters("Period6", accountBudget.Period6);
                    _dBContext.AddParameters("Period7", accountBudget.Period7);
                    _dBContext.AddParameters("Period8", accountBudget.Period8);
                    _dBContext.AddParameters("Period9", accountBudget.Period9);
                    _dBContext.AddParameters("Period10", accountBudget.Period10);
                    _dBContext.AddParameters("Period11", accountBudget.Period11);
                    _dBContext.AddParameters("Period12", accountBudget.Period12);
                    // FirstOrDefault takes the first row of the string result set, or null when
                    // the procedure returns no rows.
                    result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray()).FirstOrDefault();
                    _dBContext.Save();
                    // Complete is reached only after Save succeeds, so a failed save leaves the
                    // import uncommitted.
                    scope.Complete();
                    return result;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Check global Account if exist or not
        /// </summary>
        /// <param name="glNumber"></param>
        /// <returns>boolean value</returns>
        public bool IsGLNumberExist(string glNumber)
        {
            // Any becomes an existence query, so it returns false for an unknown GL number without
            // loading any rows.
            return _dBContext.Repository<tblAccount>().Table().Any(x => x.intGLNumber == glNumber);
        }

    }
}
