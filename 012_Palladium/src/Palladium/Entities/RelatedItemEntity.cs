/*
 * Pairs a related part number with that item's full inventory detail and a list of webstore
 * attribute values, each carrying its caption.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class RelatedItemEntity : BaseEntity
    {
        public string RelatedItemPartNumber { get; set; }
        public InventoryEntity ChildItemDetail { get; set; }
        public List<ChildWebstoreAttributesEntity> WebstoreAttributes { get; set; }
    }
    public class ChildWebstoreAttributesEntity : BaseEntity
    {
        public string AttributeValue { get; set; }
        public string Caption { get; set; }
    }
}
