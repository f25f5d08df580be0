/*
 * Backs the vendor contacts and vendor listing reports. It loads vendors for selection, job titles
 * for a filter, contact rows for chosen vendors, and a vendor list. Each method runs one stored
 * procedure through the context from BaseService: it sets the procedure name, creates the
 * parameters and adds them before executing. Typed results come back as entity sequences, while
 * the vendor list comes back as a DataSet. For the vendor picker the caller supplies the user and
 * the BPTools mode. For the vendor list they are read from SystemVariables.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Common.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Palladium.BusinessService.AccountPayable.Reports
{
    public class RptVendContactsService : BaseService
    {
        public RptVendContactsService() : base(false)
        {
        }

        #region LoadCustVendors
        /// <summary>
        /// Vendor picker data. Here userName and bpToolsMode come from the caller instead of
        /// SystemVariables, so the caller decides which user and mode the list is loaded for.
        /// </summary>
        public IEnumerable<VendorEntity> LoadCustVendors(bool isCheckedSearch, string searchTextCustomer, bool isInActiveCustomers, string userName, bool bpToolsMode)
        {
            try
            {
                _dBContext.ProcedureName = "LoadCustVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // SearchText is sent only when the search text has characters. A null or empty
                // value leaves the parameter out entirely.
                if (!string.IsNullOrEmpty(searchTextCustomer))
                {
                    _dBContext.AddParameters("SearchText", (object)searchTextCustomer ?? DBNull.Value);
                }
                _dBContext.AddParameters("IsInactive", isInActiveCustomers);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("BPToolsMode", bpToolsMode);
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region LoadJobTitle
        /// <summary>
        /// Takes no filters. CreateParameters is still called, with nothing added after it, so the
        /// procedure runs on a freshly created parameter list.
        /// </summary>
        public IEnumerable<JobTitleEntity> LoadJobTitle()
        {
            try
            {
                _dBContext.ProcedureName = "LoadJobTitle";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<JobTitleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region LoadJobTitleId
        /// <summary>
        /// Looks up job titles by a string id sent as SQstrJobTitle. The report method below takes
        /// the job title id as a long instead.
        /// </summary>
        public IEnumerable<JobTitleEntity> LoadJobTitleId(string jobTitleId)
        {
            try
            {
                _dBContext.ProcedureName = "LoadJobTitleId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrJobTitle",jobTitleId);
                return _dBContext.ExecWithStoreProcedure<JobTitleEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptVendContactsReportDBReportData
        /// <summary>
        /// Contact rows for the vendors in vendorList. The job title id is always sent as
        /// SQintJobTitle, together with the IsJobtitleEnable flag.
        /// </summary>
        public IEnumerable<RptVendContactsEntity> GetRptVendContactsReportDBReportData(bool isJobtitleEnable, long jobtitleId, string vendorList)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptVendContactsReportDBReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsJobtitleEnable", isJobtitleEnable);
                _dBContext.AddParameters("SQintJobTitle", jobtitleId);
                _dBContext.AddParameters("VendorList", vendorList);
                // ToList runs the query and buffers every row before returning. The other methods
                // in this class return the sequence straight from the context.
                return _dBContext.ExecWithStoreProcedure<RptVendContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetRptListVendorsData
        /// <summary>
        /// The three status flags are independent booleans, so any combination of them reaches the
        /// procedure unchanged.
        /// </summary>
        public DataSet GetRptListVendorsData(bool isActiveChecked, bool isInActiveChecked, bool isAllActiveChecked)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptListVendorsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsActiveChecked", isActiveChecked);
                _dBContext.AddParameters("IsInActiveChecked", isInActiveChecked);
                _dBContext.AddParameters("IsAllChecked", isAllActiveChecked);
                _dBContext.AddParameters("blnBPToolsMode", SystemVariables.IsBPToolsMode);
                _dBContext.AddParameters("SQUserName", SystemVariables.UserName);
                // This DataSet overload takes the procedure name and the parameter list, and a
                // DataSet can hold more than one result table.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
