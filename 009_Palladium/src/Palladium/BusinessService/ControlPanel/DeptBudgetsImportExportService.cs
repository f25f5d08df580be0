/*
 * Lists and imports department budgets. A stored procedure returns existing budgets, repository
 * queries supply department numbers and check GL numbers, and each imported budget record goes
 * through one stored-procedure call. Imports take one record per call, each in its own scope, so a
 * caller importing many rows commits them one at a time.
 */
using Palladium.Model;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using Shared = Palladium.Common.Shared;
using System.Transactions;
using System.Linq;
using Palladium.Entities.ControlPanel;

namespace Palladium.BusinessService.ControlPanel
{
    public class DeptBudgetsImportExportService : BaseService
    {
        #region Constructor
        public DeptBudgetsImportExportService() : base(false) { }
        #endregion
        #region Methods
        public IEnumerable<DeptMultiBudgetImportExportEntity> GetDepartmentBudgets()
        {
            try
            {
                // Runs the procedure by name with no parameters and returns its result as given,
                // without ToList.
                var tblAccount = _dBContext.ExecWithStoreProcedure<DeptMultiBudgetImportExportEntity>("GetAllDepartmentBudgets");
                _dBContext.Save();
                return tblAccount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<string> GetDepartments()
        {
            try
            {
                // intDept values are turned into strings, and ToList reads them all before
                // returning.
                return _dBContext.Repository<tblDepartment>().Table().Select(department => department.intDept.ToString()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Handles one budget record per call: the GL number, department, name, description and
        /// twelve period amounts go to ImportDepartmentBudget. It returns the first string the
        /// procedure yields, or null when it yields none. An exception leaves the scope without
        /// Complete, so that record is not committed.
        /// </summary>
        public string ImportDepartmentBudget(DeptMultiBudgetImportExportEntity deptBudget)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    _dBContext.ProcedureName = "ImportDepartmentBudget";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", deptBudget.GLNumber);
                    _dBContext.AddParameters("Dept", deptBudget.Dept);
                    _dBContext.AddParameters("BudgetName", deptBudget.BudgetName);
                    _dBContext.AddParameters("BudgetDesc", deptBudget.BudgetDesc);
                    _dBContext.AddParameters("Period1", deptBudget.Period1);
                    _dBContext.AddParameters("Period2", deptBudget.Period2);
                    _dBContext.AddParameters("Period3", deptBudget.Period3);
                    _dBContext.AddParameters("Period4", deptBudget.Period4);
                    _dBContext.AddParameters("Period5", deptBudget.Period5);
                    _dBContext.AddParameters("Period6", deptBudget.Period6);
                    _dBContext.AddParameters("Period7", deptBudget.Period7);
                    _dBContext.AddParameters("Period8", deptBudget.Period8);
                    _dBContext.AddParameters("Period9", deptBudget.Period9);
                    _dBContext.AddParameters("Period10", deptBudget.Period10);
                    _dBContext.AddParameters("Period11", deptBudget.Period11);
                    _dBContext.AddParameters("Period12", deptBudget.Period12);

                    string Error = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                    _dBContext.Save();
                    scope.Complete();
                    return Error;
                }
                catch (Exception ex)
                {
                    throw ex;

                }
            }
        }
        public bool IsGLNumberExist(string glNumber)
        {
            // Exact string match on intGLNumber. Any stops at the first matching row.
            return _dBContext.Repository<tblAccount>().Table().Where(x => x.intGLNumber == glNumber).Any();
        }
        #endregion
    }
}
