/*
 * Runs three stored procedures behind a job template listing report: two fill pick lists of job
 * templates and serviceable item types, and one returns the report rows. Every method drives the
 * shared _dBContext from BaseService in the same order: it sets the procedure name, calls
 * CreateParameters, adds named parameters, then executes and maps the rows to entities. Because
 * that context is shared state, the steps must stay in this order within each call.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Palladium.BusinessService.Workshop
{
    public class JobTemplateListReportService : BaseService
    {
        public JobTemplateListReportService() : base(false)
        {
        }

        /// <summary>
        /// Passes the search flag, search text and inactive flag to LoadJobTempleteList as named
        /// parameters and returns the mapped job template rows.
        /// </summary>
        public IEnumerable<JobTemplateEntity> LoadJobTempleteList(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {

                _dBContext.ProcedureName = "LoadJobTempleteList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return this._dBContext.ExecWithStoreProcedure<JobTemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same three parameters as LoadJobTempleteList but calls a different procedure
        /// and maps to a different entity.
        /// </summary>
        public IEnumerable<ServiceableItemTypesEntity> LoadServiceableItemTypeList(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {

                _dBContext.ProcedureName = "LoadServiceableItemTypeList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return this._dBContext.ExecWithStoreProcedure<ServiceableItemTypesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both list arguments go to the procedure unchanged, each as one string parameter, so any
        /// list format is defined by the stored procedure.
        /// </summary>
        public IEnumerable<WSJobTemplateListingReportEntity> GetJobTemplateListReportData(string jobTemplateList, string serviceableItemTypeList, bool isSummary)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobTemplateListReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JobTemplateList", jobTemplateList);
                _dBContext.AddParameters("ServiceableItemTypeList", serviceableItemTypeList);
                _dBContext.AddParameters("IsSummary", isSummary);
                return this._dBContext.ExecWithStoreProcedure<WSJobTemplateListingReportEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
