/*
 * Reads chart-of-accounts data for export and writes imported accounts back through the shared
 * `_dBContext` inherited from `BaseService`. Account rows come straight from `tblAccount`,
 * optionally left-joined to `tblAcctBudget` for twelve period amounts. Account classes, financial
 * months and each single-account import go through stored procedures. Each procedure call follows
 * the same order on the shared context: set `ProcedureName`, reset the parameters, add parameters,
 * execute, `Save`, then complete a `TransactionScope`. During import, `GetParameterValue` maps
 * each budget position onto one of the entity's `Period` fields through two caller-supplied lists.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class AccountImpExpService : BaseService
    {
        public AccountImpExpService() : base(false)
        {

        }

        #region GET
        /// <summary>
        /// To get Account codes from DB
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountImportExportEntity> GetAccounts(bool blnFromAPI)
        {
            IEnumerable<AccountImportExportEntity> lstGetAccountCodes = null;

            try
            {
                // The API shape carries only account columns and the six custom fields; no
                // `Period` value is assigned in this branch.
                if (blnFromAPI)
                {
                    // `Select` and `OrderBy` are deferred, so this returns an unexecuted query
                    // sorted by GL number. The database is read only when the caller enumerates
                    // it, which happens outside this try block.
                    lstGetAccountCodes = _dBContext.Repository<tblAccount>().Table()
                        .Select(Accounts => new AccountImportExportEntity
                        {
                            GLNumber = Accounts.intGLNumber,
                            Description = Accounts.strDesc,
                            AccType = Accounts.intAccType.ToString(),
                            GroupCode = Accounts.intGroupCode,
                            AccClass = Accounts.intAccClass,
                            Field1 = Accounts.strField1,
                            Field2 = Accounts.strField2,
                            Field3 = Accounts.strField3,
                            Field4 = Accounts.strField4,
                            Field5 = Accounts.strField5,
                            Field6 = Accounts.strField6,
                            Inactive = Accounts.bitInactive
                        }).OrderBy(j => j.GLNumber);
                }
                else
                {
                    // `GroupJoin` followed by `SelectMany` with `DefaultIfEmpty` is a left outer
                    // join on GL number. For example, GL 1000 with no budget row yields one entity
                    // with every period at 0, while GL 2000 with two budget rows yields two
                    // entities for the same GL number.
                    lstGetAccountCodes = _dBContext.Repository<tblAccount>().Table().
                    GroupJoin(
                                _dBContext.Repository<tblAcctBudget>().Table(),
                                Accounts => Accounts.intGLNumber,
                                Budgets => Budgets.intGLNumber,
                                (Accounts, budget) => new { Accounts, budget = budget })
                    .SelectMany(g => g.budget.DefaultIfEmpty(), (Accounts, Budgets) => new AccountImportExportEntity
                    {
                        GLNumber = Accounts.Accounts.intGLNumber,
                        Description = Accounts.Accounts.strDesc,
                        AccType = Accounts.Accounts.intAccType.ToString(),
                        GroupCode = Accounts.Accounts.intGroupCode,
                        AccClass = Accounts.Accounts.intAccClass,
                        Period1 = Budgets == null ? 0 : Budgets.decPeriod1,
                        Period2 = Budgets == null ? 0 : Budgets.decPeriod2,
                        Period3 = Budgets == null ? 0 : Budgets.decPeriod3,
                        Period4 = Budgets == null ? 0 : Budgets.decPeriod4,
                        Period5 = Budgets == null ? 0 : Budgets.decPeriod5,
                        Period6 = Budgets == null ? 0 : Budgets.decPeriod6,
                        Period7 = Budgets == null ? 0 : Budgets.decPeriod7,
                        Period8 = Budgets == null ? 0 : Budgets.decPeriod8,
                        Period9 = Budgets == null ? 0 : Budgets.decPeriod9,
                        Period10 = Budgets == null ? 0 : Budgets.decPeriod10,
                        Period11 = Budgets == null ? 0 : Budgets.decPeriod11,
                        Period12 = Budgets == null ? 0 : Budgets.decPeriod12,
                        Field1 = Accounts.Accounts.strField1,
                        Field2 = Accounts.Accounts.strField2,
                        Field3 = Accounts.Accounts.strField3,
                        Field4 = Accounts.Accounts.strField4,
                        Field5 = Accounts.Accounts.strField5,
                        Field6 = Accounts.Accounts.strField6,
                        Inactive = Accounts.Accounts.bitInactive
                    }).OrderBy(j => j.GLNumber);
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstGetAccountCodes;
        }

        /// <summary>
        /// To get Account Classes from DB.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountClassEntity> GetAccountsClass()
        {
            IEnumerable<AccountClassEntity> lstGetClass = null;

            try
            {
                // Work runs inside a transaction scope. `Complete` is reached only after `Save`
                // succeeds; if anything throws first, the scope is disposed uncommitted.
                using (TransactionScope transaction = new TransactionScope())
                {
                    // The procedure name must be set before parameters are created. No parameters
                    // are added, so the procedure runs with an empty parameter list.
                    _dBContext.ProcedureName = "GetAccountClass";
                    _dBContext.CreateParameters();

                    lstGetClass = _dBContext.ExecWithStoreProcedure<AccountClassEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lstGetClass;
        }

        /// <summary>
        /// To get GL Account Segment format.
        /// </summary>
        /// <returns></returns>
        public string GetGLAccountSegment()
        {
            try
            {
                // Projects the segment string from the first row of the setup table. Without an
                // `OrderBy`, which row counts as first is not fixed when several exist. An empty
                // table gives null through the `?.` operator.
                return _dBContext.Repository<tblGLSegmentFormatSetup>().Table().Select(
                    glSegment => new GLSegmentFormatSetupEntity
                    {
                        GLAccountSegment = glSegment.strGLAccountSegment
                    }).Take(1).FirstOrDefault()?.GLAccountSegment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region POST
        /// <summary>
        /// To Import Account Codes.
        /// </summary>
        /// <param name="account"></param>
        /// <param name="homeCurrency"></param>
        /// <returns></returns>
        public string ImportAccounts(AccountImportExportEntity account, string homeCurrency, bool blnFromAPI,List<Tuple<string,int>> lstGridColsMonthsAndFields=null,List<Tuple<string, int>> lstMonthsOfFinancialYears = null)
        {
            // The empty initial value is replaced by the procedure's first returned string, which
            // is null when the procedure returns no rows.
            string success = string.Empty;
            using (TransactionScope transaction = new TransactionScope())
            {
                try
                {
                    // Every call rebuilds the parameter list from scratch on the shared context,
                    // so one call handles exactly one account.
                    _dBContext.ProcedureName = "ImportAccounts";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("GLNumber", account.GLNumber);
                    _dBContext.AddParameters("Desc", account.Description);
                    _dBContext.AddParameters("Type", account.AccType);
                    _dBContext.AddParameters("GroupCode", account.GroupCode);
                    _dBContext.AddParameters("Class", account.AccClass);
                    _dBContext.AddParameters("IsInactive", account.Inactive);
                    // The bank flag is derived, not read from the entity: it is true only when the
                    // class equals the `Bank` or `NonExchangeTaintedCash` enum value.
                    _dBContext.AddParameters("IsBank", account.AccClass == Convert.ToInt16(AccountClassEnum.Bank) || account.AccClass == Convert.ToInt16(AccountClassEnum.NonExchangeTaintedCash));
                    _dBContext.AddParameters("Field1", account.Field1);
                    _dBContext.AddParameters("Field2", account.Field2);
                    _dBContext.AddParameters("Field3", account.Field3);
                    _dBContext.AddParameters("Field4", account.Field4);
                    _dBContext.AddParameters("Field5", account.Field5);
                    _dBContext.AddParameters("Field6", account.Field6);
                    _dBContext.AddParameters("RevenueCode", AccountTypeEnum.Revenue);
                    _dBContext.AddParameters("HomeCurrency", homeCurrency);
                    // Budget periods and the budget flag are sent only for non-API imports; API
                    // imports add neither.
                    if (!blnFromAPI)
                    {
                        // Parameter PeriodN receives the amount for financial-year position N,
                        // remapped through `GetParameterValue`. Both list arguments default to
                        // null, so a non-API caller must pass them or `Find` throws.
                        _dBContext.AddParameters("Period1", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 1));
                        _dBContext.AddParameters("Period2", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 2));
                        _dBContext.AddParameters("Period3", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 3));
                        _dBContext.AddParameters("Period4", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 4));
                        _dBContext.AddParameters("Period5", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 5));
                        _dBContext.AddParameters("Period6", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 6));
                        _dBContext.AddParameters("Period7", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 7));
                        _dBContext.AddParameters("Period8", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 8));
                        _dBContext.AddParameters("Period9", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 9));
                        _dBContext.AddParameters("Period10", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 10));
                        _dBContext.AddParameters("Period11", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 11));
                        _dBContext.AddParameters("Period12", GetParameterValue(account, lstGridColsMonthsAndFields, lstMonthsOfFinancialYears, 12));
                        // The budget flag checks the entity's own `Period1` to `Period12` values,
                        // not the remapped values sent above. If any is nonzero, the flag is true;
                        // an account with all twelve at 0 is sent as not a budget.
                        if (account.Period1 != 0 || account.Period2 != 0 || account.Period3 != 0 || account.Period4 != 0 || account.Period5 != 0 || account.Period6 != 0 || account.Period7 != 0 || account.Period8 != 0 || account.Period9 != 0 || account.Period10 != 0 || account.Period11 != 0 || account.Period12 != 0)
                            account.IsBudget = true;
                        else
                            account.IsBudget = false;

                        _dBContext.AddParameters("IsBudget", account.IsBudget);
                    }
                    // Only the first string the procedure returns is kept as the result.
                    success = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                    _dBContext.Save();
                    transaction.Complete();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return success;
        }

        /// <summary>
        /// Runs the `GetFinancialMonths` procedure with no parameters and returns its first string,
        /// or null if it returns no rows. `ClearParameters` drops any parameters left on the shared
        /// context by an earlier call.
        /// </summary>
        public string GetFinancialYears()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    string success = string.Empty;
                    _dBContext.ProcedureName = "GetFinancialMonths";
                    _dBContext.ClearParameters();
                    success = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
                    _dBContext.Save();
                    transaction.Complete();
                    return success;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Resolves position `value` in two steps. It finds the financial-year entry whose `Item2`
        /// equals `value`, then the grid entry whose `Item1` matches that entry's `Item1`, and uses
        /// the grid entry's `Item2` to choose a `Period` field. For example, value 1 with ("Jul",
        /// 1) in the months list and ("Jul", 7) in the grid list returns `Period7`.
        /// </summary>
        private decimal GetParameterValue(AccountImportExportEntity accountEntity, List<Tuple<string, int>> lstGridColsMonthsAndFields, List<Tuple<string, int>> lstMonthsOfFinancialYears, int value)
        {
            var colName = lstMonthsOfFinancialYears.Find(x => x.Item2 == value);
            // If the first lookup found nothing, `colName` is null here and reading `Item1`
            // throws. The same happens below when no grid entry matches, so every position 1 to 12
            // needs a match in both lists.
            var columnNameInDB = lstGridColsMonthsAndFields.Find(x => x.Item1 == colName.Item1);
            switch (columnNameInDB.Item2)
            {
                // Placing `default` first does not affect matching. Any grid number outside 1 to
                // 12 yields 0.
                default:
                    return 0;
                case 1:
                    return accountEntity.Period1;
                case 2:
                    return accountEntity.Period2;
                case 3:
                    return accountEntity.Period3;
                case 4:
                    return accountEntity.Period4;
                case 5:
                    return accountEntity.Period5;
                case 6:
                    return accountEntity.Period6;
                case 7:
                    return accountEntity.Period7;
                case 8:
                    return accountEntity.Period8;
                case 9:
                    return accountEntity.Period9;
                case 10:
                    return accountEntity.Period10;
                case 11:
                    return accountEntity.Period11;
                case 12:
                    return accountEntity.Period12;
            }
        }
        #endregion
        /// <summary>
        /// To get all GL Numbers if budget edited.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountEntity> GetAllAccountsList()
        {
            try
            {
                // Returns a deferred, unordered, unfiltered query of every account's GL number and
                // type, executed when the caller enumerates it.
                return _dBContext.Repository<tblAccount>().Table().Select(
                    Account => new AccountEntity
                    {
                        GLNumber = Account.intGLNumber,
                        AccType = Account.intAccType
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
