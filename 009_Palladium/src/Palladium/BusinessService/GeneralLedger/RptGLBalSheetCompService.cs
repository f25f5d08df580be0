/*
 * Serves the comparative balance sheet report. It provides parameterless lookups for account and
 * segment data, and load queries driven by year-choice flags numbered 1 and 2. It also looks up
 * currency, segment setup and history-year data. Every method names a stored procedure on the
 * shared context from BaseService, prepares parameters, adds its arguments under fixed names, and
 * runs the procedure through GetExecuteSqlCommand, mapping rows to an entity type. Sequences are
 * returned as ExecWithStoreProcedure yields them, and exceptions are thrown again to the caller.
 */
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;


namespace Palladium.BusinessService.GeneralLedger
{
    public class RptGLBalSheetCompService : BaseService
    {
        /// <summary>
        /// Runs SPLoadListData with no parameters and maps each row to
        /// RptBalanceSheetFetchAccountEntity, the same result type used by the next three methods.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPLoadListData()
        {
            try
            {
                // The procedure is chosen only through ProcedureName. GetExecuteSqlCommand below
                // takes no arguments and is called after the name is set.
                _dBContext.ProcedureName = "SPLoadListData";
                _dBContext.CreateParameters();
                // The result is returned as ExecWithStoreProcedure gives it. Unlike
                // RptBudgetIncomeDeptService, no ToList or Save follows.
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Parameterless like SPLoadListData, differing only in the procedure run.
        /// RptTrialBalDeptServices runs the same procedure name into the same entity type.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLogicOnLoaded_1()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Same as SPRptBusinessLogicOnLoaded_1 except that it runs the _2 procedure.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptBusinessLogicOnLoaded_2()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicOnLoaded_2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Segment data for the report is also mapped to RptBalanceSheetFetchAccountEntity rows,
        /// not to GLSegmentSetupEntity.
        /// </summary>
        public IEnumerable<RptBalanceSheetFetchAccountEntity> SPRptLoadQuerySegmentData()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptLoadQuerySegmentData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetFetchAccountEntity>(
                    _dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region "LoadQuery"
        /// <summary>
        /// Sends all six year-choice flags, three for set 1 and three for set 2, plus a year ID
        /// string for each set. The procedure run is SPRptBalSheetCompLoadQuery_1. For example,
        /// with set 1 on the current year and set 2 on the previous year, optCurrentYear1_IsChecked
        /// and optPreviousYear2_IsChecked are sent as true and the other four as false.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQuery_1_1(bool optCurrentYear1_IsChecked, bool optCurrentYear2_IsChecked,
            bool optPreviousYear1_IsChecked,
            bool optPreviousYear2_IsChecked,
            bool optHistoryYear1_IsChecked,
            bool optHistoryYear2_IsChecked,
            string SQuidYearID1, string SQuidYearID2)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetCompLoadQuery_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear1_IsChecked", optCurrentYear1_IsChecked);
                _dBContext.AddParameters("optCurrentYear2_IsChecked", optCurrentYear2_IsChecked);
                _dBContext.AddParameters("optPreviousYear1_IsChecked", optPreviousYear1_IsChecked);
                _dBContext.AddParameters("optPreviousYear2_IsChecked", optPreviousYear2_IsChecked);
                _dBContext.AddParameters("optHistoryYear1_IsChecked", optHistoryYear1_IsChecked);
                _dBContext.AddParameters("optHistoryYear2_IsChecked", optHistoryYear2_IsChecked);
                // Year IDs are strings here, and nothing converts or checks their format before
                // they are sent.
                _dBContext.AddParameters("SQuidYearID1", SQuidYearID1);
                _dBContext.AddParameters("SQuidYearID2", SQuidYearID2);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                // Any failure while building parameters or running the procedure is passed on;
                // none is handled here.
                throw ex;
            }

        }

