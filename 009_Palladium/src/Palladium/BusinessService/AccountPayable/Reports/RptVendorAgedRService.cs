/*
 * Feeds the vendor aged report. Through one stored procedure each, it loads terms, vendors for
 * selection, pay periods, drill-down rows and the main report. Every method uses the shared
 * context from BaseService in the same order: set the procedure name, create parameters, add them,
 * execute. The lookups return typed entity sequences, while the drill-down and the report return
 * DataTables. The drill-down and the report take the same foreign-amount, vendor-number, term,
 * as-at and paid-in values. Both also send transaction type 3, so identical inputs reach both
 * procedures.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptVendorAgedRService : BaseService
    {
        public RptVendorAgedRService() : base(false)
        {
        }

        #region LoadTermData
        /// <summary>
        /// Takes no arguments. The parameter list is still created before the call so the procedure
        /// runs with an empty set.
        /// </summary>
        public IEnumerable<TermEntity> LoadTermData()
        {
            try
            {
                _dBContext.ProcedureName = "LoadTermData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<TermEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region LoadVendorsData
        /// <summary>
        /// Vendor selection data. The three filter flags, the search switch and SQSearchBy are sent
        /// as given. The current user name and the BPTools mode from SystemVariables are added to
        /// them.
        /// </summary>
        public IEnumerable<VendorEntity> LoadVendorsData(bool IsFilterByVendorChecked, bool IsDeartmentTypeChecked, bool IsCategoryTypeChecked, bool IsSearch, string SQSearchBy)
        {
            try
            {
                // The procedure is named LoadVendorData, without the s in the method name.
                _dBContext.ProcedureName = "LoadVendorData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsFilterByVendorChecked", IsFilterByVendorChecked);
                _dBContext.AddParameters("IsDeartmentTypeChecked", IsDeartmentTypeChecked);
                _dBContext.AddParameters("IsCategoryTypeChecked", IsCategoryTypeChecked);
                _dBContext.AddParameters("IsSearch", IsSearch);
                _dBContext.AddParameters("SQSearchBy", SQSearchBy);
                _dBContext.AddParameters("SQUserName", SystemVariables.UserName);
                // The mode flag is sent here as BPToolMode, whereas the pay approval and vendor
                // list services use BPToolsMode and blnBPToolsMode.
                _dBContext.AddParameters("BPToolMode", SystemVariables.IsBPToolsMode);
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetPayPeriodsData
        /// <summary>
        /// Pay periods come back as an untyped DataTable, so reading the columns is left to the
        /// caller.
        /// </summary>
        public DataTable GetPayPeriodsData()
        {
            try
            {
                _dBContext.ProcedureName = "GetPayPeriodsData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName,_dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetDrillDownData
        /// <summary>
        /// Drill-down rows for the aged report. vendorList goes in as SQVendor here but as ItemList
        /// in the report method. dteIncludePaidIn is sent as SQPaidIn.
        /// </summary>
        public DataTable GetDrillDownData(bool IsCheckedDisplayForeignAmounts, string vendorList, string SelectedTerm, bool IsVendorNumberChecked, DateTime AsAtDate, DateTime dteIncludePaidIn)
        {
            try
            {
                _dBContext.ProcedureName = "GetDrillDownData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedDisplayForeignAmounts", IsCheckedDisplayForeignAmounts);
                _dBContext.AddParameters("SQVendor", vendorList);
                _dBContext.AddParameters("SQstrTerm", SelectedTerm);
                _dBContext.AddParameters("IsVendorNumberChecked", IsVendorNumberChecked);
                _dBContext.AddParameters("SQAsAt", AsAtDate);
                _dBContext.AddParameters("SQPaidIn", dteIncludePaidIn);
                // The transaction type is fixed at 3, the same constant the report method sends.
                _dBContext.AddParameters("SQintTransType", 3);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptVendorAgedRReportData
        /// <summary>
        /// Builds the full aged report from twelve caller values. The user name and BPTools mode
        /// from SystemVariables and the fixed transaction type are added to them, for fifteen
        /// parameters in all.
        /// </summary>
        public DataTable GetRptVendorAgedRReportData(bool IsCheckedDisplayForeignAmounts, bool IsSummaryChecked, bool IsFilterByVendorChecked, bool IsCategoryTypeChecked, bool IsDeartmentTypeChecked, bool IsCheckedGroupByTerms, bool IsAll, bool IsVendorNumberChecked, string vendorList, string SelectedTerm, DateTime AsAtDate, DateTime dteIncludePaidIn)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptVendorAgedRReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedDisplayForeignAmounts", IsCheckedDisplayForeignAmounts);
                _dBContext.AddParameters("IsSummaryChecked", IsSummaryChecked);
                _dBContext.AddParameters("IsFilterByVendorChecked", IsFilterByVendorChecked);
                _dBContext.AddParameters("IsCategoryTypeChecked", IsCategoryTypeChecked);
                _dBContext.AddParameters("IsDeartmentTypeChecked", IsDeartmentTypeChecked);
                _dBContext.AddParameters("IsCheckedGroupByTerms", IsCheckedGroupByTerms);
                _dBContext.AddParameters("IsAll", IsAll);
                // These two session values are read at call time, so the report reflects the
                // current user and mode rather than anything the caller passes.
                _dBContext.AddParameters("BPToolMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("SQUserName", SystemVariables.UserName);
                _dBContext.AddParameters("SQstrTerm", SelectedTerm);
                _dBContext.AddParameters("ItemList", vendorList);
                _dBContext.AddParameters("IsVendorNumberChecked", IsVendorNumberChecked);
                _dBContext.AddParameters("SQAsAt", AsAtDate);
                _dBContext.AddParameters("SQPaidIn", dteIncludePaidIn);
                // Kept equal to the value in GetDrillDownData, so both procedures receive the same
                // transaction type.
                _dBContext.AddParameters("SQintTransType", 3);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
