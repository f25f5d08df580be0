/*
 * Lists labour and machinery resources for a picker, then builds report data for the resources the
 * user selected. The lookup filters by resource-kind flags, inactive items and search text; the
 * report call splits the selected entries by their Type into two comma-separated code lists. Both
 * steps set the procedure name and parameters on the shared _dBContext and then execute.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities.Manufacturing;

namespace Palladium.BusinessService.Manufacturing.Reports
{
    public class RptManResourcesService : BaseService
    {
        private Palladium.Entities.MSysVariablesEntity _mSysVariablesEntity = null;
        private CommonService _commonService = null;
        private string _connectionString = string.Empty;
        public RptManResourcesService() : base(false)
        {
            _commonService = new CommonService("", false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }
        /// <summary>
        /// A non-empty connection string gets its own DbContext; otherwise the context from the
        /// base class stays in use.
        /// </summary>
        public RptManResourcesService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(_connectionString);
            }
        }

        public IEnumerable<ManufacturePickerEntity> GetRptManResourcesData(bool isOptLabour, bool isOptMachinery, bool isOptAll, bool isChkInactiveItems, string searchText)
        {
            try
            {
                _dBContext.ProcedureName = "RptManResourcesGetData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptLabour", isOptLabour );
                _dBContext.AddParameters("IsOptMachinery", isOptMachinery );
                _dBContext.AddParameters("IsOptAll", isOptAll);
                _dBContext.AddParameters("IsChkInactiveItems", isChkInactiveItems);
                // A null search text is sent as a database NULL.
                _dBContext.AddParameters("SearchText", searchText ?? (object)DBNull.Value);
                // The list is built before returning, so the query has already run.
                return _dBContext.ExecWithStoreProcedure<ManufacturePickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception)
            {

                throw;
            }
        }

        public DataTable GetRptManResourceReportData(ObservableCollection<ManufacturePickerEntity> SelectedManufacturePickerEntities, bool isOptLabour, bool isOptMachinery,bool isOptAll)
        {
            try
            {
                List<string> labCodes = new List<string>();
                List<string> machCodes = new List<string>();
                for (int i = 0; i < SelectedManufacturePickerEntities.Count; i++)
                {
                    // Type is compared exactly and case-sensitively, so "labour" or any other
                    // value leaves the entry in neither list.
                    if (SelectedManufacturePickerEntities.ElementAt(i).Type == "Labour")
                    {                        
                        labCodes.Add(SelectedManufacturePickerEntities.ElementAt(i).Code);
                    }

                    // An entry's Type can't equal both strings, so each code lands in at most one
                    // list.
                    if(SelectedManufacturePickerEntities.ElementAt(i).Type == "Machinery")
                    {
                        machCodes.Add(SelectedManufacturePickerEntities.ElementAt(i).Code);
                    }
                }

                _dBContext.ProcedureName = "RptManResourcesGetReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsOptLabour", isOptLabour);
                _dBContext.AddParameters("IsOptMachinery", isOptMachinery);
                _dBContext.AddParameters("IsOptAll", isOptAll);
                // Example: selecting L1 (Labour), M1 (Machinery) and L2 (Labour) sends "L1,L2"
                // here and "M1" on the next line; a list with no codes is sent as an empty string.
                _dBContext.AddParameters("SQLabCode", string.Join(",", labCodes) ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQMachCode", string.Join(",", machCodes)?? (object)DBNull.Value);
                // The procedure receives the three option flags together with both code lists.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
