/*
 * Backs the customer sales targets report. Two methods read the latest journal date from the
 * current-year and last-year journal tables through the repository on _dBContext, and one runs the
 * report procedure for a date range. The constructors match the other report services: settings
 * are loaded through CommonService, and a non-empty connection string swaps in its own context.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using Entities = Palladium.Entities.AccountsReceivable;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCustSalesTargetsService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;
        
     
        /// <summary>
        /// Keeps the inherited _dBContext and loads company settings through a CommonService built
        /// with an empty connection string.
        /// </summary>
        public RptCustSalesTargetsService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// The same connection string feeds both CommonService and the replacement context, so
        /// settings and data come from one database.
        /// </summary>
        public RptCustSalesTargetsService(string connectionString)
          : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

            // A null or empty string keeps the context created by BaseService.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }
        #region "Public Methods"
        /// <summary>
        /// Returns the latest dteJournalDate in tblJournal as a string, or null when the table has
        /// no rows.
        /// </summary>
        public string GetMaxJournalDate()
        {
            try
            {
                // The empty check runs first, so Max is never asked to work over an empty table;
                // callers have to handle the null result.
                if (_dBContext.Repository<tblJournal>().Table().Count() == 0) return null;
                var MaxJnlDate = _dBContext.Repository<tblJournal>().Table().Max(a => a.dteJournalDate);

                // The date is turned into text with the default ToString, so its format follows
                // the current culture.
                return MaxJnlDate.ToString();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Same as GetMaxJournalDate but reads the last-year table tblJournalLY; null when it is
        /// empty.
        /// </summary>
        public string GetMaxLYJournalDate()
        {
            try
            {
                if (_dBContext.Repository<tblJournalLY>().Table().Count() == 0) return null;
                var MaxJnlDate = _dBContext.Repository<tblJournalLY>().Table().Max(a => a.dteJournalDate);                

                return MaxJnlDate.ToString();
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Runs the targets report for the date range, sending dates as formatted text along with
        /// the BP tools flag and the user name.
        /// </summary>
        public IEnumerable<RptCustSalesTargetsEntity> GetCustomerSalesTargetReportData(DateTime startdate, DateTime enddate, bool blnBPflag, string username)
        {
            try
            {
                _dBContext.ProcedureName = "RptARGetCustomerSalesTargetReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("SQStart", startdate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQEnd", enddate.ToString("yyyy-MM-dd HH:mm:ss") ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", (object)blnBPflag ?? DBNull.Value);
                // A null user name is sent as SQL NULL.
                _dBContext.AddParameters("SQUserName", username ?? (object)DBNull.Value);

                return _dBContext.ExecWithStoreProcedure<RptCustSalesTargetsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
