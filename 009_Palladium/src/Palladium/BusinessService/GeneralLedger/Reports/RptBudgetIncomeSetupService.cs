/*
 * Runs the budget and income report queries through stored procedures and returns each result as a
 * DataTable. Every method follows the same steps on the _dBContext inherited from BaseService. It
 * calls CreateParameters first, then AddParameters once for each value, then
 * ExecWithStoreProcedureDataTable with a procedure name and the context's Parameters collection.
 * The parameter list lives on that shared context rather than in a local, so these steps must
 * finish before another method on the same instance starts adding parameters. Exceptions are
 * caught and rethrown without any handling.
 */
using System;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptBudgetIncomeSetupService : BaseService
    {
        /// <summary>
        /// Passes false to BaseService, as every service in these files does.
        /// </summary>
        public RptBudgetIncomeSetupService() : base(false)
        {
        }

        /// <summary>
        /// Loads the budget income setup through SPRptBudgetIncomeSetupLoadQuery_1_1. Each
        /// account-group number goes under a parameter with the same name as its argument, and
        /// intOINum goes as an int.
        /// </summary>
        public DataTable ucRptBudgetIncomeSetup_1_1(int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int OperatingRevenue, int intOINum, int Expense)
        {
            try
            {
                // Runs before any AddParameters call and starts the parameter set that the calls
                // below fill and that the return statement sends.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CostOfGoodsSold", CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", Revenue);
                _dBContext.AddParameters("Expense", Expense);
                _dBContext.AddParameters("OperatingRevenue",OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);

                // The procedure name is passed directly, so _dBContext.ProcedureName keeps
                // whatever value it already held; the other services set it first.
                return _dBContext.ExecWithStoreProcedureDataTable("SPRptBudgetIncomeSetupLoadQuery_1_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same seven parameters with the same names as ucRptBudgetIncomeSetup_1_1,
        /// except that intOINum arrives as a string; it runs SPRptBudgetIncomeSetupLoadQuery_1_2.
        /// </summary>
        public DataTable ucRptBudgetIncomeSetup_1_2(int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int OperatingRevenue, string intOINum, int Expense)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CostOfGoodsSold", CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", Revenue);
                _dBContext.AddParameters("Expense", Expense);
                _dBContext.AddParameters("OperatingRevenue", OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptBudgetIncomeSetupLoadQuery_1_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds three year-selection flags and a year id to the budget income parameters; the
        /// caller's uidYearID is sent under the name SQuidYearID.
        /// </summary>
        public DataTable ucRptIncomeLoadQuery_1_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, int CostOfGoodsSold,
                                    int InterestExpense, int IncomeTaxExpense, int Revenue, int OperatingRevenue,
                                    int intOINum, int Expense, Guid uidYearID)
        {
            try
            {
                _dBContext.CreateParameters();
                // All three year flags are sent as given, and nothing here checks that only one is
                // true, so any combination reaches the procedure.
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("CostOfGoodsSold", CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", Revenue);
                _dBContext.AddParameters("Expense", Expense);
                _dBContext.AddParameters("OperatingRevenue", OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptIncomeLoadQuery_1_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends a date range for year filtering, renaming the arguments SQStart and SQFinish to
        /// SQStartDate and SQFinishDate. Nothing here checks that the start comes before the
        /// finish.
        /// </summary>
        public DataTable ucRptFilterOptYearBusinessLogic_1(DateTime SQStart, DateTime SQFinish)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStart);
                _dBContext.AddParameters("SQFinishDate", SQFinish);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptFilterOptYearBusinessLogic_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same inputs and parameter names as ucRptFilterOptYearBusinessLogic_1; only the
        /// procedure differs.
        /// </summary>
        public DataTable ucRptFilterOptYearBusinessLogic_2(DateTime SQStart, DateTime SQFinish)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStart);
                _dBContext.AddParameters("SQFinishDate", SQFinish);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptFilterOptYearBusinessLogic_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Takes a date range and year id instead of account-group numbers; dtpStart and dtpFinish
        /// go as SQStart and SQFinish, not the SQStartDate/SQFinishDate names the filter methods
        /// use.
        /// </summary>
        public DataTable ucRptIncomeLoadQuery_1_2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid uidYearID, DateTime dtpStart, DateTime dtpFinish)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQStart", dtpStart);
                _dBContext.AddParameters("SQFinish", dtpFinish);
                _dBContext.AddParameters("SQuidYearID", uidYearID);
                
                return _dBContext.ExecWithStoreProcedureDataTable("SPRptIncomeLoadQuery_1_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filters sub-accounts by an account string and budget name, with budgetName sent as
        /// SQBudgetName; null strings are passed to AddParameters unchanged.
        /// </summary>
        public DataTable ucRptFilterSubAccountsBusinessLogic_MultiGL(string SQAcct, string budgetName)
        {
            try
            {
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", SQAcct);
                _dBContext.AddParameters("SQBudgetName", budgetName);
                return _dBContext.ExecWithStoreProcedureDataTable("SPRptFilterSubAccountsBusinessLogic_MultiGL", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
