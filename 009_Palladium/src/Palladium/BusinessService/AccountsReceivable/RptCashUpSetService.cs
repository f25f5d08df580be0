/*
 * Supplies the cash-up report: LoadItems reads the cash-up setup entries, and GetCashUpReportData
 * fetches report rows for a date range and an item list. Both run stored procedures through the
 * _dBContext inherited from BaseService.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using CommonEntity = Palladium.Entities.CommonEntity;


namespace Palladium.BusinessService.AccountsReceivable
{
    public class RptCashUpSetService : BaseService
    {
        public RptCashUpSetService()
            : base(false)
        {
        }

        #region Public Methods
        /// <summary>
        /// Reads the cash-up setup entries, which callers can use to build the item list for the
        /// report.
        /// </summary>
        public IEnumerable<CommonEntity.CashUpSetUpEntity> LoadItems()
        {
            try
            {
                // No CreateParameters or AddParameters here: the setup procedure runs with only
                // its name set and no parameter array passed.
                _dBContext.ProcedureName = "rptARGetCashUpSetUp";
                return _dBContext.ExecWithStoreProcedure<CommonEntity.CashUpSetUpEntity>(_dBContext.GetExecuteSqlCommand());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// ItemList is sent as a single string exactly as the caller built it; the date pair and
        /// the actual-entry-date flag go through unchanged.
        /// </summary>
        public IEnumerable<CashUpListEntity> GetCashUpReportData(DateTime startDate, DateTime finishDate, bool isCheckedActualEntryDate, string ItemList)
        {
            try
            {
                _dBContext.ProcedureName = "rptAPGetCashUpReportData";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsCheckedActualEntryDate", isCheckedActualEntryDate);
                _dBContext.AddParameters("ItemList", ItemList);


                return _dBContext.ExecWithStoreProcedure<CashUpListEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion
    }
}
