/*
 * Fetches scheduling data for workshop technicians from stored procedures. Two methods take a
 * technician and a job status and differ only in the procedure they run. The third takes a
 * WorkshopAdvSearchPickerEntity and adds search text and paging. All three drive the inherited
 * _dBContext in the same order (procedure name, CreateParameters, parameters, execute) and return
 * the executed result without copying it into a list.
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
    public class WorkshopScheduleService : BaseService
    {
        public WorkshopScheduleService() : base(false) { }

        /// <summary>
        /// selectedTechnician goes out as Technician and jobStatus as JobStatus. The status is a
        /// plain int, and nothing here checks that it names a known status.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetSelectedTechnicianData(string selectedTechnician, int jobStatus)
        {
            try
            {
                _dBContext.ProcedureName = "GetSelectedTechnicianData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Technician", selectedTechnician);
                _dBContext.AddParameters("JobStatus", jobStatus);

                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Takes the same parameters as GetSelectedTechnicianData and runs a different procedure,
        /// so any difference in the rows comes from the database.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetWorkshopSchedulerData(string selectedTechnician, int jobStatus)
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkshopSchedulerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Technician", selectedTechnician);
                _dBContext.AddParameters("JobStatus", jobStatus);

                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Paged form: the parameter names come from nameof on the entity's properties (Technician,
        /// JobStatus, SearchText, PageIndex, PageSize). Renaming a property changes the name the
        /// procedure receives.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetTechnicianJobListData(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetTechnicianJobListData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.Technician), workshopAdvSearchPickerEntity.Technician);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.JobStatus), workshopAdvSearchPickerEntity.JobStatus);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.SearchText), workshopAdvSearchPickerEntity.SearchText);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageIndex), workshopAdvSearchPickerEntity.PageIndex);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageSize), workshopAdvSearchPickerEntity.PageSize);

                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