        /// <summary>
        /// Runs SPRptBalSheetCompLoadQuery_2_2 for set 2. It sends that set's three year flags,
        /// revenue and expense account-number bounds, the as-at date and one year ID.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBalSheetLoadQuery_1_2(bool optCurrentYear2_IsChecked,
            bool optPreviousYear2_IsChecked,
            bool optHistoryYear2_IsChecked,
            int SQintoAccountLegendRev_GLNumberFrom,
            int SQintoAccountLegendRev_GLNumberTo,
            int SQintoAccountLegendExp_GLNumberFrom,
            int SQintoAccountLegendExp_GLNumberTo,
            DateTime SQAsAtDate,
            string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetCompLoadQuery_2_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear2_IsChecked", optCurrentYear2_IsChecked);
                _dBContext.AddParameters("optPreviousYear2_IsChecked", optPreviousYear2_IsChecked);
                _dBContext.AddParameters("optHistoryYear2_IsChecked", optHistoryYear2_IsChecked);
                // The four bounds are added in a different order from the signature, and each is
                // added under a name matching its argument.
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);
                // SQAsAtDate is sent as a DateTime with whatever time part the caller supplies.
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Mirror of SPRptBalSheetLoadQuery_1_2 for set 1, sending the same bounds, as-at date and
        /// year ID under identical names. Only the flag names and the procedure differ.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBalSheetCompLoadQuery_2_1(bool optCurrentYear1_IsChecked,
            bool optPreviousYear1_IsChecked,
            bool optHistoryYear1_IsChecked,
            int SQintoAccountLegendRev_GLNumberFrom,
            int SQintoAccountLegendRev_GLNumberTo,
            int SQintoAccountLegendExp_GLNumberFrom,
            int SQintoAccountLegendExp_GLNumberTo,
            DateTime SQAsAtDate,
            string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetCompLoadQuery_2_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear1_IsChecked", optCurrentYear1_IsChecked);
                _dBContext.AddParameters("optPreviousYear1_IsChecked", optPreviousYear1_IsChecked);
                _dBContext.AddParameters("optHistoryYear1_IsChecked", optHistoryYear1_IsChecked);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// Set 1 variant without account bounds. Only the three year flags, the as-at date and the
        /// year ID are sent to SPRptBalSheetCompLoadQuery_3_1.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBalSheetCompLoadQuery_3_1(bool optCurrentYear1_IsChecked,
           bool optPreviousYear1_IsChecked,
           bool optHistoryYear1_IsChecked,
           DateTime SQAsAtDate,
           string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetCompLoadQuery_3_1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear1_IsChecked", optCurrentYear1_IsChecked);
                _dBContext.AddParameters("optPreviousYear1_IsChecked", optPreviousYear1_IsChecked);
                _dBContext.AddParameters("optHistoryYear1_IsChecked", optHistoryYear1_IsChecked);
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Set 2 counterpart of SPRptBalSheetCompLoadQuery_3_1, with the same parameters apart from
        /// the flag names.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBalSheetCompLoadQuery_3_2(bool optCurrentYear2_IsChecked,
            bool optPreviousYear2_IsChecked,
            bool optHistoryYear2_IsChecked,
            DateTime SQAsAtDate,
            string SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetCompLoadQuery_3_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear2_IsChecked", optCurrentYear2_IsChecked);
                _dBContext.AddParameters("optPreviousYear2_IsChecked", optPreviousYear2_IsChecked);
                _dBContext.AddParameters("optHistoryYear2_IsChecked", optHistoryYear2_IsChecked);
                _dBContext.AddParameters("SQAsAtDate", SQAsAtDate);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up by currency code, sent as SQCurrCode. The rows are mapped to the load-query
        /// entity type rather than to a currency type.
        /// </summary>
        public IEnumerable<RptBalanceSheetLoadQueryEntity> SPRptBusinessLogicCurrency_5(string SQCurrCode)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicCurrency_5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCurrCode", SQCurrCode);
                return _dBContext.ExecWithStoreProcedure<RptBalanceSheetLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Only intSegmentId is read from the passed entity and sent, so its other properties have
        /// no effect. A null argument throws NullReferenceException at that read, and the catch
        /// passes it on.
        /// </summary>
        public IEnumerable<GLSegmentSetupEntity> prGLSegmentSetup_Search(GLSegmentSetupEntity gLSegmentSetup)
        {
            try
            {
                _dBContext.ProcedureName = "prGLSegmentSetup_Search_WPF";
                _dBContext.CreateParameters();                
                _dBContext.AddParameters("intSegmentId", gLSegmentSetup.intSegmentId);
                return _dBContext.ExecWithStoreProcedure<GLSegmentSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The fiscal year goes out as a string under SQintFiscalYr, and the rows map to
        /// RptBlanceSheetHistoryYearEntity.
        /// </summary>
        public IEnumerable<RptBlanceSheetHistoryYearEntity> SPRptBusinessLogicHistoryYear_4(string SQintFiscalYr)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogicHistoryYear_4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintFiscalYr", SQintFiscalYr);
                return _dBContext.ExecWithStoreProcedure<RptBlanceSheetHistoryYearEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }

}
