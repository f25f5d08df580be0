/*
 * Header record for a dimension profile: code, description, rounding decimals and flags, with
 * OldDimProCode stored beside the current DimProCode.
 */
using System;

namespace Palladium.Entities
{
    public class InvDimensionEntity : BaseEntity
    {

        public String DimProCode { get; set; }
        public String Description { get; set; }
        public Boolean IsAutoInvoke { get; set; }
        public Int32 RoundingDecimals { get; set; }
        public Boolean IsInactive { get; set; }
        public String OldDimProCode { get; set; }
    }
}
