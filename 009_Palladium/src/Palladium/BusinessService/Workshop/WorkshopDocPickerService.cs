/*
 * Backs workshop document pickers with stored procedure calls for serviceable items, job templates
 * (all, or those for one serviceable item code), process documents, open invoice jobs and
 * work-in-progress data. Items and process documents each have two forms. One is driven by flags.
 * The other is paged: it takes a WorkshopAdvSearchPickerEntity and also sends its search text,
 * page index and page size. Every method sets the procedure name on the inherited _dBContext,
 * calls CreateParameters, adds its parameters and executes. All but GetWorkshopWIPData copy the
 * result into a list with ToList.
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
    public class WorkshopDocPickerService : BaseService
    {
        public WorkshopDocPickerService() : base(false) { }

        /// <summary>
        /// When searchText is omitted it defaults to the empty string, so a SearchText value is
        /// always sent alongside IsAllItems.
        /// </summary>
        public IEnumerable<ServiceableItemsEntity> GetServiceableItems(bool isAllItems, string searchText = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetServiceableItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAllItems", isAllItems);
                _dBContext.AddParameters("SearchText", searchText);
                return _dBContext.ExecWithStoreProcedure<ServiceableItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Paged form of GetServiceableItems. The parameter names come from nameof on the entity's
        /// properties, so the procedure receives IsAllItems, SearchText, PageIndex and PageSize.
        /// Renaming any of those properties renames the matching parameter.
        /// </summary>
        public IEnumerable<ServiceableItemsEntity> GetServiceableItemList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetServiceableItemList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.IsAllItems), workshopAdvSearchPickerEntity.IsAllItems);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.SearchText), workshopAdvSearchPickerEntity.SearchText);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageIndex), workshopAdvSearchPickerEntity.PageIndex);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageSize), workshopAdvSearchPickerEntity.PageSize);
                return _dBContext.ExecWithStoreProcedure<ServiceableItemsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// isAllJobs, sent as IsAllJobs, is the only input. What the flag includes is decided by
        /// the procedure.
        /// </summary>
        public IEnumerable<JobTemplateEntity> GetJobTemplates(bool isAllJobs)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobTemplates";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAllJobs", isAllJobs);
                return _dBContext.ExecWithStoreProcedure<JobTemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Passes one serviceable item code as ServiceableItemCode and returns the templates the
        /// procedure finds for it.
        /// </summary>
        public IEnumerable<JobTemplateEntity> GetJobTemplatesByServiceableItemCode(string serviceableItemCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetJobTemplatesByServiceableItemCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemCode", serviceableItemCode);                
                return _dBContext.ExecWithStoreProcedure<JobTemplateEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// docType, isAllJobs and isFromOpenProcJob are sent unchanged as DocType, IsAllJobs and
        /// IsFromOpenProcJob.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetProcessDoc(int docType, bool isAllJobs, bool isFromOpenProcJob)
        {
            try
            {
                _dBContext.ProcedureName = "GetProcessDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocType", docType);
                _dBContext.AddParameters("IsAllJobs", isAllJobs);
                _dBContext.AddParameters("IsFromOpenProcJob", isFromOpenProcJob);
                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Paged form of GetProcessDoc. It sends the same three values taken from the entity, plus
        /// SearchText, PageIndex and PageSize, all named by nameof on the entity's properties.
        /// </summary>
        public IEnumerable<ProcessDocEntity> GetProcessDocList(WorkshopAdvSearchPickerEntity workshopAdvSearchPickerEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetProcessDocList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.DocType), workshopAdvSearchPickerEntity.DocType);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.IsAllJobs), workshopAdvSearchPickerEntity.IsAllJobs);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.IsFromOpenProcJob), workshopAdvSearchPickerEntity.IsFromOpenProcJob);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.SearchText), workshopAdvSearchPickerEntity.SearchText);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageIndex), workshopAdvSearchPickerEntity.PageIndex);
                _dBContext.AddParameters(nameof(workshopAdvSearchPickerEntity.PageSize), workshopAdvSearchPickerEntity.PageSize);
                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Like the other picker queries, this copies the procedure's rows into a list before
        /// returning.
        /// </summary>
        public IEnumerable <ProcessDocEntity> GetWSOpenInvoiceJobDoc(bool isAllJobs)
        {
            try
            {
                _dBContext.ProcedureName = "GetWSOpenInvoiceJobDoc";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ProcessDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Takes no inputs. Unlike the other methods in this class, it returns the executed result
        /// without ToList, so callers get whatever sequence ExecWithStoreProcedure produced.
        /// </summary>
        public IEnumerable<WorkshopWIPEntity> GetWorkshopWIPData()
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkshopWIPData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<WorkshopWIPEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex) { throw ex; }
        }
    }
}
