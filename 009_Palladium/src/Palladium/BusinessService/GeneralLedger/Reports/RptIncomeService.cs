/*
 * Runs the stored procedures behind an income statement report and its option lists, one procedure
 * per public method, and returns the rows as typed entities or as DataTables. Every method drives
 * the inherited _dBContext in the same order: set ProcedureName, call CreateParameters, add named
 * parameters, then execute. The procedure name and parameter list live on that shared object, not
 * in locals, so two calls running at once on one instance would share them. The three year option
 * flags go out together on each year-based query, and enum arguments are cast to int before they
 * are sent. Any failure is passed straight back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Palladium.BusinessService;
using Palladium.Model.DBContext;
using Palladium.Entities;
using System.Collections;
using Palladium.Entities.GeneralLedger;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    /// <summary>
    /// The constructor passes false to BaseService; every method here relies on the _dBContext that
    /// base class supplies.
    /// </summary>
    public class RptIncomeService : BaseService
    {
        public RptIncomeService() : base(false)
        {
        }

        /// <summary>
        /// Returns the rows of prGLSegmentFormatSetup_SelectAll mapped to
        /// GLSegmentFormatSetupEntity; no parameters are added after CreateParameters.
        /// </summary>
        public IEnumerable<GLSegmentFormatSetupEntity> prGLSegmentFormatSetup_SelectAll()
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentFormatSetup_SelectAll";
                _dBContext.CreateParameters();

                // The typed path runs the command text from GetExecuteSqlCommand with the
                // parameter list turned into an array, unlike the DataTable methods, which pass
                // ProcedureName and the list itself.
                return _dBContext.ExecWithStoreProcedure<GLSegmentFormatSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Nothing here handles or logs a failure; any exception from building or running
                // the procedure reaches the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Builds a search whose filters are optional. intSegmentId and bitIsPrimary are always
        /// sent, while each nullable or string argument is added only when it holds a value, so a
        /// left-out filter is not passed to the procedure at all. For example, strCode "4000" with
        /// every other optional argument null sends just intSegmentId, strCode and bitIsPrimary.
        /// </summary>
        public IEnumerable<GLSegmentSetupEntity> prGLSegmentSetup_Search(Int32? intSegmentSetupId, Int32 intSegmentId, String strCode, String strDescription, Boolean bitIsPrimary, Int32? intAccType, Int32? intAccClass, Int32? intGroupCode)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Search";
                _dBContext.CreateParameters();

                if (intSegmentSetupId.HasValue)
                {
                    _dBContext.AddParameters("intSegmentSetupId", intSegmentSetupId);
                }

                _dBContext.AddParameters("intSegmentId", intSegmentId);

                // An empty string is not null, so it is still sent as strCode; only null leaves
                // this filter off the call.
                if (strCode != null)
                {
                    _dBContext.AddParameters("strCode", strCode);
                }

                if (strDescription != null)
                {
                    _dBContext.AddParameters("strDescription", strDescription);
                }

                // bitIsPrimary is not nullable, so false is sent as a real value rather than being
                // left out.
                _dBContext.AddParameters("bitIsPrimary", bitIsPrimary);

                if (intAccType.HasValue)
                {
                    _dBContext.AddParameters("intAccType", intAccType);
                }

                if (intAccClass.HasValue)
                {
                    _dBContext.AddParameters("intAccClass", intAccClass);
                }

                if (intGroupCode.HasValue)
                {
                    _dBContext.AddParameters("intGroupCode", intGroupCode);
                }

                // Rows come back mapped to GLSegmentSetupEntity in the same way as the format
                // setup query above.
                return _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPRptFetchNamingConvention with no parameters and returns its raw DataTable.
        /// </summary>
        public DataTable ucRptFetchNamingConvention()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFetchNamingConvention";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPLoadListData with no parameters; the caller gets whatever columns the procedure
        /// returns.
        /// </summary>
        public DataTable LoadListData()
        {
            try
            {
                _dBContext.ProcedureName = "SPLoadListData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPRptLoadQuerySegmentData with no parameters.
        /// </summary>
        public DataTable ucRptLoadQuerySegmentData()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptLoadQuerySegmentData";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the main income query rows. The account class and type arguments are enums and are
        /// cast to int below, so the procedure gets their numeric values; intOINum is sent as the
        /// string given. The year flags and uidYearID, sent as SQuidYearID, go with every call, and
        /// no date range is passed here, unlike ucRptIncomeLoadQuery_1_2.
        /// </summary>
        public DataTable ucRptIncomeLoadQuery_1_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, mEnums.PL_AccountClass CostOfGoodsSold, mEnums.PL_AccountClass InterestExpense, mEnums.PL_AccountClass IncomeTaxExpense, mEnums.PL_AccountType Revenue, mEnums.PL_AccountClass OperatingRevenue, string intOINum, mEnums.PL_AccountType Expense, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeLoadQuery_1_1";
                _dBContext.CreateParameters();

                // All three year flags are sent on every call whatever their values; a
                // current-year run, for example, sends true, false, false.
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                // Each cast sends the enum member's underlying number, so renumbering any of these
                // enum members changes what the procedure receives.
                _dBContext.AddParameters("CostOfGoodsSold", (int)CostOfGoodsSold);
                _dBContext.AddParameters("InterestExpense", (int)InterestExpense);
                _dBContext.AddParameters("IncomeTaxExpense", (int)IncomeTaxExpense);
                _dBContext.AddParameters("Revenue", (int)Revenue);
                _dBContext.AddParameters("Expense", (int)Expense);
                _dBContext.AddParameters("OperatingRevenue", (int)OperatingRevenue);
                _dBContext.AddParameters("intOINum", intOINum);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the FP income query for one GL number between StartDate and FinishDate together
        /// with strREName; lngJourId defaults to 0 so callers can leave it out.
        /// </summary>
        public DataTable ucRptFPIncomeLoadQuery_1_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, string gLNumber, DateTime StartDate, DateTime FinishDate, string REName, long lngJourId = 0)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFPIncomeLoadQuery_1_2";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("strGLNumber", gLNumber);
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                _dBContext.AddParameters("strREName", REName);

                // Only a positive journal id is sent. The default 0, or any negative value, leaves
                // SQlngJourId off the call, while 15 adds it as SQlngJourId = 15.
                if(lngJourId > 0)
                {
                    _dBContext.AddParameters("SQlngJourId", lngJourId);
                }

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the same year flags and year id as the _1_1 income query, without account classes
        /// or dates.
        /// </summary>
        public DataTable ucRptIncomeGPLoadQuery_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeGPLoadQuery_1";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The arguments are listed in a different order from the one the parameters are added in,
        /// but each one is added under its own name.
        /// </summary>
        public DataTable ucRptIncomeGPLoadQuery_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeGPLoadQuery_2";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);

                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", FinishDate);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// EndDate goes out under the name SQFinish, the same name the other methods here use for
        /// their FinishDate argument.
        /// </summary>
        public DataTable ucRptIncomeLoadQuery_1_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime StartDate, DateTime EndDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeLoadQuery_1_2";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);

                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQFinish", EndDate);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SelectedHistoryYear is passed as a string under SQintFiscalYr; no conversion to a number
        /// happens here.
        /// </summary>
        public DataTable ucRptBusinessLogicHistoryYear_4(string SelectedHistoryYear)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicHistoryYear_4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintFiscalYr", SelectedHistoryYear);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable ucRptBusinessLogicCurrency_5(string SelectedCurrencyCodes)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicCurrency_5";
                _dBContext.CreateParameters();
                // A null code list becomes DBNull.Value, so the parameter is still sent, as a
                // database null, instead of being dropped. The cast to Object gives both branches
                // of the conditional a common type, which string and DBNull do not have.
                _dBContext.AddParameters("SQCurrCode", SelectedCurrencyCodes == null ? DBNull.Value : (Object)SelectedCurrencyCodes);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPRptBusinessLogicOnLoaded_1 with no parameters.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPRptBusinessLogicOnLoaded_2 with no parameters.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_2()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_2";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Despite its OnLoaded_4 name, this method runs SPRptBusinessLoadCurrencies_6.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_4()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLoadCurrencies_6";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs SPRptBusinessLogicOnLoaded_3 with no parameters.
        /// </summary>
        public DataTable ucRptBusinessLogicOnLoaded_3()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_3";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The multi query takes its dates as SQStartAt and SQEndAt, not as SQStart and SQFinish
        /// like the other date-ranged queries here, so a name copied from another method may not
        /// fit.
        /// </summary>
        public DataTable ucRptIncomeMultiLoadQuery_1_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeMultiLoadQuery_1_1";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);

                _dBContext.AddParameters("SQStartAt", StartDate);
                _dBContext.AddParameters("SQEndAt", FinishDate);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends exactly the same parameters as ucRptIncomeMultiLoadQuery_1_1; only the procedure
        /// name differs.
        /// </summary>
        public DataTable ucRptIncomeMultiLoadQuery_1_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptIncomeMultiLoadQuery_1_2";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);

                _dBContext.AddParameters("SQStartAt", StartDate);
                _dBContext.AddParameters("SQEndAt", FinishDate);
                _dBContext.AddParameters("SQuidYearID", uidYearID);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
