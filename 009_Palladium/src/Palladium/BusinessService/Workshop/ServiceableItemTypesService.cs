/*
 * Reads and maintains workshop serviceable item types through the _dBContext inherited from
 * BaseService. Lookups and the usage count project or count table rows with LINQ, while saving and
 * deleting call stored procedures on the same context. The usage count adds up serviceable items
 * and job templates that refer to a type. Save and delete return the fixed string "Done" when they
 * finish and rethrow any failure.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Data.SqlClient;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Workshop
{
   public class ServiceableItemTypesService:BaseService
    {

       public ServiceableItemTypesService()
           : base()
        {

        }

        /// <summary>
        /// Gets the serviceable item types.
        /// </summary>
        public  IEnumerable<ServiceableItemTypesEntity> GetServiceableItemTypes()
        {
            // The projection is deferred, so an error raised while the query runs surfaces where
            // the caller enumerates it, outside this try block.
            try
            {
                // Unlike the picker list this one includes inactive types.
                return _dBContext.Repository<tblWSServiceableItemType>().Table().Select(itemType => new ServiceableItemTypesEntity()
                {
                    ServiceableItemTypeCode = itemType.ServiceableItemTypeCode,
                    ServiceableItemTypeDescription = itemType.ServiceableItemTypeDescription,
                    IsInactive = itemType.IsInactive,
                    ServiceableItemTypeId = itemType.ServiceableItemTypeId
                }
                     );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the field type list.
        /// </summary>
        public IEnumerable<FieldTypeMasterEntity> GetFieldTypeList()
        {
            // Returns every field type row, inactive ones included, as a deferred projection with
            // no ordering.
            try
            {
                return _dBContext.Repository<tblWSFieldTypeMaster>().Table().Select(typeField => new FieldTypeMasterEntity()
                {
                    ID = typeField.ID,
                    FieldType = typeField.FieldType,
                    IsInactive = typeField.IsInactive
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the serviceable item types from code.
        /// </summary>
        /// <param name="serviceableItemCode">The serviceable item code.</param>
        public ServiceableItemTypesEntity GetServiceableItemTypesFromCode(string serviceableItemCode)
        {
            // Matching is by exact code, and FirstOrDefault gives null when no type has that code;
            // this is the only type lookup here that also carries FrequencyOfService.
            try
            {
                return _dBContext.Repository<tblWSServiceableItemType>().Table().Where(x => x.ServiceableItemTypeCode == serviceableItemCode).Select(itemType =>
                new ServiceableItemTypesEntity()
                {   ServiceableItemTypeId = itemType.ServiceableItemTypeId,
                    ServiceableItemTypeCode = itemType.ServiceableItemTypeCode,
                    ServiceableItemTypeDescription = itemType.ServiceableItemTypeDescription,
                    IsInactive = itemType.IsInactive,
                    FrequencyOfService =itemType.FrequencyOfService
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Saves the serviceable item type.
        /// </summary>
        /// <param name="serviceableItemTypeCode">The serviceable item type code.</param>
        /// <param name="serviceableItemTypeDescription">The serviceable item type description.</param>
        /// <param name="isInactiveChecked">if set to <c>true</c> [is inactive checked].</param>
        /// <param name="currentUser">The current user.</param>
        /// <param name="isEditForm">if set to <c>true</c> [is edit form].</param>
        /// <param name="optFieldsList">Optional field List.</param>
        public string SaveServiceableItemType(long serviceableItemTypeID,string serviceableItemTypeCode, string serviceableItemTypeDescription, bool isInactiveChecked, string currentUser, bool isEditForm, List<ServiceableItemTypeOptFieldsEntity> optFieldsList, decimal frequencyService)
        {
            try
            {
                // Only the SQL Server provider does any work; with any other provider nothing is
                // written and "Done" is still returned.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    ServiceableItemTypeOptFieldsEntity optFieldsEntity = new ServiceableItemTypeOptFieldsEntity();
                    _dBContext.CreateParameters();
                    // The SqlParameters bind to the placeholders by name, but the placeholders
                    // reach the procedure by position, so their order in this text must follow the
                    // procedure's declared order; isEditForm travels as @IsUpdate, the frequency
                    // as Money, and the optional fields as the table-valued parameter whose name
                    // matches the last placeholder.
                    _dBContext.ExecuteWithStoreProcedure("SaveServiceableItemType  @ServiceableItemTypeCode , @ServiceableItemTypeDescription,@IsInactiveChecked,@PL_HomeCurrentUser,@IsUpdate,@ServiceableItemTypeID,@FrequencyService ,@tblServiceableItemTypesOptFields",
                    new SqlParameter("ServiceableItemTypeCode", System.Data.SqlDbType.NVarChar) { Value = serviceableItemTypeCode },
                    new SqlParameter("ServiceableItemTypeDescription", System.Data.SqlDbType.NVarChar) { Value = serviceableItemTypeDescription },
                    new SqlParameter("IsInactiveChecked", System.Data.SqlDbType.Bit) { Value = isInactiveChecked },
                    new SqlParameter("PL_HomeCurrentUser", System.Data.SqlDbType.NVarChar) { Value = currentUser },
                     new SqlParameter("IsUpdate", System.Data.SqlDbType.Bit) { Value = isEditForm },
                    new SqlParameter("ServiceableItemTypeID", System.Data.SqlDbType.BigInt) { Value = serviceableItemTypeID },
                    new SqlParameter("FrequencyService", System.Data.SqlDbType.Money) { Value = frequencyService },
                    CommonGeneric<ServiceableItemTypeOptFieldsEntity>.CreateSqlTableTypePara(optFieldsList, optFieldsEntity, "@tblServiceableItemTypesOptFields"));

                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Count of Service item type in used.
        /// </summary>
        /// <param name="serviceableItemTypeId">serviceable item type ID</param>
        /// <returns>int</returns>
        public int GetCountOfServiceableItemTypeInUsed(long serviceableItemTypeId)
        {
            try
            {
                
                // Each Count runs as its own database query, and the Select before it does not
                // change the number counted.
                var countFromServiceableItem = _dBContext.Repository<tblWSServiceableItem>().Table().Where(a => a.ServiceableItemTypeId == serviceableItemTypeId).Select(a=>a.ServiceableItemCode).Count();
                        // Job templates refer to the type by code rather than by id, so the code
                        // is looked up here before the template count can be taken.
                        var itemTypecode= _dBContext.Repository<tblWSServiceableItemType>().Table().Where(a => a.ServiceableItemTypeId == serviceableItemTypeId).Select(a => a.ServiceableItemTypeCode).FirstOrDefault();
                var countFromJobTemplate = _dBContext.Repository<tblWSJobTemplate>().Table().Where(a => a.ServiceableItemTypeCode == itemTypecode).Select(a=>a.JobTemplateCode).Count();
                // For example, 3 serviceable items and 2 job templates using the type give 5,
                // while 0 means nothing refers to it.
                return countFromServiceableItem + countFromJobTemplate;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// Deletes a type by code through the DeleteServiceableItemTypes procedure without checking
        /// usage itself; GetCountOfServiceableItemTypeInUsed gives that count.
        /// </summary>
        public string DeleteServiceableItemType(string serviceableItemTypeCode)
        {
            try
            {
                // The procedure name is held on the shared context rather than passed to the
                // execute call, so it is set before GetExecuteSqlCommand is called.
                _dBContext.ProcedureName = "DeleteServiceableItemTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ServiceableItemTypeCode", serviceableItemTypeCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
