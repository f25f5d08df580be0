/*
 * Reads and writes budget and target figures through the shared _dBContext, using stored
 * procedures for reads and repository deletes and inserts, or procedures, for writes. Single-set
 * budgets are saved by SaveBudgets, which empties the table chosen by budgetType and refills it
 * from the grid rows whose twelve periods sum above zero. Named multi-budgets use three steps:
 * GetGLBudgets or GetDeptBudgets load the full account list and copy in the periods of the named
 * budget. SaveMultiBudgets writes a header and its rows, first calling DeleteMultiBudget when
 * editing. Each call sets ProcedureName, then CreateParameters, then AddParameters, then runs
 * GetExecuteSqlCommand, because these values are shared on the context.
 */
using Palladium.Common.Helpers;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.ControlPanel
{
    public class BudgetsTargetsService : BaseService
    {
        #region Constructor

        public BudgetsTargetsService()
            : base(false)
        { }
        #endregion

        /// <summary>
        /// Get All CurrentYearBudgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AcctBudgetEntity> GetAllAccountsCY()
        {
            try
            {
                // The read runs inside a TransactionScope, and Complete is reached only after the
                // procedure call and Save both return. An exception leaves the scope uncompleted,
                // so disposing it rolls back any work enlisted in it.
                using (TransactionScope scope = new TransactionScope())
                {
                    // Runs the parameterless GetAllAccountsCY procedure and maps each row to an
                    // AcctBudgetEntity; the sequence is returned exactly as ExecWithStoreProcedure
                    // produced it.
                    IEnumerable<AcctBudgetEntity> objResult = _dBContext.ExecWithStoreProcedure<AcctBudgetEntity>("GetAllAccountsCY");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                // Any failure goes to the caller; nothing is logged or swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// Get All PreviousYearBudgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AcctBudgetsLYEntity> GetAllAccountsPY()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Previous-year account budgets come from the procedure named
                    // GetAllAccountsLY, which matches the LY entity type rather than the PY in the
                    // method name.
                    IEnumerable<AcctBudgetsLYEntity> objResult = _dBContext.ExecWithStoreProcedure<AcctBudgetsLYEntity>("GetAllAccountsLY");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All DepartEntBudgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AccountsDeptBEntity> GetAllDepartmentsBudgets()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Current-year department budgets, one AccountsDeptBEntity per row returned by
                    // GetAllDepartmentsBudgets.
                    IEnumerable<AccountsDeptBEntity> objResult = _dBContext.ExecWithStoreProcedure<AccountsDeptBEntity>("GetAllDepartmentsBudgets");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All DepartEntBudgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AccountsDeptBLYEntity> GetAllDepartmentsBudgetsPY()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Previous-year department budgets come from GetAllDepartmentsBudgetsLY,
                    // mapped to the LY department entity.
                    IEnumerable<AccountsDeptBLYEntity> objResult = _dBContext.ExecWithStoreProcedure<AccountsDeptBLYEntity>("GetAllDepartmentsBudgetsLY");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All CustomersTargets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<CustomersTEntity> GetAllCustomerTargets()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Customer targets are read with the same parameterless procedure pattern as
                    // the budget readers above.
                    IEnumerable<CustomersTEntity> objResult = _dBContext.ExecWithStoreProcedure<CustomersTEntity>("GetAllCustomerTargets");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All SalesPersonsTargets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<SalesPersonsTEntity> GetAllSalesPersonsTargets()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Salesperson targets, one SalesPersonsTEntity per returned row.
                    IEnumerable<SalesPersonsTEntity> objResult = _dBContext.ExecWithStoreProcedure<SalesPersonsTEntity>("GetAllSalesPersonsTargets");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All InventoryTargets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<InvTEntity> GetAllInventoryTargets()
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Inventory targets, one InvTEntity per returned row; SaveBudgets case 4
                    // writes the table that holds them.
                    IEnumerable<InvTEntity> objResult = _dBContext.ExecWithStoreProcedure<InvTEntity>("GetAllInventoryTargets");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save/Update Budgets
        /// </summary>
        /// <param name="budgetTarget">Budget rows</param>
        /// <param name="budgetType">Budget type</param>
        /// <returns>"Done"</returns>
        public string SaveBudgets(ObservableCollection<BudgetTargetDisplayEntity> budgetTarget, int budgetType)
        {
            try
            {
                // The collection is copied to a list before the transaction opens. Later changes
                // to the ObservableCollection therefore do not alter the rows being written.
                IEnumerable<BudgetTargetDisplayEntity> budgetTargetEdit = budgetTarget.ToList();
                // The delete, all inserts and any follow-up procedure share this one scope, and
                // Complete runs only after the switch finishes. A failure partway through
                // therefore leaves the scope uncompleted, and enlisted work is rolled back,
                // including the delete.
                using (TransactionScope scope = new TransactionScope())
                {
                    // -1 - Account(CY), -2 - Account(LY), -3 - Depart(CY), -4 - Depart(LY)
                    switch (budgetType)
                    {
                        // Replace strategy: every row in tblAcctBudget is removed first, then only
                        // the submitted rows are inserted. The table ends up mirroring the grid
                        // rather than being merged with what was there.
                        case -1:
                            _dBContext.Repository<tblAcctBudget>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                // A row is stored only when its twelve periods sum above zero.
                                // Example: 500 in Period3 and zero elsewhere sums to 500 and is
                                // kept. Periods of 100 and -100 sum to 0 and are dropped, and so
                                // is any row whose total is negative.
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 + 
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    // GLNumber goes straight into intGLNumber, and Period1 to
                                    // Period12 are copied one to one into decPeriod1 to
                                    // decPeriod12.
                                    tblAcctBudget tblAcctBudget = new tblAcctBudget()
                                    {
                                        intGLNumber = item.GLNumber,
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblAcctBudget>().Insert(tblAcctBudget);
                                    // Save is called after each insert, so rows are written one by
                                    // one rather than in a single batch at the end.
                                    _dBContext.Save();
                                }
                            }
                            // Once the rows are in place, the SaveAccountCY procedure runs with an
                            // empty argument array. ProcedureName is set first because
                            // GetExecuteSqlCommand builds the command from it.
                            _dBContext.ProcedureName = "SaveAccountCY";
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), new object[] {});
                            _dBContext.Save();
                            break;
                        // Previous-year account budgets follow the same delete, filter, insert and
                        // follow-up steps, using tblAcctBudgetsLY and the SaveAccountLY procedure.
                        case -2:
                            _dBContext.Repository<tblAcctBudgetsLY>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    tblAcctBudgetsLY tblAcctBudget = new tblAcctBudgetsLY()
                                    {
                                        intGLNumber = item.GLNumber,
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblAcctBudgetsLY>().Insert(tblAcctBudget);
                                    _dBContext.Save();
                                }
                            }
                            _dBContext.ProcedureName = "SaveAccountLY";
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), new object[] { });
                            _dBContext.Save();
                            break;
                        case -3:
                            // Current-year department budgets: the whole tblAccountsDeptB table is
                            // cleared, then refilled from the grid.
                            _dBContext.Repository<tblAccountsDeptB>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    // The grid carries one combined number per row in GLNumber.
                                    // Both intGLNumber and intDept are derived from it by
                                    // mSysFunctions.GetAccountNumber and GetDepartmentNumber.
                                    tblAccountsDeptB tblAcctBudget = new tblAccountsDeptB()
                                    {
                                        intGLNumber = mSysFunctions.GetAccountNumber(item.GLNumber),
                                        intDept = mSysFunctions.GetDepartmentNumber(item.GLNumber),
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblAccountsDeptB>().Insert(tblAcctBudget);
                                    _dBContext.Save();
                                }
                            }
                            // The department follow-up procedure runs only after every filtered
                            // row has been inserted and saved.
                            _dBContext.ProcedureName = "SaveDepartmentsBCY";
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), new object[] { });
                            _dBContext.Save();
                            break;
                        // Previous-year department budgets mirror case -3, using
                        // tblAccountsDeptBLY and the SaveDepartmentsBLY procedure.
                        case -4:
                            _dBContext.Repository<tblAccountsDeptBLY>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    tblAccountsDeptBLY tblAcctBudget = new tblAccountsDeptBLY()
                                    {
                                        intGLNumber = mSysFunctions.GetAccountNumber(item.GLNumber),
                                        intDept = mSysFunctions.GetDepartmentNumber(item.GLNumber),
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblAccountsDeptBLY>().Insert(tblAcctBudget);
                                    _dBContext.Save();
                                }
                            }
                            _dBContext.ProcedureName = "SaveDepartmentsBLY";
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), new object[] { });
                            _dBContext.Save();
                            break;

                        // 2 - Customer(CY), 3 - Salesperson(CY), 4 - Product(CY)
                        case 2:
                            // Customer targets: the GLNumber column of the display row holds the
                            // customer key, which is stored in strCustName. Unlike the negative
                            // cases, no follow-up procedure runs after the inserts.
                            _dBContext.Repository<tblCustomersT>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    tblCustomersT tblCustomersT = new tblCustomersT()
                                    {
                                        strCustName = item.GLNumber,
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblCustomersT>().Insert(tblCustomersT);
                                    _dBContext.Save();
                                }
                            }
                            break;
                        case 3:
                            // Salesperson targets: the display row's GLNumber is stored as
                            // strSalesName; the table is emptied and refilled the same way.
                            _dBContext.Repository<tblSalesPersonsT>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    tblSalesPersonsT tblSalesPersonsT = new tblSalesPersonsT()
                                    {
                                        strSalesName = item.GLNumber,
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblSalesPersonsT>().Insert(tblSalesPersonsT);
                                    _dBContext.Save();
                                }
                            }
                            break;
                        case 4:
                            // Product targets: the display row's GLNumber is stored as
                            // strPartNumber in tblInvT.
                            _dBContext.Repository<tblInvT>().DeleteAll();
                            _dBContext.Save();
                            foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                            {
                                if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                    item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                                {
                                    tblInvT tblInvT = new tblInvT()
                                    {
                                        strPartNumber = item.GLNumber,
                                        decPeriod1 = item.Period1,
                                        decPeriod2 = item.Period2,
                                        decPeriod3 = item.Period3,
                                        decPeriod4 = item.Period4,
                                        decPeriod5 = item.Period5,
                                        decPeriod6 = item.Period6,
                                        decPeriod7 = item.Period7,
                                        decPeriod8 = item.Period8,
                                        decPeriod9 = item.Period9,
                                        decPeriod10 = item.Period10,
                                        decPeriod11 = item.Period11,
                                        decPeriod12 = item.Period12
                                    };

                                    _dBContext.Repository<tblInvT>().Insert(tblInvT);
                                    _dBContext.Save();
                                }
                            }
                            break;

                        // Any other budgetType, such as 0, 1 or 5, deletes and inserts nothing,
                        // yet the scope still completes and "Done" is still returned.
                        default:
                            break;
                    }
                    _dBContext.Save();
                    scope.Complete();
                    // The return value is always the constant "Done"; errors reach the caller only
                    // as exceptions.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Budgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AcctBudgetEntity> GetAllBudgetsList(bool isGLAccount)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    IEnumerable<AcctBudgetEntity> objResult;
                    // isGLAccount picks between the GetAllGLBudgets and GetAllDeptBudgets
                    // procedures. Both result sets are mapped to AcctBudgetEntity, so the
                    // department list uses the account entity shape.
                    if (isGLAccount) objResult = _dBContext.ExecWithStoreProcedure<AcctBudgetEntity>("GetAllGLBudgets");
                    else objResult = _dBContext.ExecWithStoreProcedure<AcctBudgetEntity>("GetAllDeptBudgets");
                    _dBContext.Save();
                    scope.Complete();
                    return objResult;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get All Budgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AcctBudgetEntity> GetGLBudgets(string budgetName)
        {
            // Unlike the other readers, this method opens no TransactionScope; its procedure calls
            // are issued directly on _dBContext.
            try
            {
                // This empty collection is replaced by the procedure result two lines below.
                var result = new ObservableCollection<AcctBudgetEntity>();
                // The first pass loads the base list of accounts from GetAccountsDataForBudget.
                // CreateParameters is called with no AddParameters after it, so the parameter
                // array passed is whatever that leaves.
                _dBContext.ProcedureName = "GetAccountsDataForBudget";
                _dBContext.CreateParameters();
                result = new ObservableCollection<AcctBudgetEntity>(_dBContext.ExecWithStoreProcedure<AcctBudgetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                _dBContext.Save();

                // The named budget's figures are copied in only when a name is given; a null or
                // empty budgetName returns the base list as loaded.
                if (((!string.IsNullOrEmpty(budgetName))))
                {

                    var lstBudgetEntityColl = new ObservableCollection<AcctBudgetEntity>();
                    // GetMultiGLBudgets receives the name as its BudgetName parameter and returns
                    // the stored period rows of that budget.
                    _dBContext.ProcedureName = "GetMultiGLBudgets";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("BudgetName", budgetName);
                    lstBudgetEntityColl = new ObservableCollection<AcctBudgetEntity>(_dBContext.ExecWithStoreProcedure<AcctBudgetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                    _dBContext.Save();

                    if (lstBudgetEntityColl != null)
                    {
                        foreach (var item in lstBudgetEntityColl)
                        {
                            // Every base row whose GLNumber matches a saved row gets all twelve
                            // periods copied from it. Base rows without a match keep the periods
                            // the first procedure returned. Example: base accounts 4000 and 4100
                            // with a saved row for 4000 whose Period1 is 500 leave 4000 showing
                            // 500 and 4100 unchanged. If two saved rows share a GLNumber, the
                            // later one wins.
                            foreach (var tmpItem in result.Where(x => x.GLNumber == item.GLNumber))
                            {
                                tmpItem.Period1 = item.Period1;
                                tmpItem.Period2 = item.Period2;
                                tmpItem.Period3 = item.Period3;
                                tmpItem.Period4 = item.Period4;
                                tmpItem.Period5 = item.Period5;
                                tmpItem.Period6 = item.Period6;
                                tmpItem.Period7 = item.Period7;
                                tmpItem.Period8 = item.Period8;
                                tmpItem.Period9 = item.Period9;
                                tmpItem.Period10 = item.Period10;
                                tmpItem.Period11 = item.Period11;
                                tmpItem.Period12 = item.Period12;
                            }
                        }
                    }
                }
                _dBContext.Save();

                // The result is the base list, possibly updated in place, so it holds one entry
                // per base account whether or not the named budget covered it.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Scans the reader's columns in order and compares names with an ordinal, case-insensitive
        /// match. It returns the first matching index, or -1 when no column has that name. Example:
        /// for columns "Id" and "BudgetName", the name "budgetname" returns 1.
        /// </summary>
        private static int GetOrdinalIfExists(SqlDataReader reader, string columnName)
        {
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (string.Equals(reader.GetName(i), columnName, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }

        private static string GetString(SqlDataReader reader, int ordinal)
        {
            // A negative ordinal, meaning a missing column, and a database NULL both give an empty
            // string, so callers never receive null from this helper.
            if (ordinal < 0 || reader.IsDBNull(ordinal))
            {
                return string.Empty;
            }

            // Non-null values of any column type are turned to text by Convert.ToString, so
            // numeric and date columns also come back as strings.
            return Convert.ToString(reader.GetValue(ordinal));
        }

        private static bool GetBoolean(SqlDataReader reader, int ordinal)
        {
            // A missing column or a NULL both read as false.
            if (ordinal < 0 || reader.IsDBNull(ordinal))
            {
                return false;
            }

            // Convert.ToBoolean takes a bit column's bool directly, maps numeric zero to false and
            // other numbers to true, and parses "True" or "False" strings. Any other string throws
            // FormatException.
            return Convert.ToBoolean(reader.GetValue(ordinal));
        }

        /// <summary>
        /// Get All Budgets List
        /// </summary>
        /// <returns>IEnumerable</returns>
        public IEnumerable<AccountsDeptBEntity> GetDeptBudgets(string budgetName)
        {
            try
            {
                // Unlike GetGLBudgets, the department version runs both procedure calls inside one
                // TransactionScope and completes it before returning.
                using (TransactionScope scope = new TransactionScope())
                {
                    var result = new ObservableCollection<AccountsDeptBEntity>();
                    // The base list of account and department rows comes from
                    // GetAccountsDeptDataForBudget, called with no added parameters.
                    _dBContext.ProcedureName = "GetAccountsDeptDataForBudget";
                    _dBContext.CreateParameters();
                    result = new ObservableCollection<AccountsDeptBEntity>(_dBContext.ExecWithStoreProcedure<AccountsDeptBEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                    _dBContext.Save();

                    if (((!string.IsNullOrEmpty(budgetName))))
                    {
                        var lstBudgetEntityColl = new ObservableCollection<AccountsDeptBEntity>();
                        // GetMultiDeptBudgets takes the name as a parameter called BudgetName,
                        // whereas the department insert in SaveMultiBudgets names its parameter
                        // DeptBudgetName.
                        _dBContext.ProcedureName = "GetMultiDeptBudgets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BudgetName", budgetName);
                        lstBudgetEntityColl = new ObservableCollection<AccountsDeptBEntity>(_dBContext.ExecWithStoreProcedure<AccountsDeptBEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()));
                        _dBContext.Save();

                        if (lstBudgetEntityColl != null)
                        {
                            foreach (var item in lstBudgetEntityColl)
                            {
                                // Rows are matched on AcctDept rather than GLNumber, so a saved
                                // period row updates only base rows with the same combined
                                // account-department value.
                                foreach (var tmpItem in result.Where(x => x.AcctDept == item.AcctDept))
                                {
                                    tmpItem.Period1 = item.Period1;
                                    tmpItem.Period2 = item.Period2;
                                    tmpItem.Period3 = item.Period3;
                                    tmpItem.Period4 = item.Period4;
                                    tmpItem.Period5 = item.Period5;
                                    tmpItem.Period6 = item.Period6;
                                    tmpItem.Period7 = item.Period7;
                                    tmpItem.Period8 = item.Period8;
                                    tmpItem.Period9 = item.Period9;
                                    tmpItem.Period10 = item.Period10;
                                    tmpItem.Period11 = item.Period11;
                                    tmpItem.Period12 = item.Period12;
                                }
                            }
                        }
                    }
                    // Complete runs only after the overlay loop finishes; an exception before this
                    // point leaves the scope uncompleted.
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Save/Update Budgets
        /// </summary>
        /// <param name="budgetTarget">Budget rows</param>
        /// <returns>"Done"</returns>
        public string SaveMultiBudgets(ObservableCollection<BudgetTargetDisplayEntity> budgetTarget, bool isGLAccount, string budgetName, string budgetDesc, bool isEdit, bool isInactive)
        {
            try
            {
                // The rows are copied to a list before the transaction opens, as in SaveBudgets.
                IEnumerable<BudgetTargetDisplayEntity> budgetTargetEdit = budgetTarget.ToList();
                using (TransactionScope scope = new TransactionScope())
                {
                    // When editing, the existing rows stored under this name are removed first.
                    // DeleteMultiBudget opens its own TransactionScope with the default Required
                    // option, so it joins this ambient transaction, and the delete commits only
                    // together with the inserts below.
                    if (isEdit)
                    {
                        DeleteMultiBudget(isGLAccount, budgetName);
                    }

                    if (isGLAccount)
                    {
                        // The header is written first through InsertGLBudget with the name,
                        // description and inactive flag, then one InsertGLMultiBudget call follows
                        // per kept row.
                        _dBContext.ProcedureName = "InsertGLBudget";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BudgetName", budgetName);
                        _dBContext.AddParameters("BudgetDesc", budgetDesc);
                        _dBContext.AddParameters("IsInactive", isInactive);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                        {
                            // The same above-zero total filter as SaveBudgets applies. A budget
                            // whose rows are all zero gets only its header.
                            if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                            {
                                // ProcedureName and CreateParameters are set again for each row
                                // before its fourteen AddParameters calls: the name, the GL number
                                // and twelve periods.
                                _dBContext.ProcedureName = "InsertGLMultiBudget";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("BudgetName", budgetName);
                                _dBContext.AddParameters("GLNumber", item.GLNumber);
                                _dBContext.AddParameters("Period1", item.Period1);
                                _dBContext.AddParameters("Period2", item.Period2);
                                _dBContext.AddParameters("Period3", item.Period3);
                                _dBContext.AddParameters("Period4", item.Period4);
                                _dBContext.AddParameters("Period5", item.Period5);
                                _dBContext.AddParameters("Period6", item.Period6);
                                _dBContext.AddParameters("Period7", item.Period7);
                                _dBContext.AddParameters("Period8", item.Period8);
                                _dBContext.AddParameters("Period9", item.Period9);
                                _dBContext.AddParameters("Period10", item.Period10);
                                _dBContext.AddParameters("Period11", item.Period11);
                                _dBContext.AddParameters("Period12", item.Period12);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                    else
                    {
                        // The department branch writes its header through InsertDeptBudget, whose
                        // parameters are named DeptBudgetName and DeptBudgetDesc rather than
                        // BudgetName and BudgetDesc.
                        _dBContext.ProcedureName = "InsertDeptBudget";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DeptBudgetName", budgetName);
                        _dBContext.AddParameters("DeptBudgetDesc", budgetDesc);
                        _dBContext.AddParameters("IsInactive", isInactive);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (BudgetTargetDisplayEntity item in budgetTargetEdit)
                        {
                            if ((item.Period1 + item.Period2 + item.Period3 + item.Period4 + item.Period5 + item.Period6 +
                                item.Period7 + item.Period8 + item.Period9 + item.Period10 + item.Period11 + item.Period12) > 0)
                            {
                                _dBContext.ProcedureName = "InsertDeptMultiBudget";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("DeptBudgetName", budgetName);
                                // As in SaveBudgets cases -3 and -4, the account and department
                                // numbers are both derived from the combined GLNumber, giving
                                // fifteen parameters per row.
                                _dBContext.AddParameters("GLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.GLNumber));
                                _dBContext.AddParameters("Dept", NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.GLNumber));
                                _dBContext.AddParameters("Period1", item.Period1);
                                _dBContext.AddParameters("Period2", item.Period2);
                                _dBContext.AddParameters("Period3", item.Period3);
                                _dBContext.AddParameters("Period4", item.Period4);
                                _dBContext.AddParameters("Period5", item.Period5);
                                _dBContext.AddParameters("Period6", item.Period6);
                                _dBContext.AddParameters("Period7", item.Period7);
                                _dBContext.AddParameters("Period8", item.Period8);
                                _dBContext.AddParameters("Period9", item.Period9);
                                _dBContext.AddParameters("Period10", item.Period10);
                                _dBContext.AddParameters("Period11", item.Period11);
                                _dBContext.AddParameters("Period12", item.Period12);

                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();
                            }
                        }
                    }
                    // Complete is reached only after the header and every kept row are written;
                    // "Done" is the only value returned.
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the stored data of one named budget, calling DeleteGLMultiBudget or
        /// DeleteDeptMultiBudget with the name as BudgetName.
        /// </summary>
        public string DeleteMultiBudget(bool isGLAccount, string budgetName)
        {
            try
            {
                // Called on its own, this scope commits independently. Called from
                // SaveMultiBudgets, it joins the caller's ambient transaction, so nothing becomes
                // final until the outer scope completes.
                using (TransactionScope scope = new TransactionScope())
                {
                    if (isGLAccount)
                    {
                        _dBContext.ProcedureName = "DeleteGLMultiBudget";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BudgetName", budgetName);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    else
                    {
                        _dBContext.ProcedureName = "DeleteDeptMultiBudget";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("BudgetName", budgetName);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, keeping its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Blocks use of a budget name that any tblCoOpt row lists in strCapexBudget. One or more
        /// matching rows throw InvalidUserOperationException with a user-facing message; otherwise
        /// "Done" is returned. Example: if a row's strCapexBudget equals budgetName, the call
        /// throws and nothing is returned.
        /// </summary>
        public string CheckBudgetIsCapexBudget(string budgetName)
        {
            try
            {
                // The match is counted through the repository's Table query, so the comparison
                // runs wherever that query is evaluated, and any count above zero counts as in
                // use.
                if (_dBContext.Repository<tblCoOpt>().Table().Where(x => x.strCapexBudget == budgetName).Count() > 0)
                    throw new InvalidUserOperationException("Capex Budget is associated with this Budget, Can not Delete.");

                return "Done";
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
