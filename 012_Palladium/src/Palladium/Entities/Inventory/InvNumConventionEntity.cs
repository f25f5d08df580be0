/*
 * Carries one segment attribute type as both text and a numeric ID, and can nest a list of further
 * entries of its own type.
 */
using System.Collections.Generic;

namespace Palladium.Entities.Inventory
{
    public class InvNumConventionEntity : BaseEntity
    {
        public string SegmentAttributeTypes { get; set; }
        public int SegmentAttributeTypesID { get; set; }
        public List<InvNumConventionEntity> SegmentAttributeList { get; set; }
    }
}
