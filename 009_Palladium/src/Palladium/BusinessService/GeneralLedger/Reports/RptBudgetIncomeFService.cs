/*
 * Wraps the stored procedures behind a budget income report: an on-load lookup, two set queries,
 * date-range queries for a current-year and a previous-year start, and sub-account filters. Every
 * method works on the shared context from BaseService in the same order. It sets the procedure
 * name, prepares parameters, adds its arguments under fixed names, then runs the procedure and
 * returns the rows as a DataTable. Exceptions are caught and thrown again to the caller.
 */
namespace Palladium.BusinessService.GeneralLedger.Reports
{
    using NorreLio.Obberen.Common.Settings;
    using Palladium.Entities.GeneralLedger;
    using System;
    using System.Data;
    using System.Data.Entity.SqlServer;
    using System.Data.SqlClient;

    public class RptBudgetIncomeFService : BaseService
    {
        #region "-  Report Business Logic onLoad  -"

        /// <summary>
        /// Takes no input. The returned table holds whatever columns that procedure selects.
        /// </summary>
        public System.Data.DataTable ucRptBusinessLogic_Loaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogic_Loaded_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Runs SPRptBudgetIncomeFSetLoadQuery_1_1 with no parameters. The procedure name ends in
        /// _1_1 even though the method name ends in _1_2.
        /// </summary>
        public System.Data.DataTable ucRptBudgetIncomeFSet_1_2()
        {

            try
            {

                _dBContext.ProcedureName = "SPRptBudgetIncomeFSetLoadQuery_1_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each enum argument is sent as its underlying integer value, so the procedure receives
        /// numbers rather than enum names. intOINum is passed through as a string, unchanged.
        /// </summary>
        public System.Data.DataTable ucRptBudgetIncomeFSet_1_1(mEnums.PL_AccountClass CostOfGoodsSold,
         mEnums.PL_AccountClass InterestExpense,
         mEnums.PL_AccountClass IncomeTaxExpense,
         mEnums.PL_AccountType Revenue,
         mEnums.PL_AccountClass OperatingRevenue,
         string intOINum,
         mEnums.PL_AccountType Expense)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBudgetIncomeFSetLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CostOfGoodsSold", (int)CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", (int)InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", (int)IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", (int)Revenue);
                _dBContext.AddParameters("Expense", (int)Expense);
                // Parameters are added in a different order from the signature, with Expense
                // before OperatingRevenue, but each is added under its own name.
                _dBContext.AddParameters("OperatingRevenue", (int)OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Load Data
        /// <summary>
        /// Sends the period start as SQStartDate and AsAt as SQFinishDate. Nothing here checks that
        /// the start is not later than the finish.
        /// </summary>
        public System.Data.DataTable ucRptFilterOptYearBusinessLogic_1(DateTime dteCurrMoCurrYear1st, DateTime AsAt)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogic_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", dteCurrMoCurrYear1st);
                _dBContext.AddParameters("SQFinishDate", AsAt);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same shape as ucRptFilterOptYearBusinessLogic_1. It runs the _2 procedure with a
        /// previous-year start date, and AsAt is still sent as the finish.
        /// </summary>
        public System.Data.DataTable ucRptFilterOptYearBusinessLogic_2(DateTime dteCurrMoPreviousYear1st, DateTime AsAt)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogic_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", dteCurrMoPreviousYear1st);
                _dBContext.AddParameters("SQFinishDate", AsAt);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// inquery goes out as SQAcct and budget as SQBudgetName. Neither is trimmed or checked
        /// here, so empty strings reach the procedure as given.
        /// </summary>
        public System.Data.DataTable ucRptFilterSubAccountsBusinessLogic_MultiGL(string inquery, string budget)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterSubAccountsBusinessLogic_MultiGL";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAcct", inquery);
                _dBContext.AddParameters("SQBudgetName", budget);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends the account number text as SQGLNumber. ucRptFilterSubAccountsBusinessLogic_2 sends
        /// the same parameter name to a different procedure.
        /// </summary>
        public System.Data.DataTable ucRptFilterSubAccountsBusinessLogic_1(string inquery)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterSubAccountsBusinessLogic_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", inquery);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Identical to ucRptFilterSubAccountsBusinessLogic_1 except for the procedure run.
        /// </summary>
        public System.Data.DataTable ucRptFilterSubAccountsBusinessLogic_2(string inquery)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterSubAccountsBusinessLogic_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", inquery);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        #endregion
    }
}
