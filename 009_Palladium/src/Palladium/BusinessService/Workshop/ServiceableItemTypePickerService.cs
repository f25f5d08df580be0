/*
 * Returns the workshop serviceable item types not marked inactive, projected from the item type
 * table into entities for a picker, as a query that runs only when the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.Workshop
{
    /// <summary>
    /// Does no database work of its own; all reads go through the _dBContext field it inherits from
    /// BaseService.
    /// </summary>
    public class ServiceableItemTypePickerService :BaseService
    {
        public ServiceableItemTypePickerService()
            : base()
        {

        }

        /// <summary>
        /// Gets the serviceable item type list.
        /// </summary>
        public IEnumerable<ServiceableItemTypesEntity> GetServiceableItemTypeList()
        {
            try
            {
                // The query is deferred and runs when enumerated.
                return _dBContext.Repository<tblWSServiceableItemType>().Table().Where(a => a.IsInactive == false).Select(itemType => new ServiceableItemTypesEntity()
                {
                    ServiceableItemTypeId = itemType.ServiceableItemTypeId,
                    ServiceableItemTypeCode = itemType.ServiceableItemTypeCode,
                    ServiceableItemTypeDescription = itemType.ServiceableItemTypeDescription,
                    IsInactive = itemType.IsInactive
                }
                    );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
