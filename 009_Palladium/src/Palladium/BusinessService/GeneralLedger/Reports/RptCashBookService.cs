/*
 * Serves the cash-book report through two stored procedures on the inherited _dBContext, each
 * following the set-name, CreateParameters, AddParameters, execute sequence.
 * SPRptCashBookRefreshForm_1 sends the year choice, access and inactive flags, a user name, a
 * search-by text and a Guid year id. It returns rows typed as RptIncomeStatementMiniRefreshEntity,
 * a type it shares by name with the income-statement report. SPRptCashBookLoadQuery_Final sends an
 * account and description, the bank-currency and year flags, a start and end date, the year id and
 * a decimal. It returns RptCashBookLoadQueryEntity rows.
 */
using Palladium.Entities.GeneralLedger;
using Palladium.Entities;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.GeneralLedger.Reports
{
    public class RptCashBookService : BaseService
    {
       
        /// <summary>
        /// Every argument is sent unconditionally, including SQstrUserName and SQSearchBy when they
        /// are null. The year id is a Guid here, unlike the string year id several balance-sheet
        /// methods take.
        /// </summary>
        public IEnumerable<RptIncomeStatementMiniRefreshEntity> SPRptCashBookRefreshForm_1(bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, bool oAcctSec_GLAccountAccess, bool chkInactive_IsChecked, string SQstrUserName, string SQSearchBy, Guid SQuidYearID)
        {
            try
            {
                // Runs the _WPF procedure, whose name differs from this method's name.
                _dBContext.ProcedureName = "SPRptCashBookRefreshForm_1_WPF";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                _dBContext.AddParameters("oAcctSec_GLAccountAccess", oAcctSec_GLAccountAccess);
                _dBContext.AddParameters("chkInactive_IsChecked", chkInactive_IsChecked);
                _dBContext.AddParameters("SQstrUserName", SQstrUserName);
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                return _dBContext.ExecWithStoreProcedure<RptIncomeStatementMiniRefreshEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// All ten arguments are sent, and none is checked here.
        /// </summary>
        public IEnumerable<RptCashBookLoadQueryEntity> SPRptCashBookLoadQuery_Final(string SQintAcc, string SQstrDesc, bool optBankCurrency_IsChecked, bool optCurrentYear_IsChecked, bool optPreviousYear_IsChecked, bool optHistoryYear_IsChecked, DateTime SQStart, DateTime SQEnd, Guid SQuidYearID, decimal SQDecEntries)
        {
            try
            {
                _dBContext.ProcedureName = "SPRptCashBookLoadQuery_Final";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQintAcc", SQintAcc);
                _dBContext.AddParameters("SQstrDesc", SQstrDesc);
                _dBContext.AddParameters("optBankCurrency_IsChecked", optBankCurrency_IsChecked);
                _dBContext.AddParameters("optCurrentYear_IsChecked", optCurrentYear_IsChecked);
                _dBContext.AddParameters("optPreviousYear_IsChecked", optPreviousYear_IsChecked);
                _dBContext.AddParameters("optHistoryYear_IsChecked", optHistoryYear_IsChecked);
                // SQStart and SQEnd bound the date range as given; nothing here orders them or
                // checks that SQStart precedes SQEnd.
                _dBContext.AddParameters("SQStart", SQStart);
                _dBContext.AddParameters("SQEnd", SQEnd);
                _dBContext.AddParameters("SQuidYearID", SQuidYearID);
                _dBContext.AddParameters("SQDecEntries", SQDecEntries);
                return _dBContext.ExecWithStoreProcedure<RptCashBookLoadQueryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public RptCashBookService() : base(false)
        {
        }
    }
}
