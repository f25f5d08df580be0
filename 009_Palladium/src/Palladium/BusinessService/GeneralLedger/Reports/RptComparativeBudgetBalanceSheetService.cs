/*
 * Wraps a set of stored-procedure calls that load rows for a comparative budget balance sheet
 * report, each returning a sequence of RptComparativeBudgetBalanceSheetEntity. Every method works
 * the same way on the inherited _dBContext: set ProcedureName, call CreateParameters, add named
 * values, then run ExecWithStoreProcedure with the built command and the parameter array. Because
 * the procedure name and parameters live on that shared context, each call must finish this
 * sequence before another method starts reconfiguring it. The methods differ only in which
 * procedure they name and which filters they send: year-option flags, a start/finish date window,
 * revenue and expense GL number ranges, and a Guid passed as SQuidYearID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.GeneralLedger;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    /// <summary>
    /// _dBContext is not declared here, so it comes from BaseService and is the one context every
    /// method below reconfigures.
    /// </summary>
    public class RptComparativeBudgetBalanceSheetService : BaseService
    {
        /// <summary>
        /// Only forwards false to the BaseService constructor; no state of its own is set up.
        /// </summary>
        public RptComparativeBudgetBalanceSheetService() : base(false)
        {
        }

        /// <summary>
        /// Runs SPRptBusinessLogic_Loaded_1_WPF with an empty parameter list, since nothing is
        /// added between CreateParameters and the execute call.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBusinessLogicLoaded()
        {
            try
            {
                // The name is stored on the shared context rather than passed to the execute call,
                // so it must be set before GetExecuteSqlCommand builds the command.
                _dBContext.ProcedureName = "SPRptBusinessLogic_Loaded_1_WPF";

                // Every method calls this before any AddParameters, so the array sent below holds
                // only the values added in this call.
                _dBContext.CreateParameters();

                // The command text and parameter array are both read from the context at this
                // point, so they reflect exactly the name and values set just above.
                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // Failures are not handled here; the caught exception is thrown on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Same shape as SPRptBusinessLogicLoaded but names the _2_WPF procedure, again with no
        /// parameters.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBusinessLogicLoaded2()
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBusinessLogic_Loaded_2_WPF";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Sends the two year-option flags unchanged; which rows they select is decided inside
        /// SPRptBudgetBalanceSheetLoadQuery_1.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBudgetBalanceSheetLoadQuery(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBudgetBalanceSheetLoadQuery_1";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Extends the flag set with optHistoryYear_IsChecked and adds the Guid, so a caller
        /// choosing the history option can pass a specific year identifier.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBalSheetLoadQuery_1_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBalSheetLoadQuery_1_1";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Passes a date window plus two GL number ranges, one for revenue (Rev) and one for
        /// expense (Exp); each range is a From/To pair of ints sent as given, with no check here
        /// that From is not above To.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBudgetBalanceSheetLoadQuery_2_2(DateTime SQStartDate, DateTime SQFinishDate, int SQintoAccountLegendRev_GLNumberFrom, int SQintoAccountLegendRev_GLNumberTo, int SQintoAccountLegendExp_GLNumberFrom, int SQintoAccountLegendExp_GLNumberTo)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBudgetBalanceSheetLoadQuery_2_2";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);
                // Values are added in a different order from the method signature, for example the
                // expense From comes before the revenue To, so when editing keep each value paired
                // with its own parameter name.
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Identical to SPRptBudgetBalanceSheetLoadQuery_2_2 except that SQuidYearID is appended as
        /// a seventh parameter and the _2_3 procedure is named.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBudgetBalanceSheetLoadQuery_2_3(DateTime SQStartDate, DateTime SQFinishDate, int SQintoAccountLegendRev_GLNumberFrom, int SQintoAccountLegendRev_GLNumberTo, int SQintoAccountLegendExp_GLNumberFrom, int SQintoAccountLegendExp_GLNumberTo, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptBudgetBalanceSheetLoadQuery_2_3";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);
                // Added last, after the six range and date values, which keep the same names and
                // order as in the _2_2 method.
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same six values as SPRptBudgetBalanceSheetLoadQuery_2_2, but the procedure it
        /// names carries a _WPF suffix that the method name lacks.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptBudgetBalanceSheetLoadQuery_2(DateTime SQStartDate, DateTime SQFinishDate, int SQintoAccountLegendRev_GLNumberFrom, int SQintoAccountLegendRev_GLNumberTo, int SQintoAccountLegendExp_GLNumberFrom, int SQintoAccountLegendExp_GLNumberTo)
        {
            try
            {
                // The procedure string is not derived from the method name; changing one does not
                // change the other.
                _dBContext.ProcedureName = "SPRptBudgetBalanceSheetLoadQuery_2_WPF";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberFrom", SQintoAccountLegendExp_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberTo", SQintoAccountLegendRev_GLNumberTo);
                _dBContext.AddParameters("SQintoAccountLegendRev_GLNumberFrom", SQintoAccountLegendRev_GLNumberFrom);
                _dBContext.AddParameters("SQintoAccountLegendExp_GLNumberTo", SQintoAccountLegendExp_GLNumberTo);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends only the start and finish dates; the procedure name adds _WPF to the method name.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptFilterOptYearBusinessLogic_1(DateTime SQStartDate, DateTime SQFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogic_1_WPF";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same two date parameters as _1, but this procedure name has no _WPF suffix, so the two
        /// methods reach different procedures even though callers pass identical values.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptFilterOptYearBusinessLogic_2(DateTime SQStartDate, DateTime SQFinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogic_2";

                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);

                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds SQuidYearID after the two dates; with a date window of, say, 1 Jan to 31 Dec, three
        /// parameters are sent in the order start, finish, year Guid.
        /// </summary>
        public IEnumerable<RptComparativeBudgetBalanceSheetEntity> SPRptFilterOptYearBusinessLogic_3(DateTime SQStartDate, DateTime SQFinishDate, Guid SQuidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFilterOptYearBusinessLogic_3";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQStartDate", SQStartDate);
                _dBContext.AddParameters("SQFinishDate", SQFinishDate);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);

                // As in every method here, the result comes straight from ExecWithStoreProcedure
                // with no filtering or mapping in this class.
                return _dBContext.ExecWithStoreProcedure<RptComparativeBudgetBalanceSheetEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
