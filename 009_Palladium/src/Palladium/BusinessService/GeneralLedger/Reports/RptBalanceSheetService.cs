/*
 * Runs the stored procedures behind the general-ledger balance sheet and its related reports, and
 * hands the rows back to callers. These reports include multi-company balance sheet, trial
 * balance, income statement, aged analysis, segment, currency and history-year lookups. Every
 * method follows one sequence on the inherited _dBContext: set ProcedureName, call
 * CreateParameters, add named parameters, then execute. Most methods execute through
 * ExecWithStoreProcedure<T> with GetExecuteSqlCommand() and a parameter array, returning typed
 * rows. The three uc-prefixed methods instead call ExecWithStoreProcedureDataTable with the
 * procedure name and parameter collection and return a DataTable. The procedure name and
 * parameters sit on the shared context between steps, so two calls overlapping on the same context
 * could replace each other's name or parameters.
 */
using Palladium.Entities.GeneralLedger;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    /// <summary>
    /// Has no fields of its own; every method works only through the _dBContext that BaseService
    /// provides, and the constructor at the end passes false to the base constructor.
    /// </summary>
    public class RptBalanceSheetService : BaseService
    {
        /// <summary>
        /// Takes no input and adds no parameters. Rows are mapped to
        /// RptBalanceSheetFetchAccountEntity, the same row type the next four parameterless loaders
        /// use.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPLoadListData()
        {
            try
            {
                // GetExecuteSqlCommand takes no arguments, so it can only learn which procedure to
                // run from the ProcedureName set here; this assignment has to come before that
                // call.
                _dBContext.ProcedureName = "SPLoadListData";
                // CreateParameters precedes any AddParameters call in every method; here nothing
                // is added afterwards, so the array handed to the execute call is whatever
                // CreateParameters leaves.
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same shape as SPLoadListData; this and the _2 variant differ only in the procedure name
        /// they set.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Second on-loaded procedure, with the same empty parameter list and the same row type as
        /// the _1 variant.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLogicOnLoaded_2()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Rows come back as RptBalanceSheetFetchAccountEntity like the other parameterless
        /// loaders; the lookup for one currency code is SPRptBusinessLogicCurrency_5 further down.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLoadCurrencies_6()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLoadCurrencies_6";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Segment data mapped to the fetch-account row type; prGLSegmentSetup_Search below returns
        /// segment rows as GLSegmentSetupEntity instead.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptLoadQuerySegmentData()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptLoadQuerySegmentData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends the three year-choice flags and the year id as a string.
        /// ucRptBalSheetLoadQuery_1_1 runs this same procedure with a Guid id and returns a
        /// DataTable instead of typed rows.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQuery_1_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQuery_1_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The caller's asAt date travels under the parameter name SQAsAt. DBName is passed through
        /// as given, with no null or empty check in this method.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> RptMultiCompBalSheetCompanyResultSet(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime asAt)
        {
            try
            {
                _dBContext.ProcedureName = "RptMultiCompBalSheetCompanyResultSet";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQAsAt", asAt);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes the same four values under the same parameter names as
        /// RptMultiCompBalSheetCompanyResultSet and differs only in the procedure it runs.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> RptMultiCompTrialBalSheetCompanyResultSet(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime asAt)
        {
            try
            {
                _dBContext.ProcedureName = "RptMultiCompTrialBalSheetCompanyResultSet";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQAsAt", asAt);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes two dates and no year flags. asAt is sent as SQAsAt and asAt2 as SQAsAt2, followed
        /// by DBName.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> rptAgedAnalysisLoad(DateTime asAt, DateTime asAt2, string DBName)
        {
            try
            {
                _dBContext.ProcedureName = "rptAgedAnalysisLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAt", asAt);
                _dBContext.AddParameters("SQAsAt2", asAt2);
                _dBContext.AddParameters("DBName", DBName);    
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Cmd1 and Cmd2 send the same four parameters as the multi-company balance sheet methods
        /// (two year flags, DBName, SQAsAt) and differ only in which procedure runs.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> rptIncomeDetailLoadCmd1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime asAt)
        {
            try
            {
                _dBContext.ProcedureName = "rptIncomeDetailLoadCmd1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQAsAt", asAt);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Second income-detail procedure, with the same inputs and the same
        /// RptBalanceSheetLoadQueryEntity row type as rptIncomeDetailLoadCmd1.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> rptIncomeDetailLoadCmd2(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime asAt)
        {
            try
            {
                _dBContext.ProcedureName = "rptIncomeDetailLoadCmd2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQAsAt", asAt);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Summary counterpart of the income-detail loaders, with the same two flags, DBName and
        /// SQAsAt.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> rptIncomeSummaryLoad(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime asAt)
        {
            try
            {
                _dBContext.ProcedureName = "rptIncomeSummaryLoad";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQAsAt", asAt);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method takes a period rather than a single date. startDate goes out as SQStartDate
        /// and endDate as SQFinishDate, and nothing here checks that startDate is on or before
        /// endDate.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> RptMultiCompIncomeStatementCompanyResultSet(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, string DBName, DateTime startDate, DateTime endDate)
        {
            try
            {
                _dBContext.ProcedureName = "RptMultiCompIncomeStatementCompanyResultSet";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("DBName", DBName);
                _dBContext.AddParameters("SQStartDate", startDate);
                _dBContext.AddParameters("SQFinishDate", endDate);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs SPRptBalSheetLoadQuery_1_1, the same procedure as the typed method of that name,
        /// but takes the year id as a Guid. It returns an untyped DataTable, so callers read
        /// columns by name rather than through entity properties.
        /// </summary>
        public System.Data.DataTable ucRptBalSheetLoadQuery_1_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQuery_1_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                // The DataTable path takes the procedure name and the Parameters collection
                // directly, instead of a built command and an array.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs SPRptFPBalSheetLoadQuery_1_2 into a DataTable. The argument names differ from the
        /// parameter names sent: PL_MaxDate becomes SQAsAtDate, and each oAccountLegend range bound
        /// gets an SQinto prefix.
        /// </summary>
        public System.Data.DataTable ucRptFPBalSheetLoadQuery_1_2(DateTime PL_MaxDate, int oAccountLegendRev_GLNumberFrom, int oAccountLegendRev_GlNumberTo, int oAccountLegendExp_GLNumberFrom, int oAccountLegendExp_GlNumberTo, 
            bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFPBalSheetLoadQuery_1_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAtDate", PL_MaxDate);
                // The bounds are added in the order Exp-from, Rev-to, Rev-from, Exp-to, not in
                // signature order. Each value must stay paired with its own name; for example
                // oAccountLegendRev_GlNumberTo goes to SQintoAccountLegendRev_GLNumberTo.
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", oAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", oAccountLegendRev_GlNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", oAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", oAccountLegendExp_GlNumberTo);
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// lngJourId is optional and defaults to 0; every other input is always sent.
        /// </summary>
        public System.Data.DataTable ucRptFPBalSheetLoadQuery_1_3(DateTime PL_MaxDate, string strGLNumber, string strREName, bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, long lngJourId=0)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFPBalSheetLoadQuery_1_3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAtDate", PL_MaxDate);
                _dBContext.AddParameters("strGLNumber", strGLNumber);
                _dBContext.AddParameters("strREName", strREName);
                // SQlngJourId is sent only for a positive id. lngJourId = 0 (the default) or -5
                // leaves it out, while 1200 adds it between strREName and the two year flags.
                if (lngJourId > 0)
                {
                    _dBContext.AddParameters("SQlngJourId", lngJourId);
                }
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Uses the same parameter names for the as-at date and the four ranges as
        /// ucRptFPBalSheetLoadQuery_1_2, but runs a different procedure. It adds the history flag
        /// and a string year id, and here the argument names match the names sent.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQuery_1_2(DateTime SQAsAtDate, int SQintoAccountLegendRev_GLNumberFrom, int SQintoAccountLegendRev_GLNumberTo, int SQintoAccountLegendExp_GLNumberFrom, int SQintoAccountLegendExp_GLNumberTo, bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked,
            bool optHistoryYear_IsChecked, string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQuery_1_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///   desc    : select Query For Balance Sheet. With Multicompany grouping
        /// </summary>  
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQueryMultiCompany_1_2(DateTime SQAsAtDate, int SQintoAccountLegendRev_GLNumberFrom, int SQintoAccountLegendRev_GLNumberTo, int SQintoAccountLegendExp_GLNumberFrom, int SQintoAccountLegendExp_GLNumberTo, bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked,
            bool optHistoryYear_IsChecked, string SQuidYearID, string DBName)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQueryMultiCompany_1_2";
                _dBContext.CreateParameters();
                // The date goes out as SQAsAt here, whereas SPRptBalSheetLoadQuery_1_2 sends the
                // same argument as SQAsAtDate. DBName is the only extra parameter and is added
                // last.
                _dBContext.AddParameters("SQAsAt", SQAsAtDate);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                _dBContext.AddParameters("DBName", DBName);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Year flags and the string year id come first and the as-at date last, both in the
        /// signature and in the order they are added.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQuery_1_3(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked,
            bool optHistoryYear_IsChecked, string SQuidYearID, DateTime SQAsAtDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQuery_1_3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up by one currency code; SQCurrCode goes to AddParameters as given, with no null
        /// check here.
        /// </summary>
        public IEnumerable<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity> SPRptBusinessLogicCurrency_5(string SQCurrCode)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicCurrency_5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCurrCode", SQCurrCode);
                return _dBContext.ExecWithStoreProcedure<Palladium.Entities.GeneralLedger.RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Search with optional filters: each nullable or reference argument is added only when it
        /// is not null, while intSegmentId and bitIsPrimary are always sent. For example,
        /// intSegmentSetupId null, intSegmentId 3, strCode "A", bitIsPrimary false and the rest
        /// null sends three parameters: intSegmentId, strCode and bitIsPrimary.
        /// </summary>
        public IEnumerable<GLSegmentSetupEntity> prGLSegmentSetup_Search(int? intSegmentSetupId, int intSegmentId, string strCode, string strDescription, bool bitIsPrimary, int? intAccType, int? intAccClass, int? intGroupCode)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Search";
                _dBContext.CreateParameters();
                if (intSegmentSetupId != null)
                    _dBContext.AddParameters("intSegmentSetupId", intSegmentSetupId);
                _dBContext.AddParameters("intSegmentId", intSegmentId);
                // The test is for null only, so an empty strCode or strDescription is still added
                // as a parameter.
                if (strCode != null)
                    _dBContext.AddParameters("strCode", strCode);
                if (strDescription != null)
                    _dBContext.AddParameters("strDescription", strDescription);
                _dBContext.AddParameters("bitIsPrimary", bitIsPrimary);
                if (intAccType != null)
                    _dBContext.AddParameters("intAccType", intAccType);
                if (intAccClass != null)
                    _dBContext.AddParameters("intAccClass", intAccClass);
                if (intGroupCode != null)
                    _dBContext.AddParameters("intGroupCode", intGroupCode);
                return _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends no parameters and maps the rows to GLSegmentFormatSetupEntity.
        /// </summary>
        public IEnumerable<GLSegmentFormatSetupEntity> prGLSegmentFormatSetup_SelectAll()
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentFormatSetup_SelectAll";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<GLSegmentFormatSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// The fiscal year arrives as a string and the rows map to RptBlanceSheetHistoryYearEntity.
        /// </summary>
        public IEnumerable<RptBlanceSheetHistoryYearEntity> SPRptBusinessLogicHistoryYear_4(string SQintFiscalYr)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicHistoryYear_4";
                _dBContext.CreateParameters();
                // A null year is replaced by string.Empty, so SQintFiscalYr is present on every
                // call; any non-null value, including an empty one, is sent unchanged.
                if (SQintFiscalYr != null)
                {
                    _dBContext.AddParameters("SQintFiscalYr", SQintFiscalYr);
                }
                else
                {
                    _dBContext.AddParameters("SQintFiscalYr", string.Empty);
                }
                return _dBContext.ExecWithStoreProcedure<RptBlanceSheetHistoryYearEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes false to the BaseService constructor; every method above depends on the
        /// _dBContext that base class supplies.
        /// </summary>
        public RptBalanceSheetService() : base(false)
        {
        }
       
    }
}
