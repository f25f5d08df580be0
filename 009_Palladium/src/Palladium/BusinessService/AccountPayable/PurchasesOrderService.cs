/*
 * Supplies data for building purchase orders. Lists of active categories, vendors and pricelists
 * come from LINQ queries. Locations, order details and approval groups come from stored procedures
 * on the shared _dBContext. GetPurchaseOrderDetails does most of the work: it turns the session
 * date into three date ranges and the "all" choices into flags before calling its procedure. The
 * constructors load company settings through CommonService, and only a non-empty connection string
 * replaces _dBContext.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable
{
    public class PurchasesOrderService : BaseService
    {
        private MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        public PurchasesOrderService() : base(false) {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        public PurchasesOrderService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // Skipped for a null or empty string, so the base _dBContext stays in use.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(_connectionString);
            }
        }

        /// <summary>
        /// Returns only categories whose bitInactive is false, as plain names.
        /// </summary>
        public List<string> GetAllCategories()
        {
            try
            {
                return _dBContext.Repository<Palladium.Model.tblInvCat>().Table().Where(a => a.bitInactive == false).
                    Select(c => c.strCategory).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// No filter or Distinct is applied, so every strVendName row comes back as stored.
        /// </summary>
        public List<string> GetAllVendors()
        {
            try
            {
                return _dBContext.Repository<Palladium.Model.tblInvVend>().Table().
                    Select(c => c.strVendName).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public List<string> GetAllPricelists()
        {
            try
            {
                return _dBContext.Repository<Palladium.Model.tblPricelist>().Table().
                    Select(c => c.strPricelist).ToList();
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public DataTable GetAllLocations(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQUserName", username);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetPurchaseOrderDetails(string Pricelist, string Location, string Vendor, string Category)
        {
            try
            {
                bool IsVendorSelected = false;
                bool IsCategorySelected = false;

                // A null vendor or the text "<<ALL Vendors>>" leaves IsVendorSelected false. The
                // sentinel text is still sent as SQVendName, so only the flag shows that no vendor
                // was chosen. Categories follow the same rule with "<<ALL Categories>>".
                if (Vendor != null && Vendor != "<<ALL Vendors>>")
                {
                    IsVendorSelected = true;
                }

                if (Category != null && Category != "<<ALL Categories>>")
                {
                    IsCategorySelected = true;
                }

                // Sets the first and last day of the session month, both at midnight. For a
                // session date of 15 March, day is 1 March and d1 is 31 March.
                DateTime day = new DateTime(mSysVariables.dteSessionDate.Year, mSysVariables.dteSessionDate.Month, 1);

                DateTime d1 = new DateTime(mSysVariables.dteSessionDate.Year, mSysVariables.dteSessionDate.Month,
                   DateTime.DaysInMonth(mSysVariables.dteSessionDate.Year, mSysVariables.dteSessionDate.Month));

                DateTime SessionDate = new DateTime(mSysVariables.dteSessionDate.Year, mSysVariables.dteSessionDate.Month, 1);
                // Stepping back from the first of the month keeps AddMonths on a valid day. In
                // January it rolls to December of the previous year, and d20 then takes that
                // month's length, for example 28 or 29 for February.
                DateTime date = SessionDate.AddMonths(-1);

                DateTime d10 = new DateTime(date.Year, date.Month, 1);
                DateTime d20 = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));


                // The third range runs from 365 days before the session date up to the session
                // date itself, not to month boundaries.
                DateTime d30 = mSysVariables.dteSessionDate.AddDays(-365);

                _dBContext.ProcedureName = "GetPurchaseOrderDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLocation", Location);
                _dBContext.AddParameters("SQStart1", day);
                _dBContext.AddParameters("SQEnd1", d1);
                _dBContext.AddParameters("SQStart2", d10);
                _dBContext.AddParameters("SQEnd2", d20);
                _dBContext.AddParameters("SQStart3", d30);
                _dBContext.AddParameters("SQEnd3", mSysVariables.dteSessionDate);
                // The transaction type is fixed to Sales for every call.
                _dBContext.AddParameters("SQstrTransactionType", "Sales");
                _dBContext.AddParameters("SQPricelist", Pricelist);
                // Null becomes DBNull.Value, so the parameter is still added and carries a
                // database null.
                _dBContext.AddParameters("SQVendName", Vendor ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQCategory", Category ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsVendorSelected", IsVendorSelected);
                _dBContext.AddParameters("IsCategorySelected", IsCategorySelected);
                // Read from the static SystemVariables at call time, not from the settings loaded
                // in the constructor.
                _dBContext.AddParameters("IsInvSortDescription", Palladium.Common.Shared.SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends the document total as DocumenTotal and calls Save on the context after the
        /// procedure returns. If Save fails, no result is returned and the exception is rethrown.
        /// </summary>
        public IEnumerable<ApprovalsGroupEntity> GetApprovalPurchases(decimal documenTotal)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalPurchases";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumenTotal", documenTotal);
                var result = _dBContext.ExecWithStoreProcedure<ApprovalsGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }
    }
}
