/*
 * Backs the inventory purchase budget report with a vendor selection list, two single-value
 * lookups and the report rows for a date range and vendor list. Each method runs one stored
 * procedure on the context inherited from BaseService, setting the name, building the parameters
 * and executing, in that order. The two lookups return one string each from GetdteMaxJourDate and
 * GetdteMaxJourDateLY.
 */
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptInvPurchaseBudgetService : BaseService
    {
        /// <summary>
        /// LoadVendors load
        /// </summary>
        /// <returns>IEnumerable of LoadVendors to return</returns>
        public IEnumerable<VendorEntity> LoadVendors(Boolean isCheckedSearch, String searchText, Boolean isInactive, string userName)
        {
            try
            {
                // Runs LoadVendorsNew with the search flag, the search text and the inactive flag.
                this._dBContext.ProcedureName = "LoadVendorsNew";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);

                return this._dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetdteMaxJourDate()
        {
            try
            {
                _dBContext.ProcedureName = "GetdteMaxJourDate";
                // No parameters are added after CreateParameters, so the procedure runs with
                // whatever the fresh collection holds.
                _dBContext.CreateParameters();

                // Only the first row is kept, and FirstOrDefault gives null when the procedure
                // returns no rows, so callers must handle a null date string.
                return this._dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetdteMaxJourDateLY()
        {
            try
            {
                _dBContext.ProcedureName = "GetdteMaxJourDateLY";
                _dBContext.CreateParameters();

                // As with GetdteMaxJourDate, null comes back when the procedure returns no row.
                return this._dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetRptInvPurchaseBudgetReportData load
        /// </summary>
        /// <returns>IEnumerable of GetRptInvPurchaseBudgetReportData to return</returns>
        public IEnumerable<RptInvPurchaseBudgetReportEntity> GetRptInvPurchaseBudgetReportData(DateTime StartDate, DateTime FinishDate, String vendorList)
        {
            try
            {
                this._dBContext.ProcedureName = "GetRptInvPurchaseBudgetReportData";
                _dBContext.CreateParameters();
                // The DateTime range goes out as SQStart and SQEnd, and the vendor list string as
                // SQVendName; the procedure decides how that list is parsed.
                _dBContext.AddParameters("SQStart", StartDate);
                _dBContext.AddParameters("SQEnd", FinishDate);
                _dBContext.AddParameters("SQVendName", vendorList);

                return this._dBContext.ExecWithStoreProcedure<RptInvPurchaseBudgetReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
