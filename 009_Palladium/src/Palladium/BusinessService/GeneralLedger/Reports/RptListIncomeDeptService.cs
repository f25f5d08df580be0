/*
 * Runs the stored procedures for a departmental income listing: one onload query with no
 * parameters, and two queries keyed by year and department. The onload method sets ProcedureName
 * before executing, while the two query methods leave it unset and pass the procedure name
 * straight to ExecWithStoreProcedureDataTable. Account classes and types arrive here as plain
 * ints, so callers must do any enum conversion.
 */
using System;
using System.Data;
using Palladium.BusinessService;
using Palladium.Model.DBContext;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptListIncomeDeptService : BaseService
    {
        public RptListIncomeDeptService() : base(false)
        {
        }

        /// <summary>
        /// Runs SPRptListDeptOnLoadedBusinessLogic_1 with no parameters.
        /// </summary>
        public DataTable ucRptListDeptOnLoadedBusinessLogic_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptListDeptOnLoadedBusinessLogic_1";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same account class and type parameter names as ucRptIncomeLoadQuery_1_1 in
        /// RptIncomeService, but takes them as ints and sends them as given. intListDepartmentID is
        /// a string and goes out as SQDept.
        /// </summary>
        public DataTable ucRptListIncomeDeptLoadQuery_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, string intListDepartmentID, int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int OperatingRevenue, string intOINum, int Expense)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                _dBContext.AddParameters("SQDept", intListDepartmentID);
                _dBContext.AddParameters("CostOfGoodsSold", CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", Revenue);
                _dBContext.AddParameters("OperatingRevenue", OperatingRevenue);
                _dBContext.AddParameters("Expense", Expense);
                _dBContext.AddParameters("intOINum", intOINum);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListIncomeDeptLoadQuery_1", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a start and end date, with EndDate sent as SQFinish and the department sent as
        /// SQDept.
        /// </summary>
        public DataTable ucRptListIncomeDeptLoadQuery_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime StartDate, DateTime EndDate, string intListDepartmentID)
        {
            try
            {
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", EndDate);
                _dBContext.AddParameters("SQDept", intListDepartmentID);

                return _dBContext.ExecWithStoreProcedureDataTable("SPRptListIncomeDeptLoadQuery_2", _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
