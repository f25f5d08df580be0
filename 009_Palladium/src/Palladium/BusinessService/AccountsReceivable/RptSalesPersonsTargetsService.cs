/*
 * Serves the sales-persons targets report: it reads the latest journal date from the current and
 * last-year journal tables through repositories, and runs GetRptSalesPersonsTargetsReportData for
 * a date range. Both constructors load company settings through a CommonService. The one taking a
 * connection string also swaps in a DbContext built on that string, so the queries in this class
 * then go to that database.
 */
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Linq.Expressions;
using System;
using Palladium.Model;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptSalesPersonsTargetsService : BaseService
    {
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;

        public RptSalesPersonsTargetsService() : base(false)
        {
            // The settings field is still null when passed in; it is the call's return value that
            // fills it.
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

        }
        string _connectionString = string.Empty;
        public RptSalesPersonsTargetsService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // A null or empty connection string keeps the context set up by the base constructor.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        public string GetMaxJournalDate()
        {
            try
            {
                // Counting first lets an empty table return null instead of calling Max over no
                // rows.
                if (_dBContext.Repository<tblJournal>().Table().Count() == 0)
                {
                    return null;

                }
                else
                {
                    var maxDate = _dBContext.Repository<tblJournal>().Table().Max(a => a.dteJournalDate);
                    // Callers get text, not a date; its layout is whatever the column value's
                    // ToString produces.
                    return maxDate.ToString();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public string GetMaxLYJournalDate()
        {
            try
            {
                // Same steps as GetMaxJournalDate, but against tblJournalLY.
                if (_dBContext.Repository<tblJournalLY>().Table().Count() == 0)
                {
                    return null;

                }
                else
                {
                    var maxDate = _dBContext.Repository<tblJournalLY>().Table().Max(a => a.dteJournalDate);
                    return maxDate.ToString();
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public IEnumerable<RptSalesTargetsEntity> GetRptSalesPersonsTargetsReportData(DateTime StartDate, DateTime FinishDate)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptSalesPersonsTargetsReportData";
                _dBContext.CreateParameters();
                // Dates are sent as text in yyyy-MM-dd form, so any time of day is dropped and the
                // procedure sees whole days only.
                _dBContext.AddParameters("StartDate", (StartDate.ToString("yyyy-MM-dd")) == null ? (object)DBNull.Value : StartDate.ToString("yyyy-MM-dd"));
                _dBContext.AddParameters("FinishDate", (FinishDate.ToString("yyyy-MM-dd")) == null ? (object)DBNull.Value : FinishDate.ToString("yyyy-MM-dd"));

                return _dBContext.ExecWithStoreProcedure<RptSalesTargetsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
