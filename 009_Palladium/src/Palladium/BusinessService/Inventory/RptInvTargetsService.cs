/*
 * Provides an inventory targets report with the latest journal dates from the current and
 * last-year journal tables, and with report rows from a stored procedure. The two date lookups
 * query tblJournal and tblJournalLY through repositories on the inherited _dBContext. Each returns
 * the date as text, or null when the table is empty. The report method sends a start and finish
 * date, the BP-tools flag and a user name.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvTargetsService : BaseService
    {
        #region Local Variables
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;
        #endregion

        string _connectionString = string.Empty;

        #region Constructor
        public RptInvTargetsService() : base(false)
        {
            _commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvTargetsService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(_mSysVariablesEntity);

            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        #endregion

        #region Functions

        public string GetMaxJournalDate()
        {
            try
            {
                //Gets the Maximum Journal's Date from tblJournal: If there is no data in tblJournal returns NULL
                if (_dBContext.Repository<tblJournal>().Table().Count() == 0)
                    return null;

                // The emptiness check above must stay first: Max over an empty sequence of
                // non-nullable DateTime throws instead of returning a value.
                DateTime maxDate = _dBContext.Repository<tblJournal>().Table().Max(a => a.dteJournalDate);

                // ToString without a format uses the current culture's date and time pattern, so
                // any caller that parses this text depends on that culture.
                return maxDate.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string GetMaxLYJournalDate()
        {
            try
            {
                //Gets the Maximum Journal's Date from tblJournalLY: If there is no data in tblJournalLY returns NULL
                if (_dBContext.Repository<tblJournalLY>().Table().Count() == 0)
                    return null;

                // Same check-then-Max steps as GetMaxJournalDate, run against last year's table.
                DateTime maxDate = _dBContext.Repository<tblJournalLY>().Table().Max(a => a.dteJournalDate);

                return maxDate.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }

        public IEnumerable<RptSalesTargetsEntity> GetRptInvTargetsReportData(DateTime StartDate, DateTime FinishDate, bool blnBPflag, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptInvTargetsReportData";
                _dBContext.CreateParameters();
                // Both dates are cut to year-month-day text, so the time of day on either argument
                // is not sent.
                _dBContext.AddParameters("StartDate", (object)StartDate.ToString("yyyy-MM-dd") ?? DBNull.Value);
                _dBContext.AddParameters("FinishDate", (object)FinishDate.ToString("yyyy-MM-dd") ?? DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);

                return _dBContext.ExecWithStoreProcedure<RptSalesTargetsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
    }
}
