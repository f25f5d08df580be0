/*
 * Pairs a document GUID with a list of DimensionsEntity items. The constructor starts the list
 * empty, so items can be added without a null check.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class LineDimensionProfileEntity : BaseEntity
    {
        public LineDimensionProfileEntity()
        {
            DocGUID = new Guid();
            ProfileItems = new List<DimensionsEntity>();
        }
        public Guid DocGUID { get; set; }
        public List<DimensionsEntity> ProfileItems { get; set; }

    }
}
