/*
 * Runs stored procedures that feed a workshop job history report. Three lookup methods fetch
 * customers, serviceable items and owners that match a search, and GetJobHistoryReportData fetches
 * the report rows for the chosen lists and date range. Every method drives the inherited
 * _dBContext in the same order: set ProcedureName, call CreateParameters, add named parameters,
 * then pass GetExecuteSqlCommand() and the parameter array to ExecWithStoreProcedure, which
 * returns rows of the requested entity type. The procedure name and parameters live on that
 * context, so each method sets them before executing.
 */
using Palladium.Common.Enums;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Palladium.BusinessService.Workshop
{
    public class WSJobHistoryService : BaseService
    {
        public WSJobHistoryService() : base(false) { }

        /// <summary>
        /// Sends the search flag, text and inactive flag as IsCheckedSearch, SearchText and
        /// IsInactive. Any filtering by them happens in the LoadCustomers procedure, not here.
        /// </summary>
        public IEnumerable<CustomerEntity> LoadCustomers(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadCustomers";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same parameter shape as LoadCustomers, but runs LoadServiceableItems and maps rows to
        /// ServiceableItemsEntity.
        /// </summary>
        public IEnumerable<ServiceableItemsEntity> LoadServiceableItems(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadServiceableItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<ServiceableItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Same parameter shape as LoadCustomers, but runs LoadOwners and maps rows to OwnerEntity.
        /// </summary>
        public IEnumerable<OwnerEntity> LoadOwners(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "LoadOwners";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<OwnerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// customerOwnerList is always bound to CustomerList, and IsFilterbyOwner is sent beside
        /// it, so how that list is read is left to the procedure. Both dates and both list strings
        /// are passed as given, with no checks here.
        /// </summary>
        public IEnumerable<WSJobHistoryReportEntity> GetJobHistoryReportData(string customerOwnerList, string serviceableItemList, DateTime startDate, DateTime finishDate, bool isCheckedSummary, bool IsFilterbyOwner)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobHistoryReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerList", customerOwnerList);
                _dBContext.AddParameters("ServiceableItemList", serviceableItemList);
                _dBContext.AddParameters("StartDate", startDate);
                _dBContext.AddParameters("FinishDate", finishDate);
                _dBContext.AddParameters("IsCheckedSummary", isCheckedSummary);
                // nameof yields the parameter's own name, so the database parameter is called
                // IsFilterbyOwner. Renaming the C# parameter changes the name the procedure
                // receives.
                _dBContext.AddParameters(nameof(IsFilterbyOwner), IsFilterbyOwner);

                return _dBContext.ExecWithStoreProcedure<WSJobHistoryReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
