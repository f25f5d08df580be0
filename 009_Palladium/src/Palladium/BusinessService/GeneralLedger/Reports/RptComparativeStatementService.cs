/*
 * Runs general-ledger report stored procedures through the shared _dBContext inherited from
 * BaseService, and builds a mobile income summary from their results. Each query method uses that
 * one context in the same order: set ProcedureName, call CreateParameters, add named parameters,
 * then execute and return typed rows, a DataSet or a DataTable. CustomizedMobileFinanceData chains
 * two of these queries. It loads account rows into an in-memory DataTable, adds period amounts to
 * them twice, prunes zero-balance rows and marks sub-heading totals. It then sums the rows by type
 * and group sequence into revenue, cost, expense and profit figures.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.GeneralLedger;
using Palladium.Model.DBContext;
using Palladium.Common.Helpers;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    /// <summary>
    /// Holds no state of its own beyond the _dBContext and MobileDatabaseVersion members of
    /// BaseService. Every method overwrites ProcedureName and the parameter list on that one
    /// context, so two calls running at once on one instance would write into the same context.
    /// </summary>
    public class RptComparativeStatementService : BaseService
    {
        public RptComparativeStatementService() : base(false)
        {
        }

        #region SPRptIncomeCompSetupLoadQuery_1_1
        /// <summary>
        /// Passes the six period option flags, the account class and type numbers and the two year
        /// IDs straight to the procedure, and returns its rows as
        /// RptComparativeIncomeStatementsLoadEntity. The class and type codes come from the caller
        /// here, not from mEnums, and intOINum is sent as a string.
        /// </summary>
        public IEnumerable<RptComparativeIncomeStatementsLoadEntity> SPRptIncomeCompSetupLoadQuery_1_1(bool optCurrentYear1_IsChecked, bool optCurrentYear2_IsChecked, bool optPreviousYear1_IsChecked, bool optPreviousYear2_IsChecked, bool optHistoryYear1_IsChecked, bool optHistoryYear2_IsChecked, int CostOfGoodsSold, int InterestExpense, int IncomeTaxExpense, int Revenue, int OperatingRevenue, string intOINum, int Expense, Guid uidYearID1, Guid uidYearID2)
        {
            try
            {
                // The name and parameters are set on the shared context first, because the execute
                // call below reads the command from GetExecuteSqlCommand and the values from
                // Parameters, both taken from the context after these steps.
                _dBContext.ProcedureName = "SPRptIncomeCompSetupLoadQuery_1_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear1_IsChecked", optCurrentYear1_IsChecked);
                _dBContext.AddParameters("optCurrentYear2_IsChecked", optCurrentYear2_IsChecked);
                _dBContext.AddParameters("optPreviousYear1_IsChecked", optPreviousYear1_IsChecked);
                _dBContext.AddParameters("optPreviousYear2_IsChecked", optPreviousYear2_IsChecked);
                _dBContext.AddParameters("optHistoryYear1_IsChecked", optHistoryYear1_IsChecked);
                _dBContext.AddParameters("optHistoryYear2_IsChecked", optHistoryYear2_IsChecked);
                _dBContext.AddParameters("CostOfGoodsSold", CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", Revenue);
                _dBContext.AddParameters("Expense", Expense);
                _dBContext.AddParameters("OperatingRevenue", OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);
                // The year IDs go out under the names SQuidYearID1 and SQuidYearID2, not the C#
                // argument names; these strings are what the procedure receives.
                _dBContext.AddParameters("SQuidYearID1", uidYearID1);
                _dBContext.AddParameters("SQuidYearID2", uidYearID2);
                // Parameters is copied to an array for the call. CustomizedMobileFinanceData wraps
                // the returned sequence in an ObservableCollection, which reads every row before
                // its loop starts.
                return _dBContext.ExecWithStoreProcedure<RptComparativeIncomeStatementsLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SPRptIncomeCompSetupLoadQuery_1_2
        /// <summary>
        /// Fetches per-account amounts for one period, given as SQStart to SQFinish plus a year ID,
        /// together with three period option flags. CustomizedMobileFinanceData calls it with only
        /// the current-year flag set and Guid.Empty, and matches each returned intGLNumber against
        /// its account table.
        /// </summary>
        public IEnumerable<RptComparativeIncomeStatementsLoadEntity> SPRptIncomeCompSetupLoadQuery_1_2(bool optCurrentYear1_IsChecked, bool optPreviousYear1_IsChecked, bool optHistoryYear1_IsChecked, DateTime SQStart, DateTime SQFinish, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeCompSetupLoadQuery_1_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear1_IsChecked", optCurrentYear1_IsChecked);
                _dBContext.AddParameters("optPreviousYear1_IsChecked", optPreviousYear1_IsChecked);
                _dBContext.AddParameters("optHistoryYear1_IsChecked", optHistoryYear1_IsChecked);
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQFinish", SQFinish);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptComparativeIncomeStatementsLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region SPRptFetchNamingConvention
        /// <summary>
        /// Takes no arguments; the procedure runs with the context's parameter collection as it
        /// stands after CreateParameters, and its rows come back in the same entity type as the
        /// income queries.
        /// </summary>
        public IEnumerable<RptComparativeIncomeStatementsLoadEntity> SPRptFetchNamingConvention()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFetchNamingConvention";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptComparativeIncomeStatementsLoadEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region  RptListBudgetIncomeDeptLoadQuery1
        /// <summary>
        /// Returns a DataSet rather than entities, so callers read its result sets as tables. Only
        /// the department list, the current-year flag, intOINum and the date range come from the
        /// caller. The account class and type codes are always the mEnums values set below.
        /// </summary>
        public DataSet GetReportRptListBudgetIncomeDeptLoadQuery1(string intListDepartmentID, bool Current, int intOINum, DateTime ActualStartDate, DateTime ActualFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetReportRptListBudgetIncomeDeptLoadQuery1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", intListDepartmentID);
                _dBContext.AddParameters("optCurrentYear_IsChecked", Current);
                // Enum members are cast to int, so the procedure receives their numeric codes.
                _dBContext.AddParameters("CostOfGoodsSold", (int)mEnums.PL_AccountClass.CostOfSales);
                _dBContext.AddParameters("InterestExpense", (int)mEnums.PL_AccountClass.InterestPaid);
                _dBContext.AddParameters("IncomeTaxExpense", (int)mEnums.PL_AccountClass.Tax);
                _dBContext.AddParameters("Revenue", (int)mEnums.PL_AccountType.Revenue);
                _dBContext.AddParameters("OperatingRevenue", (int)mEnums.PL_AccountClass.OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);
                _dBContext.AddParameters("Expense", (int)mEnums.PL_AccountType.Expense);
                // The dates are sent as yyyy-MM-dd strings, so any time of day is dropped. The
                // other methods pass DateTime values unchanged.
                _dBContext.AddParameters("SQStart", ActualStartDate.ToString("yyyy-MM-dd"));
                _dBContext.AddParameters("SQFinish", ActualFinishDate.ToString("yyyy-MM-dd"));
                // This overload takes the procedure name and the Parameters collection itself,
                // rather than the GetExecuteSqlCommand result and an array.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptListBudgetIncomeDeptLoadQueryMultiDept
        /// <summary>
        /// Returns one DataTable for a budget over the given department list and account number.
        /// BudgetName goes out as SQBudgetName, and the two period numbers are passed unchanged.
        /// </summary>
        public DataTable GetRptListBudgetIncomeDeptLoadQueryMultiDept(string intListDepartmentID, string SQGLNumber, string BudgetName, int intBudPeriodStart, int intBudPeriodEnds)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptListBudgetIncomeDeptLoadQueryMultiDept";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDept", intListDepartmentID);
                _dBContext.AddParameters("SQGLNumber", SQGLNumber);
                _dBContext.AddParameters("SQBudgetName", BudgetName);
                _dBContext.AddParameters("intBudPeriodStart", intBudPeriodStart);
                _dBContext.AddParameters("intBudPeriodEnds", intBudPeriodEnds);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region Customized mobile (view) controller methods

        #region CustomizedMobileFinanceData

        /// <summary>
        /// Builds the mobile income summary for StartDate to EndDate in fixed steps. It loads
        /// account rows from SPRptIncomeCompSetupLoadQuery_1_1, then adds period amounts from
        /// SPRptIncomeCompSetupLoadQuery_1_2 into Balance and again into Balance2. Next it deletes
        /// zero rows not needed as placeholders, sets sub-heading totals, and sums by Type and
        /// GroupSeq. Each step reads the table the previous one left, so reordering them changes
        /// the figures.
        /// </summary>
        public MobileFinanceModuleEntity CustomizedMobileFinanceData(DateTime StartDate, DateTime EndDate)
        {
            // Below database version 1401 no query is run, and the caller gets an empty list with
            // the sums left at the entity's defaults.
            if (MobileDatabaseVersion < 1401)
            {
                return new MobileFinanceModuleEntity() { TblIncomeDataList = new ObservableCollection<TblIncomeEntity>() };  //Not support at this version
            }

            else
            {
                // Always false here, so the revenue branches below always take the non-currency
                // path.
                bool IncomeCurrency = false; //True >  If (OI102) = True Then
                // Dividing by 1 leaves each amount unchanged, so the second pass adds the same
                // values to Balance2 that the first pass adds to Balance.
                decimal rExchRate = 1; //This value 1 is converted from the old report code OI115

                //OI101 code
                //Doing with datatable so not necessary to write db->model->service->controller->view for the following operations
                DataSet tblIncome = new DataSet();
                // tblIncome holds one row per account. Balance and Balance2 start from the opening
                // balance and collect the two passes' amounts, and intAccClass keeps the class as
                // an int for the switches. The SubAcc columns are filled by the gross-profit pass.
                tblIncome.Tables.Add("tblIncome");
                tblIncome.Tables["tblIncome"].Columns.Add("GLNumber", typeof(string));
                tblIncome.Tables["tblIncome"].Columns.Add("Description", typeof(string));
                tblIncome.Tables["tblIncome"].Columns.Add("Type", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("GroupCode", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("Balance", typeof(decimal));
                tblIncome.Tables["tblIncome"].Columns.Add("Balance2", typeof(decimal));
                tblIncome.Tables["tblIncome"].Columns.Add("AccountClass", typeof(string));
                tblIncome.Tables["tblIncome"].Columns.Add("intAccClass", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("SubAccTotal", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("SubAccBalance", typeof(decimal));
                tblIncome.Tables["tblIncome"].Columns.Add("SubAccTotal2", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("SubAccBalance2", typeof(decimal));
                tblIncome.Tables["tblIncome"].Columns.Add("GroupSeq", typeof(int));
                tblIncome.Tables["tblIncome"].Columns.Add("GLNumber2", typeof(string));

                tblIncome.Tables.Add("tblSubAcctDetails");
                tblIncome.Tables["tblSubAcctDetails"].Columns.Add("SubAcctNumber", typeof(string));
                tblIncome.Tables["tblSubAcctDetails"].Columns.Add("Description", typeof(string));
                tblIncome.Tables["tblSubAcctDetails"].Columns.Add("SegmentID", typeof(string));

                //OI102 (this result code changed to RptComparativeIncomeStatementsLoadEntity model
                foreach (RptComparativeIncomeStatementsLoadEntity rs in new ObservableCollection <RptComparativeIncomeStatementsLoadEntity>(SPRptIncomeCompSetupLoadQuery_1_1(true, true, false, false, false, false, Convert.ToInt32(mEnums.PL_AccountClass.CostOfSales), Convert.ToInt32(mEnums.PL_AccountClass.InterestPaid), Convert.ToInt32(mEnums.PL_AccountClass.Tax), Convert.ToInt32(mEnums.PL_AccountType.Revenue), Convert.ToInt32(mEnums.PL_AccountClass.OperatingRevenue), Convert.ToString(2), Convert.ToInt32(mEnums.PL_AccountType.Expense), Guid.Empty, Guid.Empty)))
                {
                    // Rows come from SPRptIncomeCompSetupLoadQuery_1_1 with both current-year
                    // options set, intOINum "2" and empty year IDs. A row whose GroupSeq equals
                    // null is skipped and never reaches the table.
                    if (!rs.GroupSeq.Equals(null))
                    {
                        DataRow pr = tblIncome.Tables["tblIncome"].Rows.Add();

                        pr["GLNumber"] = rs.intGLNumber;
                        pr["Description"] = rs.strDesc;
                        pr["Type"] = rs.intAccType;
                        pr["GroupCode"] = rs.intGroupCode;
                        pr["Balance"] = rs.decOpenBalance;
                        // Both balance columns start from the same opening balance and the passes
                        // only add to it, so an account with no amounts in the period keeps its
                        // opening balance in both.
                        pr["Balance2"] = rs.decOpenBalance;
                        pr["AccountClass"] = Convert.ToString(rs.intAccClass);
                        pr["intAccClass"] = Convert.ToInt32(rs.intAccClass);
                        // Sub-total markers start at zero. The gross-profit pass sets SubAccTotal
                        // to 1 on the row that closes a run of sub-heading rows, and the check
                        // after that loop reads this zero start.
                        pr["SubAccTotal"] = 0;
                        pr["SubAccBalance"] = 0;
                        pr["SubAccTotal2"] = 0;
                        pr["SubAccBalance2"] = 0;
                        pr["GroupSeq"] = rs.GroupSeq;
                        pr["GLNumber2"] = rs.intGLNumber; //use above
                    }
                }

                // With no account rows, the method returns a bare entity whose TblIncomeDataList
                // is not set here. The version check above, by contrast, sets an empty collection.
                if (tblIncome.Tables["tblIncome"].Rows.Count == 0)
                {
                    return new MobileFinanceModuleEntity();
                }

                else
                {
                    //OI103
                    bool RevenueExist = false;
                    // Each flag turns true once its category has received at least one amount in
                    // the two passes. The deletion step later keeps one zero-balance cost of
                    // sales, interest paid or tax row when that category's flag is still false.
                    bool ExpensesExist = false;
                    bool InterestPaidExist = false;
                    bool OperatingRevenueExist = false;
                    bool CostOfSalesExist = false;
                    bool TaxExist = false;

                    // OI105
                    foreach (RptComparativeIncomeStatementsLoadEntity rs in new ObservableCollection <RptComparativeIncomeStatementsLoadEntity>(SPRptIncomeCompSetupLoadQuery_1_2(true, false, false, StartDate, EndDate, Guid.Empty)))
                    {
                        // First pass: each amount row for the period is added to Balance of every
                        // table row with the same GLNumber, compared as strings. An amount whose
                        // account is not in the table is dropped. With 50 table rows and 200
                        // amounts, the inner scan makes 10,000 comparisons.
                        string strGLNo = rs.intGLNumber;
                        decimal rAmt = rs.decAmount;

                        foreach (DataRow pr in tblIncome.Tables["tblIncome"].Rows)
                        {
                            if (Convert.ToString(pr["GLNumber"]) == strGLNo)
                            {
                                pr["Balance"] = Convert.ToDecimal(pr["Balance"]) + rAmt;
                                // The cast unboxes the int stored in intAccClass straight to
                                // PL_AccountClass. That works only while the enum's underlying
                                // type is int; any other underlying type makes it throw
                                // InvalidCastException.
                                switch ((mEnums.PL_AccountClass)pr["intAccClass"])
                                {
                                    // The first amount for a row of this class sets the flag, and
                                    // later amounts leave it true; the interest paid and tax cases
                                    // work the same way.
                                    case mEnums.PL_AccountClass.CostOfSales:
                                        if (CostOfSalesExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            CostOfSalesExist = true;
                                        }
                                        break;
                                    case mEnums.PL_AccountClass.InterestPaid:
                                        if (InterestPaidExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            InterestPaidExist = true;
                                        }
                                        break;
                                    case mEnums.PL_AccountClass.Tax:
                                        if (TaxExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            TaxExist = true;
                                        }
                                        break;
                                    default:
                                        // Rows whose class matched none of the cases are split by
                                        // Type: revenue rows set one of the two revenue flags, and
                                        // expense rows set ExpensesExist.
                                        if (Convert.ToInt32(pr["Type"]) == Convert.ToInt32(mEnums.PL_AccountType.Revenue)) // Revenue
                                        {
                                            if (IncomeCurrency == true)
                                            {
                                                if (RevenueExist == false)
                                                {
                                                    RevenueExist = true;
                                                }
                                            }
                                            else
                                            {
                                                // With IncomeCurrency false, revenue rows of class
                                                // OperatingRevenue set RevenueExist, and all other
                                                // revenue rows set OperatingRevenueExist.
                                                if (Convert.ToInt32(pr["intAccClass"]) == Convert.ToInt32(mEnums.PL_AccountClass.OperatingRevenue))
                                                {
                                                    if (RevenueExist == false)
                                                    {
                                                        RevenueExist = true;
                                                    }

                                                }
                                                else
                                                {
                                                    if (OperatingRevenueExist == false)
                                                    {
                                                        OperatingRevenueExist = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(pr["Type"]) == Convert.ToInt32(mEnums.PL_AccountType.Expense))
                                            {
                                                if (ExpensesExist == false)
                                                {
                                                    ExpensesExist = true;
                                                }
                                            }
                                        }
                                        break;

                                }
                            }

                        }
                    }

                    // OI107
                    foreach (RptComparativeIncomeStatementsLoadEntity rs in new ObservableCollection <RptComparativeIncomeStatementsLoadEntity>(SPRptIncomeCompSetupLoadQuery_1_2(true, false, false, StartDate, EndDate, Guid.Empty)))
                    {
                        // Second pass: the same query runs again with the same arguments, a second
                        // database round trip, and its amounts go into Balance2. With rExchRate at
                        // 1, Balance2 ends equal to Balance whenever both calls return the same
                        // rows. The flags were already set by the first pass, so this pass can
                        // only turn on a flag for an amount that appears only in the second
                        // result.
                        string strGLNo = rs.intGLNumber;
                        decimal rAmt = rs.decAmount / rExchRate;

                        foreach (DataRow pr in tblIncome.Tables["tblIncome"].Rows)
                        {
                            if (Convert.ToString(pr["GLNumber"]) == strGLNo)
                            {
                                pr["Balance2"] = Convert.ToDecimal(pr["Balance2"]) + rAmt;
                                switch ((mEnums.PL_AccountClass)pr["intAccClass"])
                                {
                                    case mEnums.PL_AccountClass.CostOfSales:
                                        if (CostOfSalesExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            CostOfSalesExist = true;
                                        }
                                        break;
                                    case mEnums.PL_AccountClass.InterestPaid:
                                        if (InterestPaidExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            InterestPaidExist = true;
                                        }
                                        break;
                                    case mEnums.PL_AccountClass.Tax:
                                        if (TaxExist == true)
                                        {
                                            break;
                                        }
                                        else
                                        {
                                            TaxExist = true;
                                        }
                                        break;
                                    default:
                                        if (Convert.ToInt32(pr["Type"]) == Convert.ToInt32(mEnums.PL_AccountType.Revenue)) // Revenue
                                        {
                                            if (IncomeCurrency == true)
                                            {
                                                if (RevenueExist == false)
                                                {
                                                    RevenueExist = true;
                                                }
                                            }
                                            else
                                            {
                                                if (Convert.ToInt32(pr["intAccClass"]) == Convert.ToInt32(mEnums.PL_AccountClass.OperatingRevenue))
                                                {
                                                    if (RevenueExist == false)
                                                    {
                                                        RevenueExist = true;
                                                    }

                                                }
                                                else
                                                {
                                                    if (OperatingRevenueExist == false)
                                                    {
                                                        OperatingRevenueExist = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(pr["Type"]) == Convert.ToInt32(mEnums.PL_AccountType.Expense))
                                            {
                                                if (ExpensesExist == false)
                                                {
                                                    ExpensesExist = true;
                                                }
                                            }
                                        }
                                        break;

                                }
                            }

                        }
                    }

                    // Delete those empty row
                    for (int i = tblIncome.Tables["tblIncome"].Rows.Count - 1; i >= 0; i--)
                    {
                        // The loop runs from the last row back to row 0, so deleting row i leaves
                        // the indexes of the rows not yet visited unchanged.
                        var bReplaceRow = false;
                        var pr = tblIncome.Tables["tblIncome"].Rows[i];

                        // Only rows with both balances at zero are candidates; a row with a
                        // non-zero balance in either column always stays.
                        if (Convert.ToDecimal(pr["Balance"]) == 0 && Convert.ToDecimal(pr["Balance2"]) == 0)
                        {
                            switch ((mEnums.PL_AccountClass)pr["intAccClass"])
                            {
                                // For cost of sales, interest paid and tax, a zero row is kept
                                // only when its category got no amount and no zero row of it has
                                // been kept yet. The scan runs backwards, so the kept row is the
                                // last such row in table order. With three zero Tax rows and no
                                // Tax amount, the third is kept and the first two are deleted.
                                case mEnums.PL_AccountClass.CostOfSales:
                                    if (CostOfSalesExist == false)
                                    {
                                        CostOfSalesExist = true;
                                        bReplaceRow = false;
                                    }
                                    else
                                    {
                                        bReplaceRow = true;
                                    }
                                    break;
                                case mEnums.PL_AccountClass.InterestPaid:
                                    if (InterestPaidExist == false)
                                    {
                                        InterestPaidExist = true;
                                        bReplaceRow = false;
                                    }
                                    else
                                    {
                                        bReplaceRow = true;
                                    }
                                    break;
                                case mEnums.PL_AccountClass.Tax:
                                    if (TaxExist == false)
                                    {
                                        TaxExist = true;
                                        bReplaceRow = false;
                                    }
                                    else
                                    {
                                        bReplaceRow = true;
                                    }
                                    break;
                                default:
                                    // Zero rows of Type 4 or of the expense type are never
                                    // deleted; these branches only set the flags.
                                    if (Convert.ToInt32(pr["Type"]) == 4) // Revenue
                                    {
                                        if (IncomeCurrency == true)
                                        {
                                            if (RevenueExist == false)
                                            {
                                                RevenueExist = true;
                                                bReplaceRow = false;
                                            }
                                            else
                                            {
                                                bReplaceRow = false;
                                            }
                                        }
                                        else
                                        {
                                            if (Convert.ToInt32(pr["intAccClass"]) == Convert.ToInt32(mEnums.PL_AccountClass.OperatingRevenue))
                                            {
                                                if (RevenueExist == false)
                                                {
                                                    RevenueExist = true;
                                                    bReplaceRow = false;
                                                }
                                                else
                                                {
                                                    bReplaceRow = false;
                                                }

                                            }
                                            else
                                            {
                                                if (OperatingRevenueExist == false)
                                                {
                                                    OperatingRevenueExist = true;
                                                    bReplaceRow = false;
                                                }
                                                else
                                                {
                                                    bReplaceRow = false;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Convert.ToInt32(pr["Type"]) == Convert.ToInt32(mEnums.PL_AccountType.Expense))
                                        {
                                            if (ExpensesExist == false)
                                            {
                                                ExpensesExist = true;
                                                bReplaceRow = false;
                                            }
                                            else
                                            {
                                                bReplaceRow = false;
                                            }
                                        }
                                        else
                                        {
                                            // Zero rows of any other type are deleted.
                                            bReplaceRow = true;
                                        }
                                    }
                                    break;
                            }

                            if (bReplaceRow == true)
                            {
                                tblIncome.Tables["tblIncome"].Rows[i].Delete();
                            }
                            // AcceptChanges commits the Delete, so the row is gone from Rows
                            // before the gross-profit loop and the entity conversion read the
                            // table.
                            tblIncome.Tables["tblIncome"].AcceptChanges();
                        }
                    }

                    // OI126
                    var bSubGrossProfit = false;
                    // bSubGrossProfit marks an open run of GroupCode 2 rows, and intLastAccClass
                    // holds the previous row's class so a class change can close that run.
                    var intLastAccClass = -1;
                    // SGP and SGP2 are the open run's running sums of Balance and Balance2.
                    decimal SGP = default(decimal), SGP2 = default(decimal);

                    // Calculate the Gross profit total
                    for (int i = 0; i < tblIncome.Tables["tblIncome"].Rows.Count; i++)
                    {
                        var pr = tblIncome.Tables["tblIncome"].Rows[i];

                        // On the first row, the previous class is set to its own class, so no
                        // class change is seen there.
                        if (i == 0)
                        {
                            intLastAccClass = Convert.ToInt32(pr["intAccClass"]);
                        }
                        // A run of GroupCode 2 rows ends at the first row that is not GroupCode 2
                        // or has a different class. The run's sums go onto its last row (i - 1)
                        // with SubAccTotal 1, and the sums reset. Example: take rows A (GroupCode
                        // 2, class X, 100), B (GroupCode 2, class X, 50) and C (GroupCode 1). At
                        // C, row B gets SubAccTotal 1 and SubAccBalance 150.
                        if (bSubGrossProfit == true && (Convert.ToInt32(pr["GroupCode"]) != 2 || intLastAccClass != Convert.ToInt32(pr["intAccClass"]))) //Sub Heading
                        {
                            var tblIncomeRow = tblIncome.Tables["tblIncome"].Rows[i - 1];
                            tblIncomeRow["SubAccTotal"] = 1;
                            tblIncomeRow["SubAccBalance"] = Convert.ToDecimal(SGP);
                            tblIncomeRow["SubAccTotal2"] = 1;
                            tblIncomeRow["SubAccBalance2"] = Convert.ToDecimal(SGP2);
                            bSubGrossProfit = false;
                            SGP = default(decimal);
                            SGP2 = default(decimal);
                        }
                        else if (Convert.ToInt32(pr["GroupCode"]) == 1) // Header
                        {
                            // Reached only when no run was closed on this row. A GroupCode 1 row
                            // copies its own balances into SubAccBalance of the row before it, or
                            // of itself when it is the first row; SubAccTotal stays 0 there.
                            var tblIncomeRow = tblIncome.Tables["tblIncome"].Rows[i == 0 ? 0 : i - 1];
                            tblIncomeRow["SubAccBalance"] = Convert.ToDecimal(pr["Balance"]);
                            tblIncomeRow["SubAccBalance2"] = Convert.ToDecimal(pr["Balance2"]);
                        }

                        // A GroupCode 2 row starts or extends a run. After a class change, the old
                        // run was closed above and this row begins the new one.
                        if (Convert.ToInt32(pr["GroupCode"]) == 2) // Sub Heading
                        {

                            bSubGrossProfit = true;
                            SGP = SGP + Convert.ToDecimal(pr["Balance"]);
                            SGP2 = SGP2 + Convert.ToDecimal(pr["Balance2"]);
                        }
                        {
                            // This bare block always runs, so intLastAccClass holds this row's
                            // class when the next row is checked.
                            intLastAccClass = Convert.ToInt32(pr["intAccClass"]);
                        }
                    }

                    // A run still open after the last row is closed on that last row; an empty
                    // table never gets here, because the flag stays false.
                    if (bSubGrossProfit == true)
                    {
                        var tblIncomeRow = tblIncome.Tables["tblIncome"].Rows[tblIncome.Tables["tblIncome"].Rows.Count - 1];
                        if (Convert.ToInt32(tblIncomeRow["SubAccTotal"]) == 0)
                        {
                            tblIncomeRow["SubAccTotal"] = 1;
                            tblIncomeRow["SubAccBalance"] = Convert.ToDecimal(SGP);
                            tblIncomeRow["SubAccTotal2"] = 1;
                            tblIncomeRow["SubAccBalance2"] = Convert.ToDecimal(SGP2);
                        }
                    }

                    var results = new MobileFinanceModuleEntity();
                    // CommonFunctions.ToListof turns the remaining rows into TblIncomeEntity
                    // objects. The caller receives them as TblIncomeDataList, and the sums below
                    // are taken from that list.
                    var tblIncomeDataList = new ObservableCollection<TblIncomeEntity>(CommonFunctions.ToListof<TblIncomeEntity>(tblIncome.Tables["tblIncome"]));
                    results.TblIncomeDataList = tblIncomeDataList;
                    // Each sum uses Balance only, never Balance2, over the rows with one Type and
                    // GroupSeq pair. Type 4 with GroupSeq 0 is revenue and with GroupSeq 2 is
                    // other income. Type 5 with GroupSeq 1, 3, 4 and 5 is cost of sales, expenses,
                    // interest and tax. A row with any other pair is in the list but counts in no
                    // sum.
                    results.RevenueSum = tblIncomeDataList.Where(x => x.Type == 4 && x.GroupSeq == 0).Sum(x => x.Balance);
                    results.CostOfSalesSum = tblIncomeDataList.Where(x => x.Type == 5 && x.GroupSeq == 1).Sum(x => x.Balance);
                    results.OtherIncomeSum= tblIncomeDataList.Where(x => x.Type == 4 && x.GroupSeq == 2).Sum(x => x.Balance);
                    results.ExpenseSum = tblIncomeDataList.Where(x => x.Type == 5 && x.GroupSeq == 3).Sum(x => x.Balance);
                    results.InterestPaidSum = tblIncomeDataList.Where(x => x.Type == 5 && x.GroupSeq == 4).Sum(x => x.Balance);
                    results.TaxSum = tblIncomeDataList.Where(x => x.Type == 5 && x.GroupSeq == 5).Sum(x => x.Balance);
                    // Gross profit is the signed difference, so a loss shows as a negative
                    // figure. Revenue 1000 and cost of sales 1200 give −200.
                    results.GrossProfit = results.RevenueSum - results.CostOfSalesSum;
                    // Take revenue 1000, cost 1200, other income 50, expenses 400 and
                    // interest 30: 1000−1200+50−400−30 = −580.
                    results.ProfitBeforeTax = results.RevenueSum - results.CostOfSalesSum + results.OtherIncomeSum - results.ExpenseSum - results.InterestPaidSum;
                    // Same chain as profit before tax, with tax taken off at the end.
                    // Continuing the example with tax 150 gives −730.
                    results.NetProfit = results.RevenueSum - results.CostOfSalesSum + results.OtherIncomeSum - results.ExpenseSum - results.InterestPaidSum - results.TaxSum;
                    return results;
                }
            }
        }

        #endregion

        #endregion
    }
}
