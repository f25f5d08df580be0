/*
 * Gathers seven typed lists into one object so they can be passed together. The constructor
 * creates none of them, so each list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class SalesREBulkPartialEntity : BaseEntity
    {
        public List<SalesEntity> SalesREDTData { get; set; }
        public List<SalesREEntity> SalesREData { get; set; }
        public List<AccountEntity> AccountData { get; set; }
        public List<InventoryImagesEntity> InvImageData { get; set; }
        public List<DimensionsEntity> DimensionData { get; set; }
        public List<InventoryEntity> InvData { get; set; }
        public List<InvExEntity> InvExData { get; set; }

        public SalesREBulkPartialEntity() { }
    }
}
