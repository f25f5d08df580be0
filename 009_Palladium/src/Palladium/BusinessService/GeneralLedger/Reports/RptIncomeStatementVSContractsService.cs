/*
 * Queries data for an income statement versus contracts report through five stored procedures. All
 * five return RptIncomeStatementVSContractsLoadQueryEntity rows. Two setup queries pass six
 * integer values and a string, two filter queries pass only a date range, and a sub-account filter
 * also passes a GL number string. Each method sets a procedure name on the inherited _dBContext,
 * calls CreateParameters, adds named values and then executes the built command, so calls on one
 * instance must run one at a time. Exceptions are rethrown unchanged to the caller.
 */
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptIncomeStatementVSContractsService : BaseService
    {
        /// <summary>
        /// Passes six integer values and the string intOINum to
        /// SPRptContractIncomeSetupLoadQuery_1_1_WPF. The integers are sent as given, with no range
        /// check in this method.
        /// </summary>
        public IEnumerable<RptIncomeStatementVSContractsLoadQueryEntity> SPRptContractIncomeSetupLoadQuery_1(int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int Expense, int OperatingRevenue, string intOINum)
        {
            try
            {
                // The procedure name carries an extra _1 segment, so the C# method name and the
                // procedure name do not match one for one.
                _dBContext.ProcedureName = "SPRptContractIncomeSetupLoadQuery_1_1_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("CostOfGoodsSold",CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense",InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense",IncomeTaxExpense);
                _dBContext.AddParameters("Revenue",Revenue);
                _dBContext.AddParameters("Expense",Expense);
                _dBContext.AddParameters("OperatingRevenue",OperatingRevenue);
                // intOINum is typed as a string despite its prefix, so it is sent as a string
                // parameter.
                _dBContext.AddParameters("intOINum",intOINum);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementVSContractsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptContractIncomeSetupLoadQuery_1

        /// <summary>
        /// Takes the same seven inputs in the same order as the first setup query and returns the
        /// same entity type.
        /// </summary>
        public IEnumerable<RptIncomeStatementVSContractsLoadQueryEntity> SPRptContractIncomeSetupLoadQuery_2(int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int Expense, int OperatingRevenue, string intOINum)
        {
            try
            {
                // Despite the method's _2 name, this calls
                // SPRptContractIncomeSetupLoadQuery_1_2_WPF, the second variant under the _1
                // prefix.
                _dBContext.ProcedureName = "SPRptContractIncomeSetupLoadQuery_1_2_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("CostOfGoodsSold",CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense",InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense",IncomeTaxExpense);
                _dBContext.AddParameters("Revenue",Revenue);
                _dBContext.AddParameters("Expense",Expense);
                _dBContext.AddParameters("OperatingRevenue",OperatingRevenue);
                _dBContext.AddParameters("intOINum",intOINum);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementVSContractsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptContractIncomeSetupLoadQuery_2

        /// <summary>
        /// Sends only a start and finish date to SPRptFilterOptYearBusinessLogicContract_1_WPF.
        /// Both dates are forwarded without checking their order.
        /// </summary>
        public IEnumerable<RptIncomeStatementVSContractsLoadQueryEntity> SPRptFilterOptYearBusinessLogicContract_1(DateTime SQStartDate, DateTime SQFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogicContract_1_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementVSContractsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptFilterOptYearBusinessLogicContract_1

        /// <summary>
        /// Has the same date-only inputs as the previous filter but targets
        /// SPRptFilterOptYearBusinessLogicContract_2_WPF.
        /// </summary>
        public IEnumerable<RptIncomeStatementVSContractsLoadQueryEntity> SPRptFilterOptYearBusinessLogicContract_2(DateTime SQStartDate, DateTime SQFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogicContract_2_WPF";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementVSContractsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptFilterOptYearBusinessLogicContract_2

        /// <summary>
        /// Narrows the date-range query with a GL number string and sends all three values to
        /// SPRptFilterSubAccountsBusinessLogicContracts_1_WPF.
        /// </summary>
        public IEnumerable<RptIncomeStatementVSContractsLoadQueryEntity> SPRptFilterSubAccountsBusinessLogicContracts_1(string SQGLNumber, DateTime SQStartDate, DateTime SQFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterSubAccountsBusinessLogicContracts_1_WPF";

                _dBContext.CreateParameters();

                // SQGLNumber is added first, ahead of the dates. Parameters are passed by name,
                // and their order follows the sequence of AddParameters calls.
                _dBContext.AddParameters("SQGLNumber",SQGLNumber);
                _dBContext.AddParameters("SQStartDate",SQStartDate);
                _dBContext.AddParameters("SQFinishDate",SQFinishDate);

                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementVSContractsLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {

                throw ex;
            }
        } //SPRptFilterSubAccountsBusinessLogicContracts_1
    }
}
