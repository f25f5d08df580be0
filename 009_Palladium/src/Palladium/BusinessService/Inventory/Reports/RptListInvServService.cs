/*
 * Supplies the data for the inventory and services list report. GetItemData returns the items a
 * user can pick from, filtered by the option flags and search text. GetRptListInvSerReportData
 * takes the selected items back as a comma-separated part-number list and returns the report
 * table. Both methods use _dBContext, which the connection-string constructor replaces when given
 * a non-empty string. Both constructors also load company settings through CommonService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Palladium.BusinessService.HelperService;

namespace Palladium.BusinessService.Inventory.Reports
{
    public class RptListInvServService : BaseService
    {
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;
        /// <summary>
        /// Uses the base context and an empty connection string for CommonService.
        /// _mSysVariablesEntity is still null when passed to GetCompanySetttings, and the returned
        /// settings are then stored in it.
        /// </summary>
        public RptListInvServService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        string _connectionString = string.Empty;
        /// <summary>
        /// Field initializers run first, so _connectionString is empty until it is set here. A null
        /// or empty argument keeps the _dBContext from BaseService; otherwise a new DbContext on
        /// that string replaces it.
        /// </summary>
        public RptListInvServService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString,false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings( _mSysVariablesEntity);
            if (!String.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }

        public IEnumerable<InventoryEntity> GetItemData(bool isOptAcctSets, bool isOptAssets, bool isOptCategory,
           bool isOptItems, bool isOptServices, bool isOptAll, bool isChkInactiveItems,
           string searchText, bool blnBPflag, string userName, bool PLInvSortDescription)
        {
            try
            {
                _dBContext.ProcedureName = "RptListInvSerGetItemData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptServices", isOptServices);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactiveItems", isChkInactiveItems);
                // A null search becomes DBNull.Value, because a SqlParameter whose Value is null
                // is treated as not supplied rather than as SQL NULL.
                _dBContext.AddParameters("SearchText", searchText == null ? (object)DBNull.Value : searchText);
                _dBContext.AddParameters("blnBPToolsMode", blnBPflag);
                _dBContext.AddParameters("SQUserName", userName);
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);

                // ToList runs the procedure here, inside the try, rather than when the caller
                // enumerates.
                IEnumerable<InventoryEntity> dataGridNavigationEntity = _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return dataGridNavigationEntity;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetRptListInvSerReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities,
           bool isOptAcctSets, bool isOptAssets, bool isOptCategory,
           bool isOptItems, bool isOptServices, bool isOptAll,
           bool isOptActiveItems, bool PLInvSortDescription)
        {            
            try
            {
                List<string> partList = new List<string>();
                // Collects the PartNumber of each selected entity in order. A null collection
                // throws at Count, and an empty one yields an empty joined string.
                for (int i = 0; i < SelectedInventoryEntities.Count; i++)
                {
                    partList.Add(SelectedInventoryEntities.ElementAt(i).PartNumber);
                }
                _dBContext.ProcedureName = "RptListInvSerGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptAcctSets", isOptAcctSets);
                _dBContext.AddParameters("IsOptAssets", isOptAssets);
                _dBContext.AddParameters("IsOptCategory", isOptCategory);
                _dBContext.AddParameters("IsOptItems", isOptItems);
                _dBContext.AddParameters("IsOptServices", isOptServices);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsOptActiveItems", isOptActiveItems);
                // The part numbers are joined with commas and sent as SQAcctSet; for example, A1
                // and B2 become "A1,B2".
                _dBContext.AddParameters("SQAcctSet", string.Join(",", partList) == null ? (object)DBNull.Value : string.Join(",", partList));
                _dBContext.AddParameters("PLInvSortDescription", PLInvSortDescription);
                // The result comes back as a DataTable rather than mapped entities, so its columns
                // are whatever RptListInvSerGetReportData returns.
                DataTable dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                return dt;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
