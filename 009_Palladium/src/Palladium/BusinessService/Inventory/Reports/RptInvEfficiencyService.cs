/*
 * Loads data for an inventory efficiency report through two stored procedures on the shared
 * _dBContext. GetRptInvEfficiencyItemData returns candidate items as InventoryEntity objects for
 * the user to choose from. The caller passes the chosen entities back to
 * GetRptInvEfficiencytReportData, which joins their part numbers into one comma-separated
 * parameter and sends it with the grouping flags and the date range. Both methods follow the same
 * order: set ProcedureName, call CreateParameters to start a fresh list, add parameters, then
 * execute. Because both rewrite the same context, calls on one instance should not overlap.
 */
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptInvEfficiencyService : BaseService
    {
        /// <summary>
        /// Company settings from CommonService. The field is still null when it is passed to
        /// GetCompanySetttings and is then replaced by the returned value.
        /// </summary>
        private Entities.MSysVariablesEntity _mSysVariablesEntity;
        private CommonService _commonService;
        private string _connectionString = string.Empty;

        /// <summary>
        /// Builds CommonService with an empty connection string and creates no DbContext here, so
        /// _dBContext keeps whatever value the base constructor gave it.
        /// </summary>
        public RptInvEfficiencyService()
            : base(false)
        {
            _commonService = new CommonService("", false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);
        }

        public RptInvEfficiencyService(string connectionString)
            : base(false)
        {
            this._connectionString = connectionString;
            this._commonService = new CommonService(this._connectionString, false);
            this._mSysVariablesEntity = this._commonService.GetCompanySetttings(this._mSysVariablesEntity);

            // A null or empty connection string skips creating the context.
            if (!string.IsNullOrEmpty(this._connectionString))
            {
                _dBContext = new Palladium.Model.DBContext.DbContext(this._connectionString);
            }
        }

        public IEnumerable<Entities.InventoryEntity> GetRptInvEfficiencyItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems,
            bool isChkInactiveItems, string searchText, bool blnBPflag, string userName, bool PLInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptInvEfficiencyGetItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsChkInactive", isChkInactiveItems);
                // A null search text is sent as DBNull, so the procedure receives SQL NULL.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);

                // ToList reads every row before returning, so a database error is raised inside
                // this try rather than later when the caller enumerates.
                return _dBContext.ExecWithStoreProcedure<Entities.InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetRptInvEfficiencytReportData(ObservableCollection<Entities.InventoryEntity> SelectedInventoryEntities,
            bool isOptAcctSets, bool isOptAssets, bool isOptCategory, bool isOptItems, bool isOptActiveItems, bool isOptInactiveItems,
            bool isOptAllItems, bool isOptSortValue,  DateTime startDate, DateTime finishDate)
        {
            try
            {
                // Takes each selected entity's PartNumber in selection order. For A1 and B2 the
                // parameter becomes "A1,B2". An empty selection gives an empty string, and a null
                // PartNumber leaves an empty slot, as in "A1,". A null collection throws at Count
                // before anything is sent.
                List<string> partNumbers = new List<string>();
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    partNumbers.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }

                _dBContext.ProcedureName = "RptInvEfficiencyGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("SQAcctSet", string.Join(",", partNumbers) ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                _dBContext.AddParameters("IsOptInactiveItems", isOptInactiveItems);
                _dBContext.AddParameters("IsOptAllItems", isOptAllItems);
                _dBContext.AddParameters("IsOptSortValue", isOptSortValue);
                // Dates are sent as year-month-day hour:minute:second text on a 24-hour clock, not
                // as DateTime parameters.
                _dBContext.AddParameters("SQStart", startDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("SQFinish", finishDate.ToString("yyyy-MM-dd HH:mm:ss"));

                // Runs the procedure named above with the collected parameters and returns its
                // rows as a DataTable.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
