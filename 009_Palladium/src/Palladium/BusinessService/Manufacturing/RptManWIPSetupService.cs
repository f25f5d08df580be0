/*
 * Supplies data for a manufacturing work-in-progress report by running stored procedures through
 * the inherited _dBContext and mapping the rows to typed entities. Three loaders return item,
 * work-center and job lists, and a family of report methods each returns one row set. Every method
 * uses the same sequence on the shared context: assign the procedure name, start a parameter set,
 * add values, then build and execute the command, so the name must be set before
 * GetExecuteSqlCommand reads it. The report methods all take the same five selections and add the
 * customer setting from SystemVariables, so one set of selections drives every section.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.Manufacturing;

namespace Palladium.BusinessService.Manufacturing
{
    /// <summary>
    /// Holds no fields of its own. Every method works on the _dBContext from BaseService, so each
    /// call assigns its own procedure name over the one a previous call left there.
    /// </summary>
    public class RptManWIPSetupService : BaseService
    {
        public RptManWIPSetupService() : base(false)
        {
        }

        /// <summary>
        /// Returns item rows for the search text, inactive flag and filter. Besides the caller's
        /// arguments, it adds two global settings from SystemVariables that are read at call time,
        /// so changing those settings changes the next result even when no argument changes. The
        /// filter goes in as its integer value, so renumbering FilterItemsEnum changes what the
        /// procedure receives.
        /// </summary>
        public IEnumerable<InventoryFilterReportEntity> LoadItems(string searchText, bool isInactive, FilterItemsEnum filter, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "LoadItems";
                _dBContext.CreateParameters();
                // searchText and userName are passed as given. Unlike the search text in
                // RptManVarianceService.LoadJobItems, a null or empty value is still added here.
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("Filter", (int)filter);
                // The parameter is named IsBPToolMode, while the property is named IsBPToolsModes,
                // so search for both names when tracing this value.
                _dBContext.AddParameters("IsBPToolMode", SystemVariables.IsBPToolsModes);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("IsSortDescription", SystemVariables.PL_InvSortDescription);
                return _dBContext.ExecWithStoreProcedure<InventoryFilterReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns work-center rows. The three arguments go to the procedure unchanged and no
        /// global setting is added, so nothing outside the call affects the parameters sent.
        /// </summary>
        public IEnumerable<WorkCentersEntity> LoadWorkCenters(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadWorkCenters";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<WorkCentersEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Runs LoadManWIPJobs, so the method name and the procedure name differ. The type argument
        /// is a plain int rather than an enum, so the caller must supply a value the procedure
        /// accepts.
        /// </summary>
        public IEnumerable<ProcessDocEntity> LoadJobs(bool isCheckedSearch, string searchText, DateTime startDate, DateTime endDate, int type)
        {
            try
            {
                _dBContext.ProcedureName = "LoadManWIPJobs";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                // Unlike the date handling in RptManVarianceService, startDate and endDate are
                // handed to AddParameters as DateTime values rather than yyyy-MM-dd text, so no
                // time of day is stripped here.
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("EndDate", endDate);
                _dBContext.AddParameters("Type", type);
                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns job-level rows for the work-in-progress report. This method and every report
        /// method below take the same five selections and send them under the same six parameter
        /// names, adding PLCustomer. They differ only in the procedure they name and the entity
        /// type the rows are mapped to, so a new parameter has to be added to each of them to keep
        /// them aligned.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManJobReportEntity> GetRptManWorkInProgresstblManJobReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManJobReportData";
                _dBContext.CreateParameters();
                // The item, job, customer and work-center selections arrive as single strings and
                // are sent unchanged. Nothing here splits, trims or checks them, so their format
                // is whatever the procedures accept.
                _dBContext.AddParameters("ItemList", itemList);
                // The filter is sent as its integer value, the same way LoadItems sends it.
                _dBContext.AddParameters("Filter", (int)filter);
                // The argument spelled Jobist is sent under the parameter name JobList.
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                // PLCustomer is read from SystemVariables.PL_NameCustomer at each call, so every
                // section built from separate calls sees the same value only if that setting does
                // not change between them.
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManJobReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }


        /// <summary>
        /// Takes the same inputs and returns the same entity type as
        /// GetRptManWorkInProgresstblManJobReportData. Only the procedure differs, so either result
        /// can be held in the same variable type and a column change to either procedure must still
        /// fit that shared entity.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManJobReportEntity> GetRptManWorkInProgressDetailstblManJobReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManJobReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManJobReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns customer rows mapped to CustomerListReportDataEntity, using the same five
        /// selections and PLCustomer as the other report methods.
        /// </summary>
        public IEnumerable<CustomerListReportDataEntity> GetRptManWorkInProgresstblCustomersReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblCustomersReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<CustomerListReportDataEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns total rows mapped to RptManWorkInProgresstblManWIPCompInvTotalReportEntity. No
        /// other method here uses this type, so only this procedure's columns need to match it.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompInvTotalReportEntity> GetRptManWorkInProgresstblManWIPCompInvTotalsReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManWIPCompInvTotalsReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompInvTotalReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns rows mapped to RptManWorkInProgresstblInvReportEntity from the same selections.
        /// No other method here uses this type.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblInvReportEntity> GetRptManWorkInProgresstblInvReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblInvReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblInvReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Rows are mapped to RptManWorkInProgresstblManWIPCompInvReportEntity, the same type
        /// GetRptManWorkInProgressDetailstblManWIPInvReportData returns. A column change to either
        /// of the two procedures must still fit that shared entity.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompInvReportEntity> GetRptManWorkInProgresstblManWIPReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManWIPReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompInvReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns RptManWorkInProgresstblManWIPReportEntity, a type no other method here uses. A
        /// column change in its procedure therefore only has to be matched by this entity.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPReportEntity> GetRptManWorkInProgressDetailstblManWIPReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns serial-level rows mapped to
        /// RptManWorkInProgresstblManWIPCompInvSerialReportEntity. It is the only method using that
        /// type, and it has no counterpart without Details in its name.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompInvSerialReportEntity> GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPCompInvSerialReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompInvSerialReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Shares its entity type with GetRptManWorkInProgresstblManWIPReportData, so both
        /// procedures must produce columns that this one type can map.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompInvReportEntity> GetRptManWorkInProgressDetailstblManWIPInvReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPInvReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompInvReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns overhead rows mapped to RptManWorkInProgresstblManWIPCompOverheadReportEntity,
        /// the same type as GetRptManWorkInProgresstblManWIPCompOverheadReportData. The two differ
        /// only in the procedure name.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompOverheadReportEntity> GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompOverheadReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The counterpart to GetRptManWorkInProgressDetailstblManWIPCompOverheadReportData, with
        /// the same inputs and row type, so both procedures must keep columns that fit the shared
        /// entity.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompOverheadReportEntity> GetRptManWorkInProgresstblManWIPCompOverheadReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManWIPCompOverheadReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompOverheadReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns machine rows mapped to RptManWorkInProgresstblManWIPCompMachReportEntity, the
        /// same type GetRptManWorkInProgresstblManWIPCompMachReportData returns. Only the procedure
        /// name differs.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompMachReportEntity> GetRptManWorkInProgressDetailstblManWIPCompMachReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPCompMachReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompMachReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The counterpart to GetRptManWorkInProgressDetailstblManWIPCompMachReportData. Both feed
        /// RptManWorkInProgresstblManWIPCompMachReportEntity, so a column change in one procedure
        /// has to fit that shared entity.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompMachReportEntity> GetRptManWorkInProgresstblManWIPCompMachReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManWIPCompMachReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompMachReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Returns labour rows mapped to RptManWorkInProgresstblManWIPCompLabReportEntity, the same
        /// type GetRptManWorkInProgresstblManWIPCompLabReportData returns. Only the procedure name
        /// differs.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompLabReportEntity> GetRptManWorkInProgressDetailstblManWIPCompLabReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgressDetailstblManWIPCompLabReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompLabReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// The counterpart to GetRptManWorkInProgressDetailstblManWIPCompLabReportData, with
        /// identical inputs and row type. As in every report method here, the selections and
        /// PLCustomer are the only values sent.
        /// </summary>
        public IEnumerable<RptManWorkInProgresstblManWIPCompLabReportEntity> GetRptManWorkInProgresstblManWIPCompLabReportData(string itemList, FilterItemsEnum filter, string Jobist, string CustomerList, string WorkCenterlist)
        {
            try
            {
                _dBContext.ProcedureName = "GetRptManWorkInProgresstblManWIPCompLabReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemList", itemList);
                _dBContext.AddParameters("Filter", (int)filter);
                _dBContext.AddParameters("JobList", Jobist);
                _dBContext.AddParameters("CustomerList", CustomerList);
                _dBContext.AddParameters("WorkCenterList", WorkCenterlist);
                _dBContext.AddParameters("PLCustomer", SystemVariables.PL_NameCustomer);
                return _dBContext.ExecWithStoreProcedure<RptManWorkInProgresstblManWIPCompLabReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }
    }
}
