/*
 * Supplies an inventory report screen with its selectable item list and its report rows, each
 * fetched by one stored procedure on the _dBContext inherited from BaseService. LoadItems fills
 * the picker. GetRptInvSynReportData then receives the chosen items as a single itemList string,
 * together with the filter, status, as-at date and layout flags. The filter enum is sent as its
 * integer value. As in the other report services, only a non-empty connection string creates a new
 * DbContext.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;

namespace Palladium.BusinessService.Inventory
{
    public class RptInvSynService : BaseService
    {
        #region Local Variables
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;
        #endregion

        string _connectionString = string.Empty;

        #region Constructor
        public RptInvSynService() : base(false)
        {
            _commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        public RptInvSynService(string connectionString) : base(false)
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
        /// <summary>
        /// BP-tools mode and description sorting are read from the static SystemVariables, not from
        /// arguments, so the list follows whatever those hold when the call runs.
        /// </summary>
        public IEnumerable<RptInvSynEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // Convert.ToInt32 sends the enum's underlying number, so renumbering
                // FilterItemsEnum changes what the procedure receives.
                _dBContext.AddParameters("Filter", Convert.ToInt32(filter));
                _dBContext.AddParameters("IsBPToolMode", Common.Shared.SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", Common.Shared.SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptInvSynEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Unlike LoadItems, this method takes the sort flag as an argument and sends no user name
        /// or BP-tools flag.
        /// </summary>
        public IEnumerable<RptInvSynEntity> GetRptInvSynReportData(string itemList, FilterItemsEnum filter, bool IsActive, bool IsInActive, bool IsAll, DateTime StartDate, bool IsSummary, bool IsCurrent, bool IsDetail, bool PL_InvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "GeRptInvSynReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("FilterItem", Convert.ToInt32(filter));
                _dBContext.AddParameters("IsActive", IsActive);
                _dBContext.AddParameters("IsInActive", IsInActive);
                _dBContext.AddParameters("IsAll", IsAll);
                // Only the date part is sent, as year-month-day text, so any time of day on
                // StartDate is dropped.
                _dBContext.AddParameters("SQAsAtDate", (object)StartDate.ToString("yyyy-MM-dd") ?? DBNull.Value);
                _dBContext.AddParameters("IsSummary", IsSummary);
                _dBContext.AddParameters("IsCurrent", IsCurrent);
                _dBContext.AddParameters("IsDetail", IsDetail);
                _dBContext.AddParameters("PL_InvSortDescription", PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<RptInvSynEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
    }
}
