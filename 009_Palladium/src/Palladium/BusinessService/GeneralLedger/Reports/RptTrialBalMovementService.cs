/*
 * Runs trial balance report procedures and returns each result as a DataTable. Each method sets
 * ProcedureName on the inherited _dBContext, calls CreateParameters and adds its inputs. It then
 * passes that same ProcedureName and Parameters to ExecWithStoreProcedureDataTable, so the name
 * must be assigned before the call. The year choice is sent as three separate booleans, and the
 * procedure receives them exactly as the caller set them. Nothing here calls Save or opens a
 * transaction.
 */
using System;
using System.Data;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptTrialBalMovementService : BaseService
    {
        public RptTrialBalMovementService() : base(false)
        {
        }

        /// <summary>
        /// Takes the same four inputs as ucRptTrialBalLoadQuery_1 below but calls the movement
        /// procedure. ucRptTrialBalMovementLoadQuery_2 sends these same flags and year plus a
        /// From/To date range.
        /// </summary>
        public DataTable ucRptTrialBalMovementLoadQuery_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptTrialBalMovementLoadQuery_1";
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
        /// Calls the same procedure with the same parameter names as ucRptTrialBalLoadQuery_1 in
        /// RptTrialBalSetupService, so a change to one call's parameters needs the matching change
        /// in the other.
        /// </summary>
        public DataTable ucRptTrialBalLoadQuery_1(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptTrialBalLoadQuery_1";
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

        public DataTable ucRptFPTrialBalLoadQuery_2(DateTime dtpAsAt, string strGLNumber, string strREName, bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, long lngJourId = 0)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptFPTrialBalLoadQuery_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAsAtDate", dtpAsAt);
                _dBContext.AddParameters("strGLNumber", strGLNumber);
                _dBContext.AddParameters("strREName", strREName);

                // SQlngJourId is sent only when lngJourId is above zero. For example, lngJourId =
                // 42 sends six parameters. The default 0, or any negative value, sends five and
                // leaves this parameter out of the call.
                if (lngJourId > 0) { _dBContext.AddParameters("SQlngJourId", lngJourId); }

                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable ucRptTrialBalMovementLoadQuery_2(bool optCurrentYear, bool optPreviousYear, bool optHistoryYear, Guid uidYearID, DateTime From, DateTime To)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptTrialBalMovementLoadQuery_2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear);
                // From and To are sent without checks, so a range where From falls after To
                // reaches the procedure as given.
                _dBContext.AddParameters("SQFromDate", From);
                _dBContext.AddParameters("SQToDate", To);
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
