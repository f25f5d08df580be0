/*
 * Wraps one nullable Guid, so an absent CenterID reads as null instead of Guid.Empty.
 */
using System;

namespace Palladium.Entities.PointOfSale
{
    public class GetDrawerInfoByDrawerNameEntity
    {
        public Guid? CenterID { get; set; }
    }
}
